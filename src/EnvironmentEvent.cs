/// <summary>
/// Holds a single environment event name, for the start of the first dig-item quest.
/// </summary>
public static class EnvironmentEvent {

	public const string DIG_ITEM_1_QUEST_STARTED = "DIG_ITEM_1_QUEST_STARTED";
}
