/*
 * One-argument version of the messenger. It registers and removes Action<T> or Func<T, TReturn>
 * handlers under an event name in MessengerInternal. Broadcast notifies OnBroadcasting with a
 * mode, then calls each matching handler with the argument, and the returning form forwards every
 * collected result to a callback.
 */
using System;
using System.Linq;

public static class Messenger<T>
{
	public static void AddListener( string eventType, Action<T> handler )
	{
		MessengerInternal.AddListener( eventType, handler );
	}

	public static void AddListener<TReturn>( string eventType, Func<T,TReturn> handler )
	{
		MessengerInternal.AddListener( eventType, handler );
	}

	public static void RemoveListener( string eventType, Action<T> handler ) 
	{
		MessengerInternal.RemoveListener( eventType, handler );
	}

	public static void RemoveListener<TReturn>( string eventType, Func<T,TReturn> handler )
	{
		MessengerInternal.RemoveListener( eventType, handler );
	}

	public static void Broadcast( string eventType, T arg1 )
	{
		Broadcast( eventType, arg1, MessengerInternal.DEFAULT_MODE );
	}

	public static void Broadcast<TReturn>( string eventType, T arg1, Action<TReturn> returnCall )
	{
		Broadcast( eventType, arg1, returnCall, MessengerInternal.DEFAULT_MODE );
	}
	
	public static void Broadcast( string eventType, T arg1, MessengerMode mode )
	{
		MessengerInternal.OnBroadcasting( eventType, mode );	

        var funcs = MessengerInternal.GetInvocationList<Action<T>>( eventType );
		foreach ( var func in funcs )
		{
			// A plain broadcast ignores any value the handlers could return.
			func( arg1 );
		}
	}

	public static void Broadcast<TReturn>( string eventType, T arg1, Action<TReturn> returnCall, MessengerMode mode ) 
	{		
		MessengerInternal.OnBroadcasting( eventType, mode );

		var funcs = MessengerInternal.GetInvocationList<Func<T, TReturn>>( eventType );

		// Every result is gathered before the callbacks start, then returnCall runs once per
		// handler.
		foreach ( TReturn retVal in funcs.Select( del => del.Invoke( arg1 ) ).Cast<TReturn>().ToList() )
		{
			returnCall( retVal );
		}		
	}
}
