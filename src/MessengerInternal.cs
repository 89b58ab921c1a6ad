using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The listener table behind Messenger, Messenger&lt;T&gt; and Messenger&lt;T, U&gt;. Listeners are
/// kept per event name in the order they were added; a broadcast reads a copy of the list, so a
/// listener may remove itself while it is being called.
/// </summary>
public static class MessengerInternal {
	public static readonly Dictionary<string, List<Delegate>> eventTable = new Dictionary<string, List<Delegate>>();
	public const MessengerMode DEFAULT_MODE = MessengerMode.DONT_REQUIRE_LISTENER;

	public static void AddListener(string eventType, Delegate callback)
	{
		List<Delegate> listeners;
		if (!eventTable.TryGetValue(eventType, out listeners))
		{
			listeners = new List<Delegate>();
			eventTable.Add(eventType, listeners);
		}
		listeners.Add(callback);
	}

	public static void RemoveListener(string eventType, Delegate handler)
	{
		List<Delegate> listeners;
		if (eventTable.TryGetValue(eventType, out listeners))
		{
			listeners.Remove(handler);
			if (listeners.Count == 0)
				eventTable.Remove(eventType);
		}
	}

	/// <summary>
	/// The listeners of the event whose delegate type is T, as a copy taken now.
	/// </summary>
	public static T[] GetInvocationList<T>(string eventType)
	{
		List<Delegate> listeners;
		if (!eventTable.TryGetValue(eventType, out listeners))
			return new T[0];
		return listeners.OfType<T>().ToArray();
	}

	/// <summary>
	/// With REQUIRE_LISTENER, a broadcast that nobody listens to is an error.
	/// </summary>
	public static void OnBroadcasting(string eventType, MessengerMode mode)
	{
		if (mode == MessengerMode.REQUIRE_LISTENER && !eventTable.ContainsKey(eventType))
			throw new InvalidOperationException(string.Format("Broadcasting message \"{0}\" but no listener found.", eventType));
	}
}
