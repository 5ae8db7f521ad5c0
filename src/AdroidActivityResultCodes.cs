/// <summary>
/// Android activity result codes with fixed values: OK -1, canceled 0, first user code 1.
/// </summary>
public enum AdroidActivityResultCodes
{
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1
}
