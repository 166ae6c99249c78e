// Stand-in for the Google Play Games SDK (not the SDK): the types that src's SDK files name. There is
// no game service here.
namespace GooglePlayGames.BasicApi
{
	public interface OnStateLoadedListener { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }
	public class TurnBasedMatch { }
}
