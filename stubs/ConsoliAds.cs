// Stand-in for the ConsoliAds ad plug-in (an ad service): it prints each ad and banner call.
public class ConsoliAds
{
	public static readonly ConsoliAds Instance = new ConsoliAds();

	public void showAdmobBanner() { System.Console.WriteLine("ConsoliAds.showAdmobBanner"); }

	public void hideAdmobBanner() { System.Console.WriteLine("ConsoliAds.hideAdmobBanner"); }

	public void ShowAd(int sceneIndex) { System.Console.WriteLine("ConsoliAds.ShowAd " + sceneIndex); }
}
