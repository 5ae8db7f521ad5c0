/// <summary>
/// Where a participant stands in a real-time room, from not invited to unresponsive.
/// </summary>
public enum GP_RTM_ParticipantStatus
{
	STATUS_NOT_INVITED_YET,
	STATUS_INVITED,
	STATUS_JOINED,
	STATUS_DECLINED,
	STATUS_LEFT,
	STATUS_FINISHED,
	STATUS_UNRESPONSIVE
}
