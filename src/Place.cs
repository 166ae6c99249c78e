/// <summary>
/// Five placements numbered 0 to 4: left, right, top, down and center.
/// </summary>
public enum Place
{
    Left,
    Right,
    Top,
    Down,
    Center
}
