/// <summary>
/// Log levels, from most detailed (verbose) to errors only.
/// </summary>
public enum GPLogLevel
{
	VERBOSE,
	INFO,
	WARNING,
	ERROR
}
