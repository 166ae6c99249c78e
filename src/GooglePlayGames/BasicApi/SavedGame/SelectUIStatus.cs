/*
 * Selection UI outcomes: 1 for selected, 2 for closed by the user, negatives from -1 to -4 for
 * errors.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SelectUIStatus
    {
        SavedGameSelected = 1,
        UserClosedUI,
        InternalError = -1,
        TimeoutError = -2,
        AuthenticationError = -3,
        BadInputError = -4
    }
}
