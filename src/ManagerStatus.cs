/// <summary>
/// Startup progress of a manager or factory. As an enum without explicit values, it numbers
/// Shutdown 0, Initializing 1, Started 2 and Ready 3.
/// </summary>
public enum ManagerStatus
{
		Shutdown,
		Initializing,
		Started,
		Ready
}
