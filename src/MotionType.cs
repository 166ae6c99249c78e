using System;

// Token: 0x0200027F RID: 639
[Serializable]
public enum MotionType
{
    // Token: 0x040017D8 RID: 6104
    WalkCycle,
    // Token: 0x040017D9 RID: 6105
    Grounded
}
