// Stand-in for the Crystal social SDK plug-in (sign-in, leaderboards, achievements, ads): each
// call writes one log line, and nobody is ever signed in.
using UnityEngine;

public class CrystalUnityBasic : MonoBehaviour
{
	public enum CrystalSetting { AdvertisementVisiblity }

	public enum ActivateUiType { splash }

	public static CrystalUnityBasic singleton;

	void Awake() { singleton = this; }

	public void ActivateCrystalSetting(CrystalSetting setting, string value) { Debug.Log("Crystal ActivateCrystalSetting " + setting + " " + value); }
	public void ActivateUi(ActivateUiType type) { Debug.Log("Crystal ActivateUi " + type); }
	public void DisplaySplashScreen() { Debug.Log("Crystal DisplaySplashScreen"); }
	public void AuthenticateLocalPlayer() { Debug.Log("Crystal AuthenticateLocalPlayer: not signed in"); }
	public void PostLeaderboardResult(string leaderboardId, float score, bool lowestValFirst) { Debug.Log("Crystal PostLeaderboardResult " + leaderboardId + " " + score + " " + lowestValFirst); }
	public void PostLeaderboardResult(string leaderboardId, float score, bool lowestValFirst, string gameCenterId) { Debug.Log("Crystal PostLeaderboardResult " + leaderboardId + " " + score + " " + lowestValFirst + " " + gameCenterId); }
	public void PostAchievement(string achievementId, bool done, string description, bool notify, string gameCenterId) { Debug.Log("Crystal PostAchievement " + achievementId + " " + done + " " + description + " " + notify + " " + gameCenterId); }
}
