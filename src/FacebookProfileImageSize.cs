/// <summary>
/// The size options that can be asked for when fetching a profile picture.
/// </summary>
public enum FacebookProfileImageSize
{
    large,
    normal,
    small,
    square
}
