using UnityEngine;

/// <summary>
/// The running game's state: the score that the spawners read and whether a run is playing.
/// </summary>
public class GameController : MonoBehaviour {

	public static GameController instance;
	public int score;
	public bool spawnSpecial;
	// A run is playing from the game scene's start.
	public bool isPlaying = true;

	void Awake ()
	{
		instance = this;
	}
}
