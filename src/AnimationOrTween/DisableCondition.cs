namespace AnimationOrTween
{
    // Token: 0x02000094 RID: 148
    public enum DisableCondition
    {
        // Token: 0x04000ED4 RID: 3796
        DisableAfterReverse = -1,
        // Token: 0x04000ED5 RID: 3797
        DoNotDisable,
        // Token: 0x04000ED6 RID: 3798
        DisableAfterForward
    }
}
