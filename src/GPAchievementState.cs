/// <summary>
/// Whether an achievement is unlocked, revealed, or hidden from the player.
/// </summary>
public enum GPAchievementState
{
	STATE_UNLOCKED,
	STATE_REVEALED,
	STATE_HIDDEN
}
