/// <summary>
/// Quest list order: recently updated first, or ending soon first.
/// </summary>
public enum GP_QuestSortOrder
{
	SORT_ORDER_RECENTLY_UPDATED_FIRST,
	SORT_ORDER_ENDING_SOON_FIRST
}
