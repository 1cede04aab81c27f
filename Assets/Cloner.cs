/*
 * Builds and recycles a vertical stack of block rows for an endless descent, themed by an
 * environment index read from the PlayerPrefs key "whichRow". Start picks that environment's
 * prefabs, pools three each of the stars, faller and blocker special rows, then places howMany
 * rows one unit apart and randomly swaps some of their ten cubes for hazards or pickups. Update
 * moves the topmost row to the bottom once the character drops six units below it, destroying that
 * row's old pieces, refreshing its cubes and sometimes attaching a pooled special row. The lists
 * destroyer, howManyToDestroy and specialRowList are consumed from the front, so they depend on
 * rows being recycled in the same cyclic order they were filled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Cloner : MonoBehaviour 
{
	/// <summary>
	/// Environment cube prefabs; Start copies the chosen one into the static regularCuber.
	/// </summary>
	public GameObject regularCube;
	public GameObject graveyardCube;
	public GameObject arcticCube;
	public GameObject urbanCube;
	public GameObject beachCube;
	public GameObject forestCube;
	/// <summary>
	/// Static, so it is shared by every instance; Start overwrites it with the chosen environment's
	/// cube prefab.
	/// </summary>
	[System.NonSerialized]
	public static GameObject regularCuber;
	
	/// <summary>
	/// Environment backdrop prefabs; Start instantiates only the one matching whichEnvironment, at
	/// the origin.
	/// </summary>
	public GameObject enviFarm;
	public GameObject enviGraveyard;
	public GameObject enviArctic;
	public GameObject enviUrban;
	public GameObject enviBeach;
	public GameObject enviForest;
	
	/// <summary>
	/// Row prefab cloned howMany times in Start; each clone must have at least ten children, read
	/// by GetChild(0) to GetChild(9).
	/// </summary>
	public GameObject objectToClone;

	public GameObject regularRow;
	public GameObject graveyardRow;
	public GameObject arcticRow;
	public GameObject urbanRow;
	public GameObject beachRow;
	public GameObject forestRow;

	/// <summary>
	/// Number of rows kept alive; rows are reused cyclically, so this also bounds rowCount and the
	/// length of myList.
	/// </summary>
	public int howMany;
	public Transform myTransform;
	/// <summary>
	/// myList holds the row transforms in creation order, top first; cubes holds ten entries per
	/// row, so row k's cubes are cubes[k*10] to cubes[k*10+9].
	/// </summary>
	public List<Transform> myList = new List<Transform>();
	public List<GameObject> cubes = new List<GameObject>();
	/// <summary>
	/// destroyer queues spawned pieces in row order, and howManyToDestroy holds one entry per
	/// filled row giving how many to pop from destroyer, with 99 meaning none.
	/// </summary>
	public List<GameObject> destroyer = new List<GameObject>();
	public List<int> howManyToDestroy = new List<int>();
	/// <summary>
	/// Active special rows, oldest first; the front entry is retired when a row at z 10 is
	/// recycled.
	/// </summary>
	public List<GameObject> specialRowList = new List<GameObject>();

	/// <summary>
	/// nextRowCease makes the next recycled row carry a two-row special object; skipTheCubes
	/// suppresses the cube refresh for one recycle; specialRowCancel is a scratch flag for a full
	/// pool.
	/// </summary>
	public bool nextRowCease = false;
	public bool specialRowCancel = false;
	public bool skipTheCubes = false;
	/// <summary>
	/// Recycles since the last stars, faller or blocker row; pipes need more than 2 and the others
	/// more than 5, so starting at 21 allows any of them at once.
	/// </summary>
	public int specialness = 21;

	/// <summary>
	/// Pipe rows are taken in turn from indices 0 to 2 of piper; piperCounter counts those in use,
	/// and a pick is refused once it reaches 3.
	/// </summary>
	public List<GameObject> piper = new List<GameObject>();
	public int piperCounter = 0;
	public int whichPipe = 0;
	
	/// <summary>
	/// Set by a blocker row to block a pipe on the very next recycle; Update clears it right after
	/// the pipe check.
	/// </summary>
	public		 bool	noPipe			= false;

	/// <summary>
	/// Stars, faller and blocker pools each get three clones in Start and follow the same rotation
	/// and count scheme as the pipes.
	/// </summary>
	public List<GameObject> stars = new List<GameObject>();

	public GameObject starsFarm;
	public GameObject starsGraveyard;
	public GameObject starsArctic;
	public GameObject starsUrban;
	public GameObject starsBeach;
	public GameObject starsForest;

	public int starsCounter = 0;
	public int whichStars = 0;
	
	public List<GameObject> faller = new List<GameObject>();
	public GameObject fallerFarm;
	public GameObject fallerGraveyard;
	public GameObject fallerArctic;
	public GameObject fallerUrban;
	public GameObject fallerBeach;
	public GameObject fallerForest;
	public int fallerCounter = 0;
	public int whichFaller = 0;

	public List<GameObject> blocker = new List<GameObject>();

	public GameObject blockerFarm;
	public GameObject blockerGraveyard;
	public GameObject blockerArctic;
	public GameObject blockerUrban;
	public GameObject blockerBeach;
	public GameObject blockerForest;
	public int blockerCounter = 0;
	public int whichBlocker = 0;

	/// <summary>
	/// Row number of the next row to place, starting at 1; it sets that row's y as 1 - counter and
	/// raises hazard odds as it grows.
	/// </summary>
	public		 int	counter			= 1;
	
	/// <summary>
	/// Index into myList of currentRow, the row recycled next; wraps from howMany - 1 back to 0.
	/// </summary>
	public int rowCount = 0;
	public Transform currentRow;

	public bool specialCubeInstantiated = false;
	public int limit;

	public bool readyToGo = false;
	
	public GameObject newIns;
	public int howManyIns = 0;

	public GameObject rock;
	public GameObject rockGraveyard;
	public GameObject cake;
	public GameObject brokenCube;
	public GameObject brokenCubeGraveyard;
	public GameObject brokenCubeArctic;
	public GameObject brokenCubeUrban;
	public GameObject brokenCubeBeach;
	public GameObject brokenCubeForest;
	public GameObject coin;
	public GameObject water;
	public GameObject waterGraveyard;
	public GameObject lava;

	/// <summary>
	/// Cubes handled since the last cake; past 50 in Start or 60 in Update each cube gets a
	/// one-in-three cake roll until one lands.
	/// </summary>
	public int cakeCount = 0;
	
	public bool stopMe = false;

	public int maxAmount;
	public int whichOne = 0;
	public int whichEnvironment = 0;

	public int spawnIndex=0;
	
	public GameObject insThingy;

	/// <summary>
	/// Update does nothing until this finishes, since readyToGo is only set at its end.
	/// </summary>
	public virtual void Start ()
	{
		counter = 1;

		myTransform = gameObject.transform;
		
		// Values outside 0 to 5 match no branch, leaving objectToClone unchanged and the
		// special-row pools empty.
		whichEnvironment = PlayerPrefs.GetInt("whichRow");
		
		if (whichEnvironment == 0)
		{
			regularCuber = regularCube;
			objectToClone = (regularRow);
			Instantiate(enviFarm, new Vector3(0,0,0), Quaternion.identity);
			// Three clones of each special row are pooled at the origin; whichStars, whichFaller
			// and whichBlocker later cycle over indices 0 to 2.
			for(spawnIndex=0;spawnIndex<3;spawnIndex++)
			{
				insThingy = (GameObject)Instantiate ( starsFarm,  new Vector3(0,0,0), Quaternion.identity);
				stars.Add(insThingy);
				insThingy = (GameObject)Instantiate ( fallerFarm , new Vector3(0,0,0), Quaternion.identity);
				faller.Add(insThingy);
				insThingy = (GameObject)Instantiate ( blockerFarm,  new Vector3(0,0,0), Quaternion.identity);
				blocker.Add(insThingy);
			}
		}
		if (whichEnvironment == 1)
		{
			regularCuber = graveyardCube;
			objectToClone = (graveyardRow);
			Instantiate(enviGraveyard, new Vector3(0,0,0), Quaternion.identity);
			for(spawnIndex=0;spawnIndex<3;spawnIndex++)
			{
				insThingy = (GameObject)Instantiate ( starsGraveyard,  new Vector3(0,0,0), Quaternion.identity);
				stars.Add(insThingy);
				insThingy = (GameObject)Instantiate ( fallerGraveyard , new Vector3(0,0,0), Quaternion.identity);
				faller.Add(insThingy);
				insThingy = (GameObject)Instantiate ( blockerGraveyard,  new Vector3(0,0,0), Quaternion.identity);
				blocker.Add(insThingy);
			}
		}
		if (whichEnvironment == 2)
		{
			regularCuber = arcticCube;
			objectToClone = (arcticRow);
			Instantiate(enviArctic, new Vector3(0,0,0), Quaternion.identity);
			for(spawnIndex=0;spawnIndex<3;spawnIndex++)
			{
				insThingy = (GameObject)Instantiate ( starsArctic,  new Vector3(0,0,0), Quaternion.identity);
				stars.Add(insThingy);
				insThingy = (GameObject)Instantiate ( fallerArctic , new Vector3(0,0,0), Quaternion.identity);
				faller.Add(insThingy);
				insThingy = (GameObject)Instantiate ( blockerArctic,  new Vector3(0,0,0), Quaternion.identity);
				blocker.Add(insThingy);
			}
		}
		if (whichEnvironment == 3)
		{
			regularCuber = urbanCube;
			objectToClone = (urbanRow);
			Instantiate(enviUrban, new Vector3(0,0,0), Quaternion.identity);
			for(spawnIndex=0;spawnIndex<3;spawnIndex++)
			{
				insThingy = (GameObject)Instantiate ( starsUrban,  new Vector3(0,0,0), Quaternion.identity);
				stars.Add(insThingy);
				insThingy = (GameObject)Instantiate ( fallerUrban , new Vector3(0,0,0), Quaternion.identity);
				faller.Add(insThingy);
				insThingy = (GameObject)Instantiate ( blockerUrban,  new Vector3(0,0,0), Quaternion.identity);
				blocker.Add(insThingy);
			}
		}
		if (whichEnvironment == 4)
		{
			regularCuber = beachCube;
			objectToClone = (beachRow);
			Instantiate(enviBeach, new Vector3(0,0,0), Quaternion.identity);
			for(spawnIndex=0;spawnIndex<3;spawnIndex++)
			{
				insThingy = (GameObject)Instantiate ( starsBeach,  new Vector3(0,0,0), Quaternion.identity);
				stars.Add(insThingy);
				insThingy = (GameObject)Instantiate ( fallerBeach , new Vector3(0,0,0), Quaternion.identity);
				faller.Add(insThingy);
				insThingy = (GameObject)Instantiate ( blockerBeach,  new Vector3(0,0,0), Quaternion.identity);
				blocker.Add(insThingy);
			}
		}
		if (whichEnvironment == 5)
		{
			regularCuber = forestCube;
			objectToClone = (forestRow);
			Instantiate(enviForest, new Vector3(0,0,0), Quaternion.identity);
			for(spawnIndex=0;spawnIndex<3;spawnIndex++)
			{
			insThingy = (GameObject)Instantiate ( starsForest,  new Vector3(0,0,0), Quaternion.identity);
			stars.Add(insThingy);
			insThingy = (GameObject)Instantiate ( fallerForest , new Vector3(0,0,0), Quaternion.identity);
			faller.Add(insThingy);
			insThingy = (GameObject)Instantiate ( blockerForest,  new Vector3(0,0,0), Quaternion.identity);
			blocker.Add(insThingy);
			}
		}

		// Rows stack downward one unit apart from this object's position, so with the object at y
		// 0 and howMany 20 they sit at y 0 to -19.
		for ( var w=0; w<howMany;w++)
		{
			var thisRow = (GameObject)Instantiate (objectToClone, new Vector3(myTransform.position.x,myTransform.position.y-w,myTransform.position.z),Quaternion.identity);
			myList.Add(thisRow.transform);
			// Counts pieces placed in this row so the matching howManyToDestroy entry can be
			// written below.
			howManyIns=0;
			for ( int i=0;i<10;i++)
			{
				GameObject currentCube = thisRow.transform.GetChild(i).gameObject;
				var currentCubeTransform=currentCube.transform;
				cubes.Add(currentCube);
				
				// The row at world y 0 keeps plain cubes only.
				if(thisRow.transform.position.y!=0)
				{

					// Random.Range(1,4) yields 1, 2 or 3, so a cake lands with chance one in
					// three; cakeCount is not advanced while this roll keeps failing.
					if(cakeCount>50)
					{
						var cakeSpawner = Random.Range(1,4);
						if(cakeSpawner==1 && myTransform.position.y !=0)
						{
							newIns = (GameObject)Instantiate(cake,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
							specialCubeInstantiated = true;
							cakeCount = 0;
						}
					}
					
					else
					{
						cakeCount++;
					}

					// The upper bound shrinks as counter grows, making the fixed case values
					// likelier: counter 100 gives 81 - 15.38 = 65.62, truncated to 65, and it
					// never drops below 30.
					maxAmount = 81;
					maxAmount =  (int)(maxAmount - Mathf.Abs(counter/6.5f) ); 
				if(maxAmount < 30)	{ maxAmount = 30;	}

					// Integer Random.Range excludes the upper bound, so the roll is 1 to maxAmount
					// - 1.
					var specialChance = Random.Range(1,maxAmount);
					
					// A cake already placed for this cube forces the value 0, which matches no
					// case, so one cube never gets two pieces.
					switch(specialCubeInstantiated ? 0 : specialChance) 
					{
					// Rolls 2 to 6 place a rock, using the graveyard variant in environments 1 and
					// 5.
					case 2:
					case 3:
					case 4:
					case 5:
					case 6:
						if (counter!=0)
						{
							if(whichEnvironment == 0 || whichEnvironment == 2 || whichEnvironment == 3 || whichEnvironment == 4)
							{
								newIns = (GameObject)Instantiate(rock,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
							}
							else if(whichEnvironment == 1 || whichEnvironment == 5)
							{
								newIns = (GameObject)Instantiate(rockGraveyard,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
							}
							specialCubeInstantiated = true;
						}
						break;
					// Rolls 7 to 9 place the broken cube of the current environment.
					case 7:
					case 8:
					case 9:
						if (counter!=0)
						{
							if(whichEnvironment == 0)
							{
							newIns = (GameObject)Instantiate(brokenCube,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
							}
							else if(whichEnvironment == 1)
							{
							newIns = (GameObject)Instantiate(brokenCubeGraveyard,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
							}
							else if(whichEnvironment == 2)
							{
							newIns = (GameObject)Instantiate(brokenCubeArctic,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
							}				
							else if(whichEnvironment == 3)
							{
							newIns = (GameObject)Instantiate(brokenCubeUrban,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
							}
							else if(whichEnvironment == 4)
							{
							newIns = (GameObject)Instantiate(brokenCubeBeach,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
							}
							else if(whichEnvironment == 5)
							{
							newIns = (GameObject)Instantiate(brokenCubeForest,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
							}
							specialCubeInstantiated = true;
						}
						break;
					case 11:
						if (counter!=0)
						{
							newIns = (GameObject)Instantiate(cake,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
							specialCubeInstantiated = true;
							cakeCount = 0;
						}
						break;
					case 14:
						// The else pairs with the easy-mode test: in easy mode a coin appears on a
						// 1 in 2 roll, otherwise always.
						if (counter!=0)
						if(MainScript.easyModeOn==true)
						{
							var coinSpawner = Random.Range(1,3);
							if(coinSpawner==1)
							{
								newIns = (GameObject)Instantiate(coin,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
								specialCubeInstantiated = true;
							}
						}
						else
						{
							newIns = (GameObject)Instantiate(coin,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
							specialCubeInstantiated = true;
						}
						break;
					case 15:
					case 16:
						if (counter!=0)
						{
							if(whichEnvironment == 0 || whichEnvironment == 2 || whichEnvironment == 3 || whichEnvironment == 4)
							{
								newIns = (GameObject)Instantiate(water,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
							}
							else if(whichEnvironment == 1 || whichEnvironment == 5)
							{
								newIns = (GameObject)Instantiate(waterGraveyard,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
							}
							specialCubeInstantiated = true;
						}
						break;
					case 17:
						if(counter<-50)
						if (counter!=0)
						{
							newIns = (GameObject)Instantiate(lava,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
							specialCubeInstantiated = true;
						}
						break;
					}
					// A placed piece replaces its cube: the cube is hidden, the piece is parented
					// to the row so it moves with it, and it is queued in destroyer for removal
					// when this row is next recycled.
					if(specialCubeInstantiated==true)
					{
						specialCubeInstantiated=false;
						newIns.transform.parent = thisRow.transform;
						howManyIns++;
						currentCube.SetActive(false);
						destroyer.Add(newIns);
					}
				}
			}
			// 99 records a row with no pieces, so each row gets exactly one entry, in row order.
			if(howManyIns!=0)
			{
				howManyToDestroy.Add(howManyIns);
			}
			else
			{
				howManyToDestroy.Add(99);
			}
			counter++;
		}
		// The first row built is the top one and is recycled first.
		currentRow=myList[0];
		readyToGo = true;
	}
	
	/// <summary>
	/// Recycles at most one row per frame: when the character is more than 6 units below
	/// currentRow, that row moves to the bottom of the stack.
	/// </summary>
	public virtual void Update () 
	{
	if(readyToGo==true && !MainScript.noMoreMovement)
	{
	if(MainScript.charaTransform.position.y < currentRow.position.y-6)
	{

		// Start of this row's ten entries in cubes, since rowCount is this row's index in myList.
		var cubeCounter = rowCount * 10;
		
		howManyIns=0;
		limit=0;
		
		// z 10 marks a row holding the front entry of specialRowList; recycling it hides and
		// unparents that object and frees its pool slot, matched by name.
		if(currentRow.position.z == 10 ) 
		{
		currentRow.position = new Vector3(currentRow.position.x, currentRow.position.y,   0);
		
		var special = specialRowList[0];
		special.SetActive(false);
		special.transform.parent = null;
		specialRowList.RemoveAt(0);
		
		if (special.name ==  "PIPE ROW") 	{	piperCounter--;				}
		if (special.name ==  "STARS AND COINS ROW(Clone)") 	{	starsCounter--;	}
		if (special.name ==  "ROW - FALLER(Clone)") 	{	fallerCounter--;		}
		if (special.name ==  "ROW - BLOCK SPEEDWAY(Clone)") 	{	blockerCounter--;	}	
		}
		
		// z 20 marks a row pushed back behind a two-row special object that it does not own, so
		// only its depth is restored.
		if(currentRow.position.z == 20 ) 
		{
		currentRow.position = new Vector3(currentRow.position.x, currentRow.position.y,   0);
		}
		
		// The front entry belongs to this row because rows recycle in creation order; it says how
		// many of the oldest destroyer entries to destroy.
		if(howManyToDestroy[0] != 99)
		{
			
		limit = howManyToDestroy[0];
		howManyToDestroy.RemoveAt(0);
			
		for(var i = limit; i>0;i--)
		{
			Destroy(destroyer[0]);
			destroyer.RemoveAt(0);
		}
		
		}
		else
		{
		howManyToDestroy.RemoveAt(0);
		}
										
		// A two-row special chosen on the previous recycle hangs from this row at the row's z
		// minus 10; moving the row to z 10 tags it for retiring and carries that child back to the
		// row's former depth.
		if (nextRowCease == true )
		{
		currentRow.position = new Vector3(currentRow.position.x, currentRow.position.y, 10);
		nextRowCease = false;
		skipTheCubes = true;
		}
		
		// Roll of 1 to 80: 1 and 2 try a pipe, 3 and 4 stars, 5 a faller row and 6 a blocker row,
		// each before its extra conditions.
		var typeDecider = Random.Range(1,81);		

		//PIPES
		if(typeDecider == 1 || typeDecider == 2)
		{
			// Pipes need specialness above 2 and do not reset it themselves.
			if(noPipe == false && specialness > 2)
			{
				if(piperCounter<=2)
				{
					newIns = piper[whichPipe];
				}
				else
				{
					specialRowCancel = true;
				}
				
				if(specialRowCancel==false)
				{
				// The pipe is placed at x 10 and z 0 and parented to this row, which gets z 10 so
				// the pipe is retired when this row comes round again.
				currentRow.position = new Vector3(currentRow.position.x, currentRow.position.y, 10);
				
				whichPipe++;piperCounter++;
				if (	whichPipe>2	)	{	whichPipe = 0;	}
				newIns.transform.position = new Vector3(10,currentRow.position.y,0);
				newIns.SetActive(true);
				newIns.transform.parent = currentRow;
				
				specialRowList.Add(newIns);
				skipTheCubes= true;
				}
				else
				{
				specialRowCancel=false;
				}
			}
		}

		// Runs after the pipe check, so a blocker's noPipe blocks exactly the next recycle's pipe.
		if(noPipe == true)
		{
			noPipe = false;
		}
			
		//STARS
		if(typeDecider == 3 || typeDecider ==4 )
		{
		// Stars need counter above 50; specialness is reset even when the pool is full, so a
		// refused pick still delays the next special row.
		if(counter > 50 && specialness > 5)
			{
				if(starsCounter<=2)
				{
					newIns = stars[whichStars];
				}
				else
				{
					specialRowCancel = true;
				}
				if(specialRowCancel==false)
				{
				// This row goes to z 20, and nextRowCease hands the object to the next row at the
				// end of Update.
				currentRow.position = new Vector3(currentRow.position.x, currentRow.position.y, 20);
				
				whichStars++;starsCounter++;
					if (	whichStars>2	)	{	whichStars = 0;	}
				newIns.SetActive(true);
					
				specialRowList.Add(newIns);
				skipTheCubes= true;
					nextRowCease = true;
				}
				else
				{
				specialRowCancel=false;
				}
			specialness = 0;
			}
		}
		
		//FALLER ROW
		if(typeDecider == 5 )
		{
		// Same scheme as stars, allowed from counter 26.
		if(counter > 25 && specialness > 5)
			{
				if(fallerCounter<=2)
				{
					newIns = faller[whichFaller];
				}
				else
				{
					specialRowCancel = true;
				}
				if(specialRowCancel==false)
				{
				currentRow.position = new Vector3(currentRow.position.x, currentRow.position.y,   20);
				
				whichFaller++;fallerCounter++;
					if (	whichFaller>2	)	{	whichFaller = 0;	}
				newIns.SetActive(true);
				
				specialRowList.Add(newIns);
				skipTheCubes= true;
					nextRowCease = true;
				}
				else
				{
				specialRowCancel=false;
				}
			specialness = 0;
			}
		}

		//EVIL BLOCKER ROW
		if(typeDecider == 6 )
		{
		// Same scheme again; it also sets noPipe so no pipe follows on the next recycle.
		if(counter > 25 && specialness > 5)
			{
				if(blockerCounter<=2)
				{
					newIns = blocker[whichBlocker];
				}
				else
				{
					specialRowCancel = true;
				}
				if(specialRowCancel==false)
				{
				currentRow.position = new Vector3(currentRow.position.x, currentRow.position.y,   20);
				
				whichBlocker++;blockerCounter++;
					if (	whichBlocker>2	)	{	whichBlocker = 0;	}
				newIns.SetActive(true);
				
				specialRowList.Add(newIns);
				skipTheCubes= true;
					nextRowCease = true;
				}
				else
				{
				specialRowCancel=false;
				}
			specialness = 0;
			noPipe = true;
			}
		}
		
		// Refreshes this row's ten cubes: any hidden by a piece last time are shown again, then
		// each may be replaced as in Start but with a cake threshold of 60, unconditional coins
		// and lava only beyond counter 50.
		if(skipTheCubes==false)
		{
		for ( int i=0;i<10;i++)
		{
			GameObject currentCube = cubes[cubeCounter];
			var currentCubeTransform=currentCube.transform;
			if(currentCube.activeSelf==false)
			{
			currentCube.SetActive(true);
			}
			cubeCounter++;
				
		if(cakeCount>60)
		{
			var cakeSpawner = Random.Range(1,4);
			if(cakeSpawner==1)
			{
			newIns = (GameObject)Instantiate(cake,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
			specialCubeInstantiated = true;
			cakeCount = 0;
			}
		}
		else
		{
		cakeCount++;
		}
		
		maxAmount = 81;
		maxAmount =  (int)(maxAmount - Mathf.Abs(counter/6.5f) );
		if(maxAmount < 30)	{ maxAmount = 30;	}
		var specialChance = Random.Range(1,maxAmount);
				
		switch(specialCubeInstantiated ? 0 : specialChance) 
		{
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
			if (counter!=0)
			{
				if(whichEnvironment == 0 || whichEnvironment == 2 || whichEnvironment == 3 || whichEnvironment == 4)
				{
					newIns = (GameObject)Instantiate(rock,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
				}
				else if(whichEnvironment == 1 || whichEnvironment == 5)
				{
					newIns = (GameObject)Instantiate(rockGraveyard,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
				}
				specialCubeInstantiated = true;
			}
			break;
		case 7:
		case 8:
		case 9:
			if (counter!=0)
			{
				if(whichEnvironment == 0)
				{
				newIns = (GameObject)Instantiate(brokenCube,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
				}
				else if(whichEnvironment == 1)
				{
				newIns = (GameObject)Instantiate(
				brokenCubeGraveyard,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
				}
				else if(whichEnvironment == 2)
				{
				newIns = (GameObject)Instantiate(brokenCubeArctic,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
				}				
				else if(whichEnvironment == 3)
				{
				newIns = (GameObject)Instantiate(brokenCubeUrban,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
				}
				else if(whichEnvironment == 4)
				{
				newIns = (GameObject)Instantiate(brokenCubeBeach,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
				}
				else if(whichEnvironment == 5)
				{
				newIns = (GameObject)Instantiate(brokenCubeForest,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
				}
				specialCubeInstantiated = true;
			}
			break;
		case 11:
			if (counter!=0)
			{
				newIns = (GameObject)Instantiate(cake,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
				specialCubeInstantiated = true;
				cakeCount = 0;
			}
			break;
		case 14:
			if (counter!=0)
			{
				newIns = (GameObject)Instantiate(coin,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
				specialCubeInstantiated = true;
			}
			break;
		case 15:
		case 16:
			if (counter!=0)
			{
				if(whichEnvironment == 0 || whichEnvironment == 2 || whichEnvironment == 3 || whichEnvironment == 4)
				{
					newIns = (GameObject)Instantiate(water,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
				}
				else if(whichEnvironment == 1 || whichEnvironment == 5)
				{
					newIns = (GameObject)Instantiate(waterGraveyard,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
				}
				specialCubeInstantiated = true;
			}
			break;
		case 17:
			if(counter>50)
			if (counter!=0)
			{
				newIns = (GameObject)Instantiate(lava,new Vector3(currentCubeTransform.position.x, currentCubeTransform.position.y, 0), Quaternion.identity);
				specialCubeInstantiated = true;
			}
			break;
		}
		
		if(specialCubeInstantiated==true)
		{	
			specialCubeInstantiated=false;
			newIns.transform.parent = currentRow;
			howManyIns++;

			currentCube.SetActive(false);

			destroyer.Add(newIns);
		}
		
		}
		}
		
		// Puts the row one below the lowest: after Start with howMany 20, counter is 21 and the
		// row goes to y -20, under the rows at 0 to -19.
		var rowY = ( (counter*-1)+1);

		currentRow.position = new Vector3(currentRow.position.x, rowY,   currentRow.position.z);

		counter++;
		rowCount++;
		// Wraps rowCount so currentRow cycles through myList.
		if(rowCount > howMany - 1)
		{
		rowCount=0;
		}
		if(skipTheCubes==true)
		{
		skipTheCubes = false;
		}
		
		// Skipped rows still get an entry, 99, keeping howManyToDestroy aligned with rows.
		if(howManyIns!=0)
		{
			howManyToDestroy.Add(howManyIns);
		}
		else
		{
			howManyToDestroy.Add(99);
		}
		
		currentRow = myList[rowCount];
		
		// The pooled stars, faller or blocker object is parented to the next row to recycle, at x
		// 0 and 10 below that row in z, so the z 10 set on that row's next recycle brings it to
		// the row's former depth.
		if(nextRowCease==true)
		{
		newIns.transform.parent = currentRow;
		newIns.transform.position = new Vector3(0,currentRow.position.y,currentRow.position.z-10);
		}
		
		// Counts recycles since the last stars, faller or blocker row.
		specialness++;
	}
	}
	}
	
	/// <summary>
	/// Hides each listed special row not at world z 0, without removing it from specialRowList or
	/// changing the pool counters.
	/// </summary>
	public virtual void specialRowEmptier () 
	{
	foreach (GameObject thingy in specialRowList) 
	{	
		if(thingy.transform.position.z!=0)
		{
			thingy.SetActive(false);
		}
	}
	
	}
	
	/// <summary>
	/// Coroutine that drops every row 50 units in local y over 0.8 seconds with ease-in, one row
	/// every 0.05 seconds, from the row before currentRow, the lowest, up to currentRow. rowCount
	/// is decremented howMany + 1 times, so it ends one lower than it started, wrapped.
	/// </summary>
	public virtual IEnumerator dropper() 
	{
		rowCount--;
		if(rowCount<0)
		{
		rowCount = howMany-1;
		}
		for(var i=0;i<howMany;i++)
		{
		var nowRow = myList[rowCount];
		// The target sets local x to 0 and reuses the row's world z as its local z.
		LeanTween.moveLocal(nowRow.gameObject,	new Vector3(0, nowRow.localPosition.y-50, nowRow.position.z),	0.8f	).setEase(LeanTweenType.easeInQuad);
		yield return new WaitForSeconds(0.05f);
		rowCount--;
		if(rowCount<0)
		{
		rowCount = howMany-1;
		}
		}
	}
		
}
