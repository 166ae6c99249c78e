// Token: 0x0200023F RID: 575
public enum LegCyclePhase
{
    // Token: 0x04001610 RID: 5648
    Stance,
    // Token: 0x04001611 RID: 5649
    Lift,
    // Token: 0x04001612 RID: 5650
    Flight,
    // Token: 0x04001613 RID: 5651
    Land
}
