/// <summary>
/// Whether a real-time message is sent reliably or unreliably.
/// </summary>
public enum GP_RTM_MessageType
{
	Reliable,
	Unreliable
}
