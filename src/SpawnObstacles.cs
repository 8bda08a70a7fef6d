/*
 * Fills one stretch of track with obstacles and coins on four faces around the z axis, and picks
 * obstacle types from the GameController score. Start sets the first z slot and calls Spawn, which
 * steps range forward until it passes 50 units beyond this object. Each placement calls
 * getRandomPos, which stores the chosen face in index, before setRotation reads that face.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnObstacles : MonoBehaviour {

	public GameObject cube;
	public GameObject triForm;
	public GameObject fourForm;
	public GameObject triangle;
	public GameObject coin;
	public GameObject specialCubeCrazy;
	public GameObject specialCubeBigCube;
	public bool firstGround;
	private float range;
	private int index = 0;
	private int[] triFormRotation = {0,-90,180,90};
	private List<GameObject> obstacleList = new List<GameObject> ();
	private List<int> indexList = new List<int> ();
	private int obstacleCount = 0; //For coin spawn
	public float gap;
	private float possibleObstacles;
	private float coinCount;

	void Start () 
	{
		possibleObstacles = 100/gap;
		coinCount = 3;

		if(firstGround)
		{
			// The first segment starts 30 units behind its centre and gets a cube one gap before
			// the first slot.
			range = transform.position.z-30+gap;

			GameObject ground =(GameObject)Instantiate(cube, new Vector3(0,1.25f,range-gap), Quaternion.identity); 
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
		// Past score 59, a coin-flip may place the special cube 3 units before this batch's first
		// slot. spawnSpecial is set whenever the flip hits, even if SpawnSpecialCube skips
		// placement.
		if(GameController.instance.score>59)
		{
			if(Random.Range (0, 2) == 0)
			{
				SpawnSpecialCube ();
				GameController.instance.spawnSpecial = true;
			}
		}

		// Example: z = 100, gap = 10, a later segment, score 50: slots 60, 70 ... 150 give ten
		// cubes, with coins after obstacles 3, 6 and 9.
		while(range<=transform.position.z+50)
		{
			if(GameController.instance.score<=75)
			{
				SpawnCube ();
				if(obstacleCount%coinCount == 0 && obstacleCount != 0)
					SpawnCoin ();
				range += gap;
				obstacleCount++;
			}
			else if(GameController.instance.score >= 75 && GameController.instance.score <=135)
			{
				// Scores above 75 up to 135: a cube or a triangle at even odds, with slots gap + 1
				// apart.
				switch (Random.Range(0, 2)) 
				{
				case 0:
					SpawnCube ();
					break;
				case 1:
					SpawnTriangle ();
					break;
				}

				if(obstacleCount%coinCount == 0 && obstacleCount != 0)
					SpawnCoin ();
				range += 1 +gap;
				obstacleCount++;
			}
			else if(GameController.instance.score >= 135 && GameController.instance.score<= 200)
			{
				// Scores up to 200: obstacles 4, 8, 12 ... are triForm pieces and the rest are
				// cube or triangle, with slots gap + 2 apart.
				if(obstacleCount%4==0 && obstacleCount!=0)
				{
					SpawnTri ();
				}
				else
				{
					triOrCube ();
				}

				if(obstacleCount%coinCount == 0 && obstacleCount != 0)
					SpawnCoin ();
				range += 2 + gap;
				obstacleCount++;
			}
			else if(GameController.instance.score >= 200)
			{
				// Above 200: every third obstacle is a triForm piece, with slots gap + 3 apart.
				if(obstacleCount%3==0 && obstacleCount!=0)
				{
					SpawnTri ();
				}
				else
				{
					triOrCube ();
				}

				if(obstacleCount%coinCount == 0 && obstacleCount != 0)
					SpawnCoin ();
				range += 3 + gap;
				obstacleCount++;
			}
		}
	}

	void triOrCube()
	{
		switch (Random.Range (0, 2)) 
		{
		case 0:
			SpawnCube ();
			break;
		case 1:
			SpawnTriangle ();
			break;
		}
	}
	/// <summary>
	/// Picks a face from 1 to 4 other than the last one, stores it in index and returns a point
	/// xValue from the axis at z = range. Coins share index, so a coin never lands on the face of
	/// the obstacle just placed.
	/// </summary>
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
			indexList.Add (index);
			return new Vector3 (0,xValue,range);
		case 2:
			index = 2;
			indexList.Add (index);
			return new Vector3 (xValue,0,range);
		case 3:
			index = 3;
			indexList.Add (index);
			return new Vector3 (0,-xValue,range);
		case 4:
			index = 4;
			indexList.Add (index);
			return new Vector3 (-xValue,0,range);
		}

		return new Vector3 (0,0,0);
	}

	/// <summary>
	/// index must be 1 to 4, which holds once getRandomPos has run. C# evaluates Instantiate's
	/// arguments left to right, so the position is always computed before this.
	/// </summary>
	Quaternion setRotation()
	{
		return Quaternion.Euler (new Vector3 (0, 0, triFormRotation[index-1]));
	}

	GameObject getForm()
	{
		switch (Random.Range(0, 2)) 
		{
		case 0:
			return triForm;
		case 1:
			return fourForm;
		}

		return cube;
	}

	void SpawnCube()
	{
		GameObject obstacle = (GameObject)Instantiate(cube, getRandomPos(1.25f,range),setRotation()) ; 
		obstacle.transform.parent = this.transform;
		obstacleList.Add (obstacle);
	}

	void SpawnTriangle()
	{
		GameObject obstacle = (GameObject)Instantiate(triangle, getRandomPos(1.03f,range),setRotation()) ; 
		obstacle.transform.parent = this.transform;
		obstacleList.Add (obstacle);
	}
	void SpawnTriOrFour()
	{
		GameObject obstacle = (GameObject)Instantiate(getForm(), getRandomPos(1.25f,range),setRotation()) ; 
		obstacle.transform.parent = this.transform;
		obstacleList.Add (obstacle);
	}

	void SpawnCoin()
	{
		// Coins sit 3 units before the current slot, unrotated.
		GameObject obstacle = (GameObject)Instantiate(coin, getRandomPos(1,range-3),Quaternion.identity) ; 
		obstacle.transform.parent = this.transform;
	}

	void SpawnTri()
	{
		GameObject obstacle = (GameObject)Instantiate(triForm, getRandomPos(1.25f,range),setRotation()) ; 
		obstacle.transform.parent = this.transform;
	}

	void SpawnFour()
	{
		GameObject obstacle = (GameObject)Instantiate(fourForm, getRandomPos(1.25f,range),setRotation()) ; 
		obstacle.transform.parent = this.transform;
		obstacleList.Add (obstacle);
	}

	void SpawnSpecialCube()
	{
		if(!MainClass.instance.CrazyUnlocked)
		{
			Debug.Log ("SpawnSpecial");
			GameObject obstacle = (GameObject)Instantiate(specialCubeCrazy, getRandomPos(1,range-3),Quaternion.identity) ; 
			obstacle.transform.parent = this.transform;
		}
	}
}
