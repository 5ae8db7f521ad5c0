/// <summary>
/// Named differently from its file; values match GP_RTM_MessageType, Reliable 0 and Unreliable 1.
/// </summary>
public enum GP_RTM_PackageType
{
	RELIABLE,
	UNRELIABLE
}
