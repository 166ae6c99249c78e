// Token: 0x02000274 RID: 628
public enum Place
{
    // Token: 0x0400176B RID: 5995
    Left,
    // Token: 0x0400176C RID: 5996
    Right,
    // Token: 0x0400176D RID: 5997
    Top,
    // Token: 0x0400176E RID: 5998
    Down,
    // Token: 0x0400176F RID: 5999
    Center
}
