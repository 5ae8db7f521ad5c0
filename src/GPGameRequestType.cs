/// <summary>
/// Game request kinds: a gift is 1 and a wish follows as 2.
/// </summary>
public enum GPGameRequestType
{
	TYPE_GIFT = 1,
	TYPE_WISH
}
