/*
 * Motion kinds, walk cycle or grounded, with the enum marked Serializable.
 */
using System;

[Serializable]
public enum MotionType
{
    WalkCycle,
    Grounded
}
