using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Persistent game state shared by every scene: coins, sound and music, sign-in and the unlocked
/// modes.
/// </summary>
public class MainClass : MonoBehaviour {

	public static MainClass instance;
	public int coinCount;
	public bool soundActive = true;
	public bool musicActive = true;
	public bool signedIn;
	public bool CrazyUnlocked;
	public bool BigCubeUnlocked;

	void Awake ()
	{
		instance = this;
		// Social.localUser and PlayGamesPlatform.Instance meet only once Play Games is the active
		// platform, before any Start reads it.
		PlayGamesPlatform.Activate ();
	}
}
