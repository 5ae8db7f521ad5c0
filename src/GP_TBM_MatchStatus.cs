/// <summary>
/// Overall state of a turn-based match, from auto-matching to expired or canceled.
/// </summary>
public enum GP_TBM_MatchStatus
{
	MATCH_STATUS_AUTO_MATCHING,
	MATCH_STATUS_ACTIVE,
	MATCH_STATUS_COMPLETE,
	MATCH_STATUS_EXPIRED,
	MATCH_STATUS_CANCELED
}
