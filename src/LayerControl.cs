using System.Collections.Generic;

/// <summary>
/// Depth of each enemy type, set on its operational and destroyed objects. The camera looks along
/// +z, so a lower z is drawn in front: ground units before aircraft, a soldier before his
/// parachute, cargo before its carrier.
/// </summary>
public static class LayerControl
{
	public static Dictionary<EnemyType, float> enemyPosZ = new Dictionary<EnemyType, float>() {
		{EnemyType.Helicopter, 20f},
		{EnemyType.AssaultHelicopter, 20f},
		{EnemyType.Fighter, 18f},
		{EnemyType.Kamikaze, 18f},
		{EnemyType.Parachute, 12f},
		{EnemyType.Unused, 0f},
		{EnemyType.Infantry, 10f},
		{EnemyType.Tank, 8f},
		{EnemyType.MissileSmall, 16f},
		{EnemyType.FighterBomb, 16f},
		{EnemyType.Artillery, 8f},
		{EnemyType.Cargo, 19f}
	};
}
