/// <summary>
/// Whether a message needs a listener. DONT_REQUIRE_LISTENER is 0 and therefore the enum's default
/// value; REQUIRE_LISTENER is 1.
/// </summary>
public enum MessengerMode : int
{

	DONT_REQUIRE_LISTENER,

	REQUIRE_LISTENER,
}
