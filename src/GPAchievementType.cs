/// <summary>
/// Achievement kinds: standard, or incremental and unlocked in steps.
/// </summary>
public enum GPAchievementType
{
	TYPE_STANDARD,
	TYPE_INCREMENTAL
}
