/// <summary>
/// Whether a leaderboard covers all players or only the player's friends.
/// </summary>
public enum GPCollectionType
{
	GLOBAL,
	FRIENDS
}
