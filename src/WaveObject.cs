using UnityEngine;


/// <summary>
/// Serializable so a list of waves can be edited in the Unity inspector.
/// </summary>
[System.Serializable]
public class WaveObject
{
	public int						minLevel;
	public float					spawnDelay;
	public string					enemyName;
	public int						spawnDirection; // -1 = left, 1 = right, 0 = random
	/// <summary>
	/// A float is used, but the comment gives three discrete codes.
	/// </summary>
	public float					spawnHeight; // -1 = top, 1 = bottom, 0 = random
	public int						role; // 0 = ground, 1 = flying, 2 = parachute
}
