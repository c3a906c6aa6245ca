/*
 * Tests of the main-menu store and link buttons. With the stub Store declining, NoAds changes
 * nothing and saves nothing. When it is set to answer paid, ads are turned off and saved, and a
 * second press opens CanvasDidRemoveAds.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class NoAdsTests : SceneTest {
	[Fact]
	public void NoAdsUnpaidKeepsTheAdsAndTheSavedData (){
		Run ("CanvasMainMenu ButtonNoAds");
		Assert.True (GameData.getSharedGamedata ().isAdmobEnable);
		Assert.False (File.Exists (Application.persistentDataPath + "/savedGames.gd"));
	}

	[Fact]
	public void NoAdsPaidTurnsTheAdsOffThenShowsDidRemoveAds (){
		Store.answerPaid = true;
		try {
			Run ("CanvasMainMenu ButtonNoAds");
		} finally {
			// answerPaid is static, so it is reset even if the command throws; this keeps later
			// tests on declined purchases.
			Store.answerPaid = false;
		}
		Assert.False (SaveLoad.LoadGame ().isAdmobEnable);
		Run ("CanvasMainMenu ButtonNoAds");
		Assert.NotNull (GameObject.Find ("CanvasDidRemoveAds"));
	}

	[Fact]
	public void RateOpensTheMarketAndLeaderShowsTheBoard (){
		Run ("CanvasMainMenu ButtonRate");
		Run ("CanvasMainMenu ButtonLeader");
		// Both buttons report through console output, which SceneTest captures.
		Assert.Contains ("open market://details?id=" + Application.identifier, output.ToString ());
		Assert.Contains ("leaderboard shown", output.ToString ());
	}
}
