/*
 * Level-tracking categories numbered from 1, so zero is not a defined member.
 */
namespace ChartboostSDK
{
    public enum CBLevelType
    {
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA,
        CHARACTER_LEVEL,
        OTHER_SEQUENTIAL,
        OTHER_NONSEQUENTIAL
    }
}
