/*
 * Fills one stretch of track with triangles on the four faces around the z axis, adds coins and,
 * past score 59, sometimes a special cube. Start sets the first slot and calls Spawn, which steps
 * range by gap until it passes 50 units beyond this object. getRandomPos sets the face in index,
 * which setRotation then reads, so the position call must come first.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnObstaclesCrazy : MonoBehaviour {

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
	public int gap;
	private int possibleObstacles;
	private int coinCount;

	void Start () 
	{
		possibleObstacles = 100/gap;
		// Integer math: gap = 10 gives possibleObstacles 10 and coinCount 2, so coins follow
		// obstacles 2, 4 and 6. A gap over 25 gives a coinCount of 0, and the modulo in Spawn
		// throws.
		coinCount = possibleObstacles/4;

		if(firstGround)
		{
			// The first segment starts 30 units behind its centre with a triangle one gap before
			// the first slot; later segments start 50 back.
			range = transform.position.z-30+gap;

			GameObject ground =(GameObject)Instantiate(triangle, new Vector3(0,1.03f,range-gap), Quaternion.identity); 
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
		// With a score above 59, a coin-flip may place the special cube 3 units before the first
		// slot.
		if(GameController.instance.score>59)
		{
			if(Random.Range (0, 2) == 0)
			{
				SpawnSpecialCube ();
			}
		}
		while(range<=transform.position.z+50)
		{
			// Every score tier places one triangle per slot, gap apart.
			if(GameController.instance.score<=111)
			{
				SpawnTriangle ();
				if(obstacleCount%coinCount == 0 && obstacleCount != 0)
					SpawnCoin ();
				range += gap;
				obstacleCount++;
			}
			else if(GameController.instance.score >= 111 && GameController.instance.score <=237)
			{
				SpawnTriangle ();

				if(obstacleCount%coinCount == 0 && obstacleCount != 0)
					SpawnCoin ();
				range += gap;
				obstacleCount++;
			}
			else if(GameController.instance.score >= 237 && GameController.instance.score<= 340)
			{
				SpawnTriangle ();

				if(obstacleCount%coinCount == 0 && obstacleCount != 0)
					SpawnCoin ();
				range += gap;
				obstacleCount++;
			}
			else if(GameController.instance.score >= 340)
			{
				SpawnTriangle ();
				if(obstacleCount%coinCount == 0 && obstacleCount != 0)
					SpawnCoin ();
				range += gap;
				obstacleCount++;
			}

		}
	}

	/// <summary>
	/// Picks a face from 1 to 4 other than the last, records it in index and indexList, and returns
	/// a point xValue from the axis on that face at z = range. The fallback return is unreachable,
	/// since Random.Range(1, 5) yields only 1 to 4.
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

	Quaternion setRotation()
	{
		// Faces 1 to 4 map to 0, -90, 180 and 90 degrees; an index of 0 would read out of bounds.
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
		GameObject obstacle = (GameObject)Instantiate(coin, getRandomPos(1,range-3),Quaternion.identity) ; 
		obstacle.transform.parent = this.transform;
	}

	void SpawnTri()
	{
		GameObject obstacle = (GameObject)Instantiate(triForm, getRandomPos(1.25f,range),setRotation()) ; 
		obstacle.transform.parent = this.transform;
		obstacleList.Add (obstacle);
	}

	void SpawnFour()
	{
		GameObject obstacle = (GameObject)Instantiate(fourForm, getRandomPos(1.25f,range),setRotation()) ; 
		obstacle.transform.parent = this.transform;
		obstacleList.Add (obstacle);
	}

	void SpawnSpecialCube()
	{
		// Placed only while MainClass.instance.BigCubeUnlocked is false.
		if(!MainClass.instance.BigCubeUnlocked)
		{
			GameObject obstacle = (GameObject)Instantiate(specialCubeBigCube, getRandomPos(1,range-3),Quaternion.identity) ; 
			obstacle.transform.parent = this.transform;
		}
	}
}
