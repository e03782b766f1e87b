/*
 * Plain serializable data classes that describe what to spawn over a distance range. A SpawnInfo
 * holds one obstacle sequence, one black rock sequence, one worm interval and an array of gold
 * cluster sequences, and each of these nests its own shape or cluster entries. Every class carries
 * [System.Serializable], which BinaryFormatter requires for each type in a saved object graph.
 */
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

	[System.Serializable]
	public class ObstacleSequence
	{
		/// <summary>
		/// Paired min and max fields recur throughout these classes; nothing here checks that a
		/// minimum stays at or below its maximum.
		/// </summary>
		public int 							minSpawns;
		public int 							maxSpawns;
		public float[] 						possibleLocations;
		public NormalObstacle[] 			NormalObstacles;
		public RotatingObstacle[] 			RotatingObstacles;
	}

	[System.Serializable]
	public class NormalObstacle
	{
		public float 	minWidth;
		public float 	maxWidth;

		public float 	minInterdistance;
		public float 	maxInterdistance;
		public string   name = "";
	}

	[System.Serializable]
	public class RotatingObstacle
	{
		public float 	rotationSpeed;
		public float 	minWidth;
		public float 	maxWidth;
		
		public float 	minInterdistance;
		public float 	maxInterdistance;
		public string   name = "";
	}

	[System.Serializable]
	public class BlackRockSequence
	{
		public int 				minSpawns;
		public int 				maxSpawns;
		public float[] 			possibleLocations;

		/// <summary>
		/// Each shape entry gives a point count and a distance range, while the whole sequence
		/// shares one interdistance range.
		/// </summary>
		public BlackRockShapes[] 				blackRockShapes;
		
		public float 			minInterdistance;
		public float 			maxInterdistance;
	}

	[System.Serializable]
	public class BlackRockShapes
	{
		public int 				numberOfPoints;
		public float 			minimumDistance;
		public float 			maximumDistance;
		public string      name = "";
	}
	[System.Serializable]
	public class WormCluster
	{
		public int 				numberOfWorms;
		public float			timeInterval;
		public string      name = "";
	}
	
	[System.Serializable]
	public class WormInterval
	{
		public bool                     active;
		public float                    speed;
		public WormSpawnPoint[] 		spawnPoints;
		public float 					minSpawnInterval;
		public float 					maxSpawnInterval;
		public WormCluster[] 			wormClusters;
	}

	[System.Serializable]
	public class GoldClusterSequence
	{
		public float[] 			possibleLocations;
		public string[] 		clusterShapes;
		public int 				numberOfClusters;
		public string      name = "";
    }

    [System.Serializable]
    public class SpawnInfo
    {
        /// <summary>
        /// Distance bounds of this entry. The editor saves and loads whole arrays of SpawnInfo with
        /// BinaryFormatter, so renaming or removing fields in any of these classes can stop older
        /// saved files from loading.
        /// </summary>
        public float minDistance;
        public float maxDistance;
		public ObstacleSequence obstacleSequence;
		public BlackRockSequence blackRockSequence;
		public WormInterval wormInterval;
		public GoldClusterSequence[] goldClusterSequences;
		public string      name = "";
    }
