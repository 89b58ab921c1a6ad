/*
 * Entry point for events with no arguments, all keyed by string and stored in MessengerInternal.
 * Each Broadcast first calls OnBroadcasting with a mode, then invokes the registered Action
 * listeners in turn. The returning overloads call every registered Func, collect all results into
 * a list before any callback runs, and then hand each result to returnCall.
 */
using System;
using System.Linq;

public static class Messenger {
	public static void AddListener(string eventType, Action handler )
	{
		MessengerInternal.AddListener( eventType, handler );
	}

	public static void AddListener<TReturn>( string eventType, Func<TReturn> handler )
	{
		MessengerInternal.AddListener( eventType, handler );
	}

	public static void RemoveListener(string eventType, Action handler) 
	{
		MessengerInternal.RemoveListener( eventType, handler );
	}

	public static void RemoveListener<TReturn>( string eventType, Func<TReturn> handler )
	{
		MessengerInternal.RemoveListener( eventType, handler );
	}

	public static void Broadcast(string eventType)
	{
		// Overloads without a mode fall back to MessengerInternal.DEFAULT_MODE.
		Broadcast( eventType, MessengerInternal.DEFAULT_MODE );
	}

	public static void Broadcast<TReturn>( string eventType, Action<TReturn> returnCall )
	{
		Broadcast( eventType, returnCall, MessengerInternal.DEFAULT_MODE );
	}
	
	public static void Broadcast( string eventType, MessengerMode mode )
	{
		MessengerInternal.OnBroadcasting( eventType, mode );

		var funcs = MessengerInternal.GetInvocationList<Action>( eventType );

		foreach ( var func in funcs )
		{
			func();
		}
	}

	public static void Broadcast<TReturn>( string eventType, Action<TReturn> returnCall, MessengerMode mode ) 
	{	
		MessengerInternal.OnBroadcasting( eventType, mode );

	    var funcs = MessengerInternal.GetInvocationList<Func<TReturn>>( eventType );
		
		// ToList makes every listener run before the first returnCall, so a callback never
		// interleaves with listener execution.
		foreach ( TReturn retVal in funcs.Select( del => del.Invoke() ).Cast<TReturn>().ToList() )
		{
			returnCall( retVal );
		}		
	}
}
