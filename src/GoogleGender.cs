/// <summary>
/// Gender values, with Unknown as the default value 0.
/// </summary>
public enum GoogleGender
{
	Unknown,
	Male,
	Female
}
