/*
 * Checks the static Messenger: a broadcast reaches the listeners registered under its name and
 * delegate signature, a listener may remove itself mid-broadcast, and REQUIRE_LISTENER fails when
 * no one listens. Each test removes what it adds, since the listener table is static and test
 * parallelization is turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MessengerTests
{
	[Fact]
	public void BroadcastReachesListenersOfItsNameAndDelegateTypeOnly()
	{
		var calls = new List<string>();
		Action first = () => calls.Add("first");
		Action second = () => calls.Add("second");
		Action<int> typed = n => calls.Add("typed " + n);
		Action other = () => calls.Add("other");
		Messenger.AddListener("T_EVENT", first);
		Messenger.AddListener("T_EVENT", second);
		Messenger<int>.AddListener("T_EVENT", typed);
		Messenger.AddListener("T_OTHER", other);

		Messenger.Broadcast("T_EVENT");
		// Listeners run in the order they were added, and the Action<int> listener under the same
		// name is not called.
		Assert.Equal(new[] { "first", "second" }, calls);

		calls.Clear();
		Messenger<int>.Broadcast("T_EVENT", 4);
		Assert.Equal(new[] { "typed 4" }, calls);

		calls.Clear();
		Messenger.RemoveListener("T_EVENT", first);
		Messenger.Broadcast("T_EVENT");
		Assert.Equal(new[] { "second" }, calls);

		Messenger.RemoveListener("T_EVENT", second);
		Messenger<int>.RemoveListener("T_EVENT", typed);
		Messenger.RemoveListener("T_OTHER", other);
	}

	[Fact]
	public void ListenerMayRemoveItselfDuringBroadcast()
	{
		int calls = 0;
		Action self = null;
		self = () => { calls++; Messenger.RemoveListener("T_SELF", self); };
		Messenger.AddListener("T_SELF", self);
		Messenger.Broadcast("T_SELF");
		Messenger.Broadcast("T_SELF");
		Assert.Equal(1, calls);
	}

	[Fact]
	public void RequireListenerWithoutListenerFails()
	{
		Assert.ThrowsAny<Exception>(() => Messenger.Broadcast("T_NOBODY", MessengerMode.REQUIRE_LISTENER));
		// Without REQUIRE_LISTENER the same broadcast throws nothing.
		Messenger.Broadcast("T_NOBODY");
	}
}
