/// <summary>
/// Match list order: most recent first, or grouped by social ties.
/// </summary>
public enum GP_TBM_MatchesSortOrder
{
	SORT_ORDER_MOST_RECENT_FIRST,
	SORT_ORDER_SOCIAL_AGGREGATION
}
