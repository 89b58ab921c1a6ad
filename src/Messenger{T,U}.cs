/*
 * Two-argument version of the messenger. Listeners are stored by event name in MessengerInternal
 * and retrieved by delegate type, so a broadcast here only reaches handlers registered as
 * Action<T, U> or Func<T, U, TReturn>. Broadcasting reports the mode through OnBroadcasting and
 * then calls each listener with both arguments.
 */
using System;
using System.Linq;

public static class Messenger<T, U>
{
	public static void AddListener( string eventType, Action<T, U> handler )
	{
		MessengerInternal.AddListener( eventType, handler );
	}

	public static void AddListener<TReturn>( string eventType, Func<T, U, TReturn> handler )
	{
		MessengerInternal.AddListener( eventType, handler );
	}

	public static void RemoveListener( string eventType, Action<T, U> handler ) 
	{
		MessengerInternal.RemoveListener( eventType, handler );
	}

	public static void RemoveListener<TReturn>( string eventType, Func<T, U, TReturn> handler )
	{
		MessengerInternal.RemoveListener( eventType, handler );
	}

	public static void Broadcast( string eventType, T arg1, U arg2 )
	{
		Broadcast( eventType, arg1, arg2, MessengerInternal.DEFAULT_MODE );
	}

	public static void Broadcast<TReturn>( string eventType, T arg1, U arg2, Action<TReturn> returnCall )
	{
		Broadcast( eventType, arg1, arg2, returnCall, MessengerInternal.DEFAULT_MODE );
	}
	
	public static void Broadcast( string eventType, T arg1, U arg2, MessengerMode mode )
	{
		MessengerInternal.OnBroadcasting( eventType, mode );

        var funcs = MessengerInternal.GetInvocationList<Action<T,U>>( eventType );

		foreach ( var func in funcs )
		{
			// Listeners run in the order of the invocation list returned for this event.
			func( arg1, arg2 );
		}
	}

	public static void Broadcast<TReturn>( string eventType, T arg1, U arg2, Action<TReturn> returnCall, MessengerMode mode ) 
	{		
		MessengerInternal.OnBroadcasting( eventType, mode );

		var funcs = MessengerInternal.GetInvocationList<Func<T, U, TReturn>>( eventType );

		// The results are materialised with ToList first, so every handler has run before the
		// first returnCall.
		foreach ( TReturn retVal in funcs.Select( del => del.Invoke( arg1, arg2 ) ).Cast<TReturn>().ToList() )
		{
			returnCall( retVal );
		}		
	}
}
