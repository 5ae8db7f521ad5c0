/// <summary>
/// Quest lifecycle states numbered from 1, so default value 0 matches none.
/// </summary>
public enum GP_QuestState
{
	STATE_UPCOMING = 1,
	STATE_OPEN,
	STATE_ACCEPTED,
	STATE_COMPLETED,
	STATE_EXPIRED,
	STATE_FAILED
}
