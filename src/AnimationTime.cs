/// <summary>
/// Fixed timing values for the character's tool animations, one per action. For example, the two
/// fishing rod casting phases add up to 0.45 + 0.30 = 0.75.
/// </summary>
public static class AnimationTime {

	public const float AXE_SWINGING = 1.33333f;
	public const float FISHING_ROD_CASTING_BACK = 0.45f;
	public const float FISHING_ROD_CASTING_FORWARD = 0.30f;
	public const float REELING_IN = 2.90f;
	public const float FISHING_ROD_RETRIEVING = 0.30f;
	public const float FISHING_ROD_IN_AIR = 0.45f;
	public const float SHOVEL_DIGGING = 2.0f;
	public const float NET_SWINGING = 0.75f;

}
