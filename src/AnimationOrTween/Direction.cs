namespace AnimationOrTween
{
    // Token: 0x02000067 RID: 103
    public enum Direction
    {
        // Token: 0x0400021D RID: 541
        Reverse = -1,
        // Token: 0x0400021E RID: 542
        Toggle,
        // Token: 0x0400021F RID: 543
        Forward
    }
}
