/// <summary>
/// Nine screen anchors, in a three-by-three grid from upper left to lower right.
/// </summary>
public enum ScreenPosition
{
    UpperLeft,
    UpperMiddle,
    UpperRight,
    Left,
    Middle,
    Right,
    LowerLeft,
    LowerMiddle,
    LowerRight
}
