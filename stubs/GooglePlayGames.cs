// Stand-in for the Google Play Games plug-in (a sign-in service): it makes no connection.
namespace GooglePlayGames
{
	public static class PlayGamesPlatform
	{
		public static bool DebugLogEnabled;

		public static void Activate() { System.Console.WriteLine("PlayGamesPlatform.Activate"); }
	}
}
