/// <summary>
/// Seven anchor choices: None, the four corners and two middle-edge spots.
/// </summary>
public enum Alignment
{
    None,
    LeftTop,
    RightTop,
    LeftBot,
    RightBot,
    MiddleTop,
    MiddleBot
}
