/*
 * Fills one stretch of track with big cubes on the four faces around the z axis and adds a coin
 * after every coinCount-th one. Start sets the first slot and calls Spawn. getRandomPos picks a
 * face different from the last, and setRotation then turns the piece to that face.
 */
using UnityEngine;

public class SpawnObstaclesBigCube : MonoBehaviour {

	public GameObject cube;
	public GameObject triForm;
	public GameObject fourForm;
	public GameObject triangle;
	public GameObject coin;
	public GameObject bigCube;
	public GameObject specialCube;
	public bool firstGround;
	private float range;
	private int index = 0;
	private int[] triFormRotation = {0,-90,180,90};
	private int obstacleCount = 0; //For coin spawn
	public int gap;
	private int possibleObstacles;
	private int coinCount;

	void Start () 
	{
		// Integer division: gap = 10 gives 10 slots per 100 units and a coinCount of 2. A gap
		// above 25 makes coinCount 0 and the modulo in Spawn throws, so gap must be 1 to 25.
		possibleObstacles = 100/gap;
		coinCount = possibleObstacles/4;

		if(firstGround)
		{
			range = transform.position.z-30+gap;

			GameObject ground =(GameObject)Instantiate(bigCube, new Vector3(0,1.19f,range-gap), Quaternion.identity); 
			ground.transform.parent = this.transform;
		}
		else
		{
			range = transform.position.z-50+gap; 
		}
		Spawn ();
	}

	public void Spawn ()
	{

		while(range<=transform.position.z+50)
		{
			// Both score tiers place one big cube per slot, gap apart; the lower tier also logs
			// the slot position.
			if(GameController.instance.score<=100)
			{
				Debug.Log (range);
				SpawnBigCube ();
				if(obstacleCount%coinCount == 0 && obstacleCount != 0)
					SpawnCoin ();
				range += gap;
				obstacleCount++;
			}
			else
			{
				SpawnBigCube ();
				if(obstacleCount%coinCount == 0 && obstacleCount != 0)
					SpawnCoin ();
				range += gap;
				obstacleCount++;
			}

		}
	}

	Vector3 getRandomPos(float xValue,float range)
	{
		int randomNumber = Random.Range (1, 5);

		while(randomNumber==index)
		{
			randomNumber = Random.Range (1, 5);
		}



		switch (randomNumber) 
		{
		case 1:
			index = 1;
			return new Vector3 (0,xValue,range);
		case 2:
			index = 2;
			return new Vector3 (xValue,0,range);
		case 3:
			index = 3;
			return new Vector3 (0,-xValue,range);
		case 4:
			index = 4;
			return new Vector3 (-xValue,0,range);
		}

		return new Vector3 (0,0,0);
	}

	Quaternion setRotation()
	{
		// index must already be 1 to 4, so getRandomPos runs first; a piece on face 2 turns by -90
		// degrees.
		return Quaternion.Euler (new Vector3 (0, 0, triFormRotation[index-1]));
	}

	void SpawnCube()
	{
		GameObject obstacle = (GameObject)Instantiate(cube, getRandomPos(1,range),setRotation()) ; 
		obstacle.transform.localScale = new Vector3 (5, 1, 0.25f);
		obstacle.transform.parent = this.transform;
	}

	void SpawnBigCube()
	{
		GameObject obstacle = (GameObject)Instantiate(bigCube, getRandomPos(1.19f,range),setRotation()) ; 
		obstacle.transform.parent = this.transform;
	}

	void SpawnCoin()
	{
		GameObject obstacle = (GameObject)Instantiate(coin, getRandomPos(0.75f,range-3),Quaternion.identity) ; 
		obstacle.transform.parent = this.transform;
	}

	void SpawnSpecialCube()
	{
		// Placed 3 units before the current slot with no rotation, whatever the unlock state.
		GameObject obstacle = (GameObject)Instantiate(specialCube, getRandomPos(0.75f,range-3),Quaternion.identity) ; 
		obstacle.transform.parent = this.transform;
	}
}
