namespace AnimationOrTween
{
    // Token: 0x02000066 RID: 102
    public enum EnableCondition
    {
        // Token: 0x04000217 RID: 535
        DoNothing,
        // Token: 0x04000218 RID: 536
        EnableThenPlay
    }
}
