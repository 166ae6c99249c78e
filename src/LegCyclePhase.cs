/// <summary>
/// Four leg step phases, declared stance, lift, flight, land, numbered 0 to 3.
/// </summary>
public enum LegCyclePhase
{
    Stance,
    Lift,
    Flight,
    Land
}
