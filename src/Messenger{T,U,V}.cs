/*
 * Three-argument version of the messenger, sharing the same string-keyed registry in
 * MessengerInternal. A handler only matches a broadcast when its delegate type agrees with the one
 * this class requests, Action<T, U, V> or Func<T, U, V, TReturn>. Broadcasts call OnBroadcasting
 * with the chosen or default mode, then pass the same three arguments to each listener in order.
 */
using System;
using System.Linq;

public static class Messenger<T, U, V>
{
	public static void AddListener( string eventType, Action<T, U, V> handler )
	{
		MessengerInternal.AddListener( eventType, handler );
	}

	public static void AddListener<TReturn>( string eventType, Func<T, U, V, TReturn> handler )
	{
		MessengerInternal.AddListener( eventType, handler );
	}

	public static void RemoveListener( string eventType, Action<T, U, V> handler ) 
	{
		MessengerInternal.RemoveListener( eventType, handler );
	}

	public static void RemoveListener<TReturn>( string eventType, Func<T, U, V, TReturn> handler )
	{
		MessengerInternal.RemoveListener( eventType, handler );
	}

	public static void Broadcast( string eventType, T arg1, U arg2, V arg3 )
	{
		Broadcast( eventType, arg1, arg2, arg3, MessengerInternal.DEFAULT_MODE );
	}

	public static void Broadcast<TReturn>( string eventType, T arg1, U arg2, V arg3, Action<TReturn> returnCall )
	{
		Broadcast( eventType, arg1, arg2, arg3, returnCall, MessengerInternal.DEFAULT_MODE );
	}
	
	public static void Broadcast( string eventType, T arg1, U arg2, V arg3, MessengerMode mode )
	{
		MessengerInternal.OnBroadcasting( eventType, mode );

        var funcs = MessengerInternal.GetInvocationList<Action<T, U, V>>( eventType );
		foreach ( var func in funcs )
		{
			// Every listener receives the same three argument values.
			func( arg1, arg2, arg3 );
		}
	}

	public static void Broadcast<TReturn>( string eventType, T arg1, U arg2, V arg3, Action<TReturn> returnCall, MessengerMode mode ) 
	{		
		MessengerInternal.OnBroadcasting( eventType, mode );

        var funcs = MessengerInternal.GetInvocationList<Func<T, U, V, TReturn>>( eventType );

		// All Func listeners run and their results are collected before returnCall sees any of
		// them; a listener with no return value is never selected here.
		foreach ( TReturn retVal in funcs.Select( del => del.Invoke( arg1, arg2, arg3 ) ).Cast<TReturn>().ToList() )
		{
			returnCall( retVal );
		}		
	}
}
