// Token: 0x02000276 RID: 630
public enum Alignment
{
    // Token: 0x04001781 RID: 6017
    None,
    // Token: 0x04001782 RID: 6018
    LeftTop,
    // Token: 0x04001783 RID: 6019
    RightTop,
    // Token: 0x04001784 RID: 6020
    LeftBot,
    // Token: 0x04001785 RID: 6021
    RightBot,
    // Token: 0x04001786 RID: 6022
    MiddleTop,
    // Token: 0x04001787 RID: 6023
    MiddleBot
}
