/// <summary>
/// Whose turn a turn-based match is on, or whether it is complete.
/// </summary>
public enum GP_TBM_MatchTurnStatus
{
	MATCH_TURN_STATUS_INVITED,
	MATCH_TURN_STATUS_MY_TURN,
	MATCH_TURN_STATUS_THEIR_TURN,
	MATCH_TURN_STATUS_COMPLETE
}
