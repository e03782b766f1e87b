/*
 * Builds named enemy waves as ordered lists of spawn entries and hands them out one entry at a
 * time through shared static fields. InitiateWave empties enemyWave, stores the wave name in
 * lastWaveMessage, then uses a switch on that name to append entries through setEnemy and set
 * waitAfterDone. A caller then walks enemyWave by index. checkNextEnemyLevel compares an entry's
 * minLevel with GlobalVars.level, and setNextEnemy copies that entry's fields into the static
 * minLevel, spawnDelay, enemyName, spawnDirection and spawnHeight fields, where they can be read.
 * All state is static and shared, so each InitiateWave call replaces the previous wave, and the
 * indexed methods need an index below enemyWave.Count for the wave built last.
 */
using System.Collections.Generic;

public static class EnemyWaves{
	
	/// <summary>
	/// Assigned the raw wave name on every InitiateWave call, before the switch runs. A name that
	/// matches no case is still stored here, even though the wave it names is left empty.
	/// </summary>
	public static string lastWaveMessage;
	/// <summary>
	/// Starts at 0. After that it holds the minLevel of whichever entry setNextEnemy copied last.
	/// setEnemy has a parameter with the same name that hides this field inside setEnemy, so
	/// building a wave never writes here.
	/// </summary>
	public static int minLevel = 0;
	/// <summary>
	/// Holds the delay of the entry last copied by setNextEnemy. Across the wave lists below,
	/// delays run from 0.1 up to 8, and most waves give their first entry 5.
	/// </summary>
	public static float spawnDelay;
	/// <summary>
	/// Holds the name of the entry last copied by setNextEnemy. Names are plain strings with no
	/// check here, so a misspelt name in a wave list is stored as written.
	/// </summary>
	public static string enemyName;
	/// <summary>
	/// Holds the direction of the entry last copied by setNextEnemy. Every entry in the wave lists
	/// uses either -1 or 1. Each artillery entry uses 1, and air entries use -1 unless a wave marks
	/// some with 1.
	/// </summary>
	public static int spawnDirection;
	/// <summary>
	/// The height passed for every artillery entry. setEnemy takes spawnHeight as a float, so the
	/// current value of grnd is copied into each entry when InitiateWave runs. Changing grnd later
	/// only affects waves built after the change.
	/// </summary>
	public static float grnd = 90;
	/// <summary>
	/// Holds the height of the entry last copied by setNextEnemy. Air entries in the lists use
	/// values from 250 to 700, and ground entries use grnd.
	/// </summary>
	public static float spawnHeight;
	/// <summary>
	/// Only InitiateWave writes this, and each case sets it after its entries to 15, 20, 30 or 60.
	/// An unmatched wave name leaves the previous value in place, and before the first call it
	/// holds the float default of 0.
	/// </summary>
	public static float waitAfterDone;
	/// <summary>
	/// The one shared wave list. InitiateWave clears and refills it, and setEnemy appends to its
	/// end, so the index order is the order of the setEnemy calls in each case. checkNextEnemyLevel
	/// and setNextEnemy read it by index.
	/// </summary>
	public static List<WaveObject> enemyWave = new List<WaveObject>();                                            
	
	/// <summary>
	/// Replaces the current wave with the one named by waveName. The name must match a case label
	/// exactly, including capitals and spaces. The method returns nothing: results are left in
	/// enemyWave, waitAfterDone and lastWaveMessage for the indexed methods and other readers.
	/// </summary>
	public static void InitiateWave(string waveName){
		// Clearing comes first because setEnemy only appends. Without this line, entries from the
		// previous wave would stay at the front of the list and be handed out again before the new
		// ones.
		EnemyWaves.enemyWave.Clear();
		EnemyWaves.lastWaveMessage = waveName;
		// A C# switch on a string matches by exact ordinal comparison. There is no default branch,
		// so an unknown name leaves enemyWave empty after the Clear above and leaves waitAfterDone
		// from the previous call. Any index then given to the indexed methods throws
		// ArgumentOutOfRangeException.
		switch(waveName){
		// Thirteen kamikaze entries, all at minLevel 0 and direction -1, with heights between 250
		// and 630. The first has delay 5 and the other twelve have 1.5, so the delays add up to 23
		// (5 + 12 × 1.5).
		case "Kamikaze Rush":
			setEnemy(0, 5f, "Basic Kamikaze", -1, 250);
			setEnemy(0, 1.5f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 1.5f, "Weak Kamikaze", -1, 420);
			setEnemy(0, 1.5f, "Grey Weak Kamikaze", -1, 250);
			setEnemy(0, 1.5f, "Grey Weak Kamikaze", -1, 250);
			setEnemy(0, 1.5f, "Basic Kamikaze", -1, 250);
			setEnemy(0, 1.5f, "Weak Kamikaze", -1, 250);
			setEnemy(0, 1.5f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 1.5f, "Grey Weak Kamikaze", -1, 300);
			setEnemy(0, 1.5f, "Grey Weak Kamikaze", -1, 630);
			setEnemy(0, 1.5f, "Weak Kamikaze", -1, 520);
			setEnemy(0, 1.5f, "Basic Kamikaze", -1, 250);
			setEnemy(0, 1.5f, "Weak Kamikaze", -1, 500);
			waitAfterDone = 20;
			break;
		// Twenty-one kamikaze entries. After the opening 5 and 1.8, the delays alternate 0.5 and
		// 2, giving ten of 0.5 and nine of 2. Worked sum: 5 + 1.8 + 18 + 5 = 29.8. Heights range
		// from 250 to 630.
		case "Kamikaze Swarm":
			setEnemy(0, 5f, "Basic Kamikaze", -1, 250);
			setEnemy(0, 1.8f, "Grey Weak Kamikaze", -1, 350);
			setEnemy(0, 0.5f, "Weak Kamikaze", -1, 500);
			setEnemy(0, 2f, "Grey Weak Kamikaze", -1, 460);
			setEnemy(0, 0.5f, "Weak Kamikaze", -1, 420);
			setEnemy(0, 2f, "Grey Weak Kamikaze", -1, 330);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 250);
			setEnemy(0, 2f, "Weak Kamikaze", -1, 600);
			setEnemy(0, 0.5f, "Weak Kamikaze", -1, 250);
			setEnemy(0, 2f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.5f, "Basic Kamikaze", -1, 250);
			setEnemy(0, 2f, "Weak Kamikaze", -1, 400);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 250);
			setEnemy(0, 2f, "Weak Kamikaze", -1, 300);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 2f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 0.5f, "Weak Kamikaze", -1, 300);
			setEnemy(0, 2f, "Weak Kamikaze", -1, 500);
			setEnemy(0, 0.5f, "Weak Kamikaze", -1, 630);
			setEnemy(0, 2f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 0.5f, "Weak Kamikaze", -1, 520);
			waitAfterDone = 20;
			break;
		// Twenty-six kamikaze entries. After the opening delay of 5, the delays repeat the block
		// 1, 1, 2, 0.5 six times and end with a 2, so the total is 5 + 6 × 4.5 + 2 = 34. This list
		// is entry for entry the same as Kamikaze Escadrille below, so a change here is not
		// carried over there.
		case "Kamikaze Legion":
			setEnemy(0, 5f, "Basic Kamikaze", -1, 350);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 600);
			setEnemy(0, 1f, "Weak Kamikaze", -1, 400);
			setEnemy(0, 2f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 350);
			setEnemy(0, 1f, "Weak Kamikaze", -1, 600);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 2f, "Basic Kamikaze", -1, 450);
			setEnemy(0, 0.5f, "Weak Kamikaze", -1, 400);
			setEnemy(0, 1f, "Weak Kamikaze", -1, 500);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 350);
			setEnemy(0, 2f, "Grey Weak Kamikaze", -1, 600);
			setEnemy(0, 0.5f, "Weak Kamikaze", -1, 400);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 1f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 2f, "Basic Kamikaze", -1, 600);
			setEnemy(0, 0.5f, "Weak Kamikaze", -1, 500);
			setEnemy(0, 1f, "Weak Kamikaze", -1, 450);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 2f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.5f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 1f, "Weak Kamikaze", -1, 600);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 2f, "Basic Kamikaze", -1, 450);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 2f, "Basic Kamikaze", -1, 400);
			waitAfterDone = 20;
			break;
		// Holds the same twenty-six entries, in the same order, as Kamikaze Legion, with the same
		// waitAfterDone of 20. The two cases are separate copies, so changing one does not change
		// the other.
		case "Kamikaze Escadrille":
			setEnemy(0, 5f, "Basic Kamikaze", -1, 350);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 600);
			setEnemy(0, 1f, "Weak Kamikaze", -1, 400);
			setEnemy(0, 2f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 350);
			setEnemy(0, 1f, "Weak Kamikaze", -1, 600);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 2f, "Basic Kamikaze", -1, 450);
			setEnemy(0, 0.5f, "Weak Kamikaze", -1, 400);
			setEnemy(0, 1f, "Weak Kamikaze", -1, 500);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 350);
			setEnemy(0, 2f, "Grey Weak Kamikaze", -1, 600);
			setEnemy(0, 0.5f, "Weak Kamikaze", -1, 400);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 1f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 2f, "Basic Kamikaze", -1, 600);
			setEnemy(0, 0.5f, "Weak Kamikaze", -1, 500);
			setEnemy(0, 1f, "Weak Kamikaze", -1, 450);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 2f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.5f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 1f, "Weak Kamikaze", -1, 600);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 2f, "Basic Kamikaze", -1, 450);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 2f, "Basic Kamikaze", -1, 400);
			waitAfterDone = 20;
			break;
		// Forty-four kamikaze entries at heights 250, 350, 450, 550 and 650 only. Delays are 0.6
		// except the opening 5 and seven entries of 2.5 that split the wave into bursts. Worked
		// sum: 5 + 7 × 2.5 + 36 × 0.6 = 44.1.
		case "Kamikaze Armada":
			setEnemy(0, 5f, "Basic Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 650);
			setEnemy(0, 2.5f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 250);
			setEnemy(0, 2.5f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 2.5f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 2.5f, "Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 2.5f, "Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 450);
			setEnemy(0, 2.5f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 350);
			setEnemy(0, 2.5f, "Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 550);
			waitAfterDone = 20;
			break;
		// Fifty-three kamikaze entries with no longer pauses. After the opening 5, every delay is
		// 0.6, so the delays add up to 5 + 52 × 0.6 = 36.2. Heights use the same five values, 250
		// to 650 in steps of 100, as Kamikaze Armada.
		case "Kamikaze Insanity":
			setEnemy(0, 5f, "Basic Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 550);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 350);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 250);
			setEnemy(0, 0.6f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.6f, "Weak Kamikaze", -1, 550);
			waitAfterDone = 20;
			break;
		// A single-entry wave: one transport helicopter at height 600 and direction -1, after a
		// delay of 5. The Lettuce, Melon and Tomato cases that follow are built the same way, with
		// one to three entries each.
		case "Lettuce Z-67 Spawner":
			setEnemy(0, 5f, "Veteran Transport Helicopter", -1, 600);
			waitAfterDone = 20;
			break;
		// A single artillery entry. Like every artillery entry in this switch, it uses direction 1
		// and the ground height grnd instead of a fixed number.
		case "Melon R4X Hopper":
			setEnemy(0, 5f, "Veteran Artillery", 1, EnemyWaves.grnd);
			waitAfterDone = 20;
			break;
		// A single helicopter entry at height 400. It is followed by a waitAfterDone of 30 rather
		// than the 20 used by the single-entry Lettuce and Melon cases.
		case "Tomato R-3 Rager":
			setEnemy(0, 5f, "Helicopter Veteran 1", -1, 400);
			waitAfterDone = 30;
			break;
		// Same shape as Melon R4X Hopper, one artillery entry at direction 1 and height grnd, but
		// with a different enemy name.
		case "Melon R5X Hopper":
			setEnemy(0, 5f, "Veteran Artillery 2", 1, EnemyWaves.grnd);
			waitAfterDone = 20;
			break;
		// Same shape as Tomato R-3 Rager, one helicopter at height 400 with waitAfterDone 30, but
		// with a different enemy name.
		case "Tomato R-4 Rager":
			setEnemy(0, 5f, "Helicopter Veteran 2", -1, 400);
			waitAfterDone = 30;
			break;
		// Two entries: artillery at the ground height, then a transport helicopter at 600 with
		// delay 1. This and the next three combined cases set waitAfterDone to 60, the largest
		// value used in the switch.
		case "Lettuce and Melon Salad":
			setEnemy(0, 5f, "Veteran Artillery 3", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Veteran Transport Helicopter 2", -1, 600);
			waitAfterDone = 60;
			break;
		// Two air entries, a helicopter at 400 and a transport helicopter at 600, separated by a
		// delay of 1. waitAfterDone is 60.
		case "Lettuce and Tomato Sandwich":
			setEnemy(0, 5f, "Helicopter Veteran 3", -1, 400);
			setEnemy(0, 1f, "Veteran Transport Helicopter 3", -1, 600);
			waitAfterDone = 60;
			break;
		// Artillery at the ground height, followed after a delay of 1 by a helicopter at 400.
		// waitAfterDone is 60.
		case "Melon and Tomato Juice":
			setEnemy(0, 5f, "Veteran Artillery 4", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Helicopter Veteran 4", -1, 400);
			waitAfterDone = 60;
			break;
		// Three entries, one of each kind used by the single-entry cases above: artillery at grnd,
		// a helicopter at 400 and a transport helicopter at 600. The delays are 5, 1 and 1, adding
		// up to 7, and waitAfterDone is 60.
		case "The Ultimate Force":
			setEnemy(0, 5f, "Veteran Artillery 5", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Helicopter Veteran 5", -1, 400);
			setEnemy(0, 1f, "Veteran Transport Helicopter 4", -1, 600);
			waitAfterDone = 60;
			break;
		// Thirteen fighter entries in short bursts. Pairs at delay 0.2 follow pauses of 3, and the
		// wave ends with three entries at delay 1. Worked sum of delays: 5 + 0.4 + 6 + 0.4 + 6 +
		// 0.2 + 3 = 21. Heights lie between 400 and 600.
		case "Air Strike":
			setEnemy(0, 5f, "Actionless Fighter", -1, 500);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 400);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 600);
			setEnemy(0, 3f, "Grey Fighter", -1, 450);
			setEnemy(0, 3f, "Actionless Fighter", -1, 550);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 450);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 600);
			setEnemy(0, 3f, "Basic Fighter", -1, 450);
			setEnemy(0, 3f, "Actionless Fighter", -1, 530);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 430);
			setEnemy(0, 1f, "Basic Fighter", -1, 600);
			setEnemy(0, 1f, "Grey Fighter", -1, 550);
			setEnemy(0, 1f, "Basic Fighter", -1, 500);
			waitAfterDone = 20;
			break;
		// Fourteen entries laid out like Air Strike, with a Giant Assault Helicopter inserted at
		// delay 0.3 after the opening trio. This is the first air wave whose waitAfterDone is 15
		// instead of 20.
		case "Air Bombardment":
			setEnemy(0, 5f, "Actionless Fighter", -1, 500);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 400);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.3f, "Giant Assault Helicopter", -1, 500);
			setEnemy(0, 3f, "Basic Fighter", -1, 450);
			setEnemy(0, 3f, "Actionless Fighter", -1, 550);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 450);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 600);
			setEnemy(0, 3f, "Grey Fighter", -1, 450);
			setEnemy(0, 3f, "Actionless Fighter", -1, 530);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 430);
			setEnemy(0, 1f, "Grey Fighter", -1, 600);
			setEnemy(0, 1f, "Basic Fighter", -1, 550);
			setEnemy(0, 1f, "Grey Fighter", -1, 500);
			waitAfterDone = 15;
			break;
		// Sixteen entries. They open with three Giant Assault Helicopter entries at 650, 550 and
		// 450, spaced by 0.2, followed by fighter bursts with shorter gaps of 2 and 0.5. The list
		// is entry for entry the same as Air Calamity, and both set waitAfterDone 15.
		case "Air Destruction":
			setEnemy(0, 5f, "Grey Giant Assault Helicopter", -1, 650);
			setEnemy(0, 0.2f, "Giant Assault Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Grey Giant Assault Helicopter", -1, 450);
			setEnemy(0, 3f, "Actionless Fighter", -1, 500);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 400);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 600);
			setEnemy(0, 2f, "Grey Fighter", -1, 450);
			setEnemy(0, 2f, "Actionless Fighter", -1, 550);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 450);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 600);
			setEnemy(0, 2f, "Basic Fighter", -1, 450);
			setEnemy(0, 2f, "Actionless Fighter", -1, 530);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 430);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 500);
			waitAfterDone = 15;
			break;
		// Holds the same sixteen entries, in the same order, as Air Destruction. These are
		// separate copies, so an edit to one wave must be repeated in the other to keep them
		// alike.
		case "Air Calamity":
			setEnemy(0, 5f, "Grey Giant Assault Helicopter", -1, 650);
			setEnemy(0, 0.2f, "Giant Assault Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Grey Giant Assault Helicopter", -1, 450);
			setEnemy(0, 3f, "Actionless Fighter", -1, 500);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 400);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 600);
			setEnemy(0, 2f, "Grey Fighter", -1, 450);
			setEnemy(0, 2f, "Actionless Fighter", -1, 550);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 450);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 600);
			setEnemy(0, 2f, "Basic Fighter", -1, 450);
			setEnemy(0, 2f, "Actionless Fighter", -1, 530);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 430);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 500);
			waitAfterDone = 15;
			break;
		// Thirty-five entries mixing Giant Assault Helicopters, fighters and transport
		// helicopters. The only direction-1 entries are five Basic Transport Helicopter entries,
		// each at height 500 with delay 2, placed right after transport entries that use -1.
		case "Air Catastrophe":
			setEnemy(0, 5f, "Giant Assault Helicopter", -1, 650);
			setEnemy(0, 0.2f, "Grey Giant Assault Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Giant Assault Helicopter", -1, 450);
			setEnemy(0, 3f, "Grey Fighter", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 600);
			setEnemy(0, 2f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Grey Transport Helicopter", -1, 500);
			// The first of the direction-1 transport entries in this wave. The same entry (height
			// 500, delay 2) appears again at four later points in this case.
			setEnemy(0, 2f, "Basic Transport Helicopter", 1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 400);
			setEnemy(0, 3f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 400);
			setEnemy(0, 2f, "Giant Assault Helicopter", -1, 550);
			setEnemy(0, 4f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Grey Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Basic Transport Helicopter", 1, 500);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 550);
			setEnemy(0, 4f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 400);
			setEnemy(0, 2f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Basic Transport Helicopter", 1, 500);
			setEnemy(0, 4f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.3f, "Basic Fighter", -1, 500);
			setEnemy(0, 2f, "Grey Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Basic Transport Helicopter", 1, 500);
			setEnemy(0, 0.3f, "Grey Fighter", -1, 400);
			setEnemy(0, 4f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 550);
			setEnemy(0, 2f, "Basic Transport Helicopter", 1, 500);
			setEnemy(0, 4f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.3f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.3f, "Grey Fighter", -1, 400);
			waitAfterDone = 15;
			break;
		// Fifty-four entries, all at direction -1. The Grey Attack Helicopter entries, six in all,
		// sit at height 450 with delay 0.2. Most groups begin after a pause of 2 or 3 and then
		// place three or four entries 0.2 to 0.3 apart.
		case "Air Insanity":
			setEnemy(0, 5f, "Grey Giant Assault Helicopter", -1, 650);
			setEnemy(0, 0.2f, "Giant Assault Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Giant Assault Helicopter", -1, 450);
			setEnemy(0, 2f, "Grey Fighter", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 400);
			setEnemy(0, 0.2f, "Grey Attack Helicopter", -1, 450);
			setEnemy(0, 2f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 400);
			setEnemy(0, 1f, "Grey Giant Assault Helicopter", -1, 550);
			setEnemy(0, 3f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Grey Attack Helicopter", -1, 450);
			setEnemy(0, 3f, "Grey Fighter", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 400);
			setEnemy(0, 0.2f, "Giant Assault Helicopter", -1, 450);
			setEnemy(0, 3f, "Grey Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 550);
			setEnemy(0, 3f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.3f, "Grey Fighter", -1, 500);
			setEnemy(0, 0.2f, "Grey Attack Helicopter", -1, 450);
			setEnemy(0, 0.3f, "Grey Fighter", -1, 400);
			setEnemy(0, 3f, "Grey Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Giant Assault Helicopter", -1, 450);
			setEnemy(0, 3f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.3f, "Grey Fighter", -1, 500);
			setEnemy(0, 0.3f, "Grey Fighter", -1, 400);
			setEnemy(0, 0.2f, "Grey Attack Helicopter", -1, 450);
			setEnemy(0, 3f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Giant Assault Helicopter", -1, 450);
			setEnemy(0, 3f, "Grey Fighter", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 400);
			setEnemy(0, 0.2f, "Grey Attack Helicopter", -1, 450);
			setEnemy(0, 3f, "Grey Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Giant Assault Helicopter", -1, 450);
			setEnemy(0, 3f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.3f, "Grey Fighter", -1, 500);
			setEnemy(0, 0.3f, "Basic Fighter", -1, 400);
			setEnemy(0, 0.2f, "Grey Attack Helicopter", -1, 450);
			setEnemy(0, 3f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Giant Assault Helicopter", -1, 450);
			waitAfterDone = 15;
			break;
		// Seven entries that mix transports, kamikazes and three artillery entries. The first
		// artillery follows the opening transport after only 0.1. Worked sum of delays: 5 + 0.1 +
		// 1 + 4 + 5 + 1 + 4 = 20.1.
		case "Artillery Drive By":
			setEnemy(0, 5f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 0.1f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 4f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 5f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 4f, "Basic Artillery", 1, EnemyWaves.grnd);
			waitAfterDone = 20;
			break;
		// Eleven entries. Five of them are artillery at direction 1 and grnd, including one Giant
		// Firecracker Artillery. Transport helicopters are at 600 and kamikazes between 450 and
		// 650. waitAfterDone is 15.
		case "Artillery Corps":
			setEnemy(0, 5f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.1f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 2f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 4f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 5f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 4f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 5f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 4f, "Grey Artillery", 1, EnemyWaves.grnd);
			waitAfterDone = 15;
			break;
		// Twelve entries. This case adds a Grey Giant Artillery that comes after a delay of 5.
		// Seven of the entries are ground units at grnd, and the rest are air units at 550 to 650.
		case "Artillery Army":
			setEnemy(0, 5f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Weak Kamikaze", -1, 650);
			setEnemy(0, 0.1f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 2f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 4f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 5f, "Grey Giant Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 4f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 4f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 4f, "Grey Artillery", 1, EnemyWaves.grnd);
			waitAfterDone = 15;
			break;
		// Thirteen entries in the same style as Artillery Army. The kamikazes here are all Grey
		// Weak Kamikaze, at heights 450 to 650.
		case "Artillery Platoon":
			setEnemy(0, 5f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.1f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 2f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 4f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 5f, "Grey Giant Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 4f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 4f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 4f, "Grey Artillery", 1, EnemyWaves.grnd);
			waitAfterDone = 15;
			break;
		// Twenty-four entries. Most of them are artillery at grnd, using delays of 0.1 to 2, with
		// transports at 600 and kamikazes between 450 and 650 in between.
		case "Artillery Battalion":
			setEnemy(0, 5f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.1f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 2f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 1f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 2f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.5f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.1f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 2f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 1f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Grey Artillery", 1, EnemyWaves.grnd);
			waitAfterDone = 15;
			break;
		// Sixty-two entries with delays mostly 0.5. Each Basic Kamikaze is placed at 575, each
		// Giant Kamikaze at 650, and each transport helicopter at 600. All ground entries use
		// direction 1 and grnd.
		case "Artillery Insanity":
			setEnemy(0, 5f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.5f, "Basic Kamikaze", -1, 575);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.5f, "Giant Kamikaze", -1, 650);
			setEnemy(0, 0.1f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Basic Kamikaze", -1, 575);
			setEnemy(0, 0.5f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 2f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.5f, "Giant Kamikaze", -1, 650);
			setEnemy(0, 1f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Basic Kamikaze", -1, 575);
			setEnemy(0, 0.5f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.5f, "Giant Kamikaze", -1, 650);
			setEnemy(0, 2f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Basic Kamikaze", -1, 575);
			setEnemy(0, 0.5f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Basic Kamikaze", -1, 575);
			setEnemy(0, 0.5f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 2f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.5f, "Giant Kamikaze", -1, 650);
			setEnemy(0, 0.1f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Basic Kamikaze", -1, 575);
			setEnemy(0, 0.5f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 1f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.5f, "Giant Kamikaze", -1, 650);
			setEnemy(0, 2f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 1f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 650);
			setEnemy(0, 0.5f, "Giant Kamikaze", -1, 650);
			setEnemy(0, 0.5f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.5f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Giant Kamikaze", -1, 650);
			setEnemy(0, 0.5f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Giant Kamikaze", -1, 650);
			setEnemy(0, 0.5f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.5f, "Giant Kamikaze", -1, 650);
			setEnemy(0, 0.5f, "Basic Artillery", 1, EnemyWaves.grnd);
			waitAfterDone = 15;
			break;
		// Twelve Basic Transport Helicopters in three groups of four. The directions are -1, then
		// 1, then -1, and heights alternate between 400 and 500 within each group. Delays are 5 or
		// 2 for group leaders and 1 for the rest, adding up to 18.
		case "Band of Brothers":
			setEnemy(0, 5f, "Basic Transport Helicopter", -1, 400);
			setEnemy(0, 1f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 1f, "Basic Transport Helicopter", -1, 400);
			setEnemy(0, 1f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Basic Transport Helicopter", 1, 400);
			setEnemy(0, 1f, "Basic Transport Helicopter", 1, 500);
			setEnemy(0, 1f, "Basic Transport Helicopter", 1, 400);
			setEnemy(0, 1f, "Basic Transport Helicopter", 1, 500);
			setEnemy(0, 2f, "Basic Transport Helicopter", -1, 400);
			setEnemy(0, 1f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 1f, "Basic Transport Helicopter", -1, 400);
			setEnemy(0, 1f, "Basic Transport Helicopter", -1, 500);
			waitAfterDone = 20;
			break;
		// Sixteen entries. Until the firecracker artillery, helicopters at delay 0.6 use -1, and
		// the ones at 0.2 or 0.1 use 1. After the pause of 3 that pairing is reversed: the 0.6
		// entries use 1 and the 0.2 entry uses -1.
		case "Bandit Brothers":
			setEnemy(0, 5f, "Basic Transport Helicopter", -1, 400);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", -1, 450);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", 1, 350);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.1f, "Basic Transport Helicopter", 1, 400);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", 1, 450);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", 1, 500);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", -1, 650);
			setEnemy(0, 2f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 3f, "Basic Transport Helicopter", -1, 400);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", 1, 450);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 350);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", 1, 500);
			waitAfterDone = 20;
			break;
		// Thirty-four entries that switch direction in runs: -1, then 1, then -1, then 1, then -1.
		// Two Basic Artillery entries at grnd sit between runs. The two Basic Attack Helicopter
		// entries both use -1 at 600 with delay 0.2.
		case "Wright Brothers":
			setEnemy(0, 5f, "Basic Transport Helicopter", -1, 400);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", -1, 450);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 350);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.1f, "Basic Transport Helicopter", 1, 400);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", 1, 550);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", 1, 450);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", 1, 600);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", 1, 500);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", 1, 650);
			setEnemy(0, 2f, "Giant Firecracker Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 3f, "Basic Transport Helicopter", -1, 400);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", -1, 450);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 350);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Basic Attack Helicopter", -1, 600);
			setEnemy(0, 0.1f, "Basic Transport Helicopter", -1, 400);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 450);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", 1, 500);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", 1, 650);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", 1, 550);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", 1, 600);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", 1, 500);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", 1, 550);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", 1, 450);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", 1, 500);
			setEnemy(0, 0.2f, "Basic Attack Helicopter", -1, 600);
			setEnemy(0, 0.1f, "Basic Transport Helicopter", -1, 400);
			setEnemy(0, 0.6f, "Basic Transport Helicopter", -1, 450);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 350);
			setEnemy(0, 0.1f, "Basic Transport Helicopter", -1, 400);
			waitAfterDone = 20;
			break;
		// The only wave here with minLevel other than 0. Its 78 entries come in 26 triples whose
		// minLevels are 0, 11 and 21. Through checkNextEnemyLevel, a GlobalVars.level of 5 passes
		// only the 26 level-0 entries, level 15 passes 52, and level 21 or above passes all 78.
		case "Roger Ram Jet":
			setEnemy(0, 2f, "Basic Fighter", -1, 600);
			setEnemy(11, 0.4f, "Basic Fighter", -1, 600);
			setEnemy(21, 0.4f, "Basic Fighter", -1, 600);
			// In each triple with delays 0.2, 0.1, 0.1, the three entries get heights 450, 500 and
			// 550. Seven such triples use direction 1, and the others use -1. Triples with delays
			// 0.5, 0.4, 0.4 keep one height for all three entries.
			setEnemy(0, 0.2f, "Basic Fighter", 1, 450);
			setEnemy(11, 0.1f, "Basic Fighter", 1, 500);
			setEnemy(21, 0.1f, "Basic Fighter", 1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 500);
			setEnemy(11, 0.4f, "Basic Fighter", -1, 500);
			setEnemy(21, 0.4f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 450);
			setEnemy(11, 0.1f, "Basic Fighter", -1, 500);
			setEnemy(21, 0.1f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 400);
			setEnemy(11, 0.4f, "Basic Fighter", -1, 400);
			setEnemy(21, 0.4f, "Basic Fighter", -1, 400);
			setEnemy(0, 0.2f, "Basic Fighter", 1, 450);
			setEnemy(11, 0.1f, "Basic Fighter", 1, 500);
			setEnemy(21, 0.1f, "Basic Fighter", 1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 500);
			setEnemy(11, 0.4f, "Basic Fighter", -1, 500);
			setEnemy(21, 0.4f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 450);
			setEnemy(11, 0.1f, "Basic Fighter", -1, 500);
			setEnemy(21, 0.1f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 600);
			setEnemy(11, 0.4f, "Basic Fighter", -1, 600);
			setEnemy(21, 0.4f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.2f, "Basic Fighter", 1, 450);
			setEnemy(11, 0.1f, "Basic Fighter", 1, 500);
			setEnemy(21, 0.1f, "Basic Fighter", 1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 500);
			setEnemy(11, 0.4f, "Basic Fighter", -1, 500);
			setEnemy(21, 0.4f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 450);
			setEnemy(11, 0.1f, "Basic Fighter", -1, 500);
			setEnemy(21, 0.1f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 400);
			setEnemy(11, 0.4f, "Basic Fighter", -1, 400);
			setEnemy(21, 0.4f, "Basic Fighter", -1, 400);
			setEnemy(0, 0.2f, "Basic Fighter", 1, 450);
			setEnemy(11, 0.1f, "Basic Fighter", 1, 500);
			setEnemy(21, 0.1f, "Basic Fighter", 1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 500);
			setEnemy(11, 0.4f, "Basic Fighter", -1, 500);
			setEnemy(21, 0.4f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 450);
			setEnemy(11, 0.1f, "Basic Fighter", -1, 500);
			setEnemy(21, 0.1f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 600);
			setEnemy(11, 0.4f, "Basic Fighter", -1, 600);
			setEnemy(21, 0.4f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.2f, "Basic Fighter", 1, 450);
			setEnemy(11, 0.1f, "Basic Fighter", 1, 500);
			setEnemy(21, 0.1f, "Basic Fighter", 1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 500);
			setEnemy(11, 0.4f, "Basic Fighter", -1, 500);
			setEnemy(21, 0.4f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 450);
			setEnemy(11, 0.1f, "Basic Fighter", -1, 500);
			setEnemy(21, 0.1f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 600);
			setEnemy(11, 0.4f, "Basic Fighter", -1, 600);
			setEnemy(21, 0.4f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.2f, "Basic Fighter", 1, 450);
			setEnemy(11, 0.1f, "Basic Fighter", 1, 500);
			setEnemy(21, 0.1f, "Basic Fighter", 1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 500);
			setEnemy(11, 0.4f, "Basic Fighter", -1, 500);
			setEnemy(21, 0.4f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 450);
			setEnemy(11, 0.1f, "Basic Fighter", -1, 500);
			setEnemy(21, 0.1f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 400);
			setEnemy(11, 0.4f, "Basic Fighter", -1, 400);
			setEnemy(21, 0.4f, "Basic Fighter", -1, 400);
			setEnemy(0, 0.2f, "Basic Fighter", 1, 450);
			setEnemy(11, 0.1f, "Basic Fighter", 1, 500);
			setEnemy(21, 0.1f, "Basic Fighter", 1, 550);
			waitAfterDone = 20;
			break;
		// Nineteen fighter entries one delay step apart. Heights fall by 20 from 660 to 500 and
		// climb back to 660, then end with 700 and a 500 only 0.1 later. Worked sum: 5 + 17 × 1 +
		// 0.1 = 22.1.
		case "Snake Formation":
			setEnemy(0, 5f, "Basic Fighter", -1, 660);
			setEnemy(0, 1f, "Grey Fighter", -1, 640);
			setEnemy(0, 1f, "Basic Fighter", -1, 620);
			setEnemy(0, 1f, "Grey Fighter", -1, 600);
			setEnemy(0, 1f, "Basic Fighter", -1, 580);
			setEnemy(0, 1f, "Grey Fighter", -1, 560);
			setEnemy(0, 1f, "Grey Fighter", -1, 540);
			setEnemy(0, 1f, "Basic Fighter", -1, 520);
			setEnemy(0, 1f, "Basic Fighter", -1, 500);
			setEnemy(0, 1f, "Grey Fighter", -1, 520);
			setEnemy(0, 1f, "Basic Fighter", -1, 540);
			setEnemy(0, 1f, "Grey Fighter", -1, 560);
			setEnemy(0, 1f, "Grey Fighter", -1, 580);
			setEnemy(0, 1f, "Basic Fighter", -1, 600);
			setEnemy(0, 1f, "Basic Fighter", -1, 620);
			setEnemy(0, 1f, "Grey Fighter", -1, 640);
			setEnemy(0, 1f, "Basic Fighter", -1, 660);
			setEnemy(0, 1f, "Grey Fighter", -1, 700);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 500);
			waitAfterDone = 20;
			break;
		// Thirty-six fighters with delay 0.5 after the opening 5. Heights fall by 10 from 660 to
		// 500, rise by 10 to 670, then end with 700 and 500. The delays add up to 5 + 35 × 0.5 =
		// 22.5.
		case "Adder Formation":
			setEnemy(0, 5f, "Basic Fighter", -1, 660);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 650);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 640);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 630);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 620);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 610);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 590);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 570);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 560);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 540);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 530);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 520);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 510);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 500);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 510);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 520);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 530);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 540);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 560);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 570);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 590);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 610);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 620);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 630);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 640);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 650);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 660);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 670);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 700);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 500);
			waitAfterDone = 20;
			break;
		// Forty-four entries, mostly in pairs: an entry at delay 0.5 followed by one at 0.1,
		// usually 50 lower. Each of the two height tracks descends and then rises again. There is
		// one Grey Infantry Transport Helicopter at 600. The list matches Mamba Formation entry
		// for entry.
		case "Viper Formation":
			setEnemy(0, 5f, "Basic Fighter", -1, 660);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 610);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 650);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 640);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 590);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 630);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 620);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 570);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 610);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 560);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 590);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 540);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 530);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 570);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 520);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 560);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 510);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 560);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 510);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 520);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 530);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 590);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 540);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.5f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 610);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 560);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 620);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 570);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 630);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 580);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 650);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 450);
			waitAfterDone = 20;
			break;
		// Holds the same forty-four entries, in the same order, as Viper Formation. This is a
		// separate copy, so edits made there are not carried over here.
		case "Mamba Formation":
			setEnemy(0, 5f, "Basic Fighter", -1, 660);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 610);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 650);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 640);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 590);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 630);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 620);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 570);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 610);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 560);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 590);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 540);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 530);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 570);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 520);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 560);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 510);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 560);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 510);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 520);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 530);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 590);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 540);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.5f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 610);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 560);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 620);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 570);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 630);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 580);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 650);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 450);
			waitAfterDone = 20;
			break;
		// Seventy-five entries in the paired 0.5 and 0.1 style of Viper Formation, opening with a
		// Grey Fighter. Seven infantry transport entries, plain or Grey, are placed in the stream,
		// each at height 600 with delay 0.5.
		case "Cobra Formation":
			setEnemy(0, 5f, "Grey Fighter", -1, 660);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 610);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 650);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 640);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 590);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 630);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 620);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 610);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 560);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.5f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 590);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 540);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 580);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 530);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 520);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 560);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 510);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 500);
			setEnemy(0, 0.5f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 560);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 510);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 520);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 530);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 590);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 540);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 610);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 560);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 620);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 630);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 650);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 450);
			setEnemy(0, 0.5f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 590);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 540);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 580);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 530);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 520);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 560);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 510);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 500);
			setEnemy(0, 0.5f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 560);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 510);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 520);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 530);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 590);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 540);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 610);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 560);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 620);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 630);
			waitAfterDone = 20;
			break;
		// One hundred fifteen entries in the paired fighter style, adding Grey Giant Fighter and
		// Giant Fighter entries. Every Tank Transport and infantry transport entry, plain or Grey,
		// is at height 600. The one Giant Transport Helicopter is at 500.
		case "Insanity Formation":
			setEnemy(0, 5f, "Grey Giant Fighter", -1, 660);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 610);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 650);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 640);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 590);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 630);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 580);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 620);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 610);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 560);
			setEnemy(0, 0.5f, "Grey Giant Fighter", -1, 600);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.5f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 590);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 540);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 530);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 520);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 560);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 510);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Giant Fighter", -1, 560);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 510);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 520);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 580);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 530);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 590);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 540);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.5f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 610);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 560);
			setEnemy(0, 0.5f, "Giant Fighter", -1, 620);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 630);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 650);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 450);
			setEnemy(0, 0.5f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 0.5f, "Giant Fighter", -1, 560);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 510);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 520);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 530);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 590);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 540);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 610);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 560);
			setEnemy(0, 0.5f, "Grey Giant Fighter", -1, 620);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 630);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 650);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 450);
			setEnemy(0, 0.5f, "Grey Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Giant Fighter", -1, 560);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 510);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 520);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 530);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 590);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 540);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 610);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 560);
			setEnemy(0, 0.5f, "Grey Giant Fighter", -1, 620);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 630);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 650);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 450);
			setEnemy(0, 0.5f, "Grey Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Giant Fighter", -1, 560);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 510);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 520);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 530);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 590);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 540);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Basic Fighter", -1, 610);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 560);
			setEnemy(0, 0.5f, "Grey Giant Fighter", -1, 620);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 570);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 630);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 580);
			setEnemy(0, 0.5f, "Grey Fighter", -1, 650);
			setEnemy(0, 0.1f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.1f, "Grey Fighter", -1, 450);
			waitAfterDone = 20;
			break;
		// Twelve entries in four groups of three. Each group opens after a delay of 5 or 4 and
		// places two more entries 0.2 apart. Groups cover kamikazes, fighters, transports and a
		// mixed set. Worked sum: 5 + 4 + 4 + 4 + 8 × 0.2 = 18.6.
		case "Trips Attack":
			setEnemy(0, 5f, "Basic Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 0.2f, "Weak Kamikaze", -1, 500);
			setEnemy(0, 4f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 500);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 450);
			setEnemy(0, 4f, "Actionless Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Actionless Transport Helicopter", -1, 400);
			setEnemy(0, 4f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 450);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 600);
			waitAfterDone = 20;
			break;
		// Twenty-eight entries in seven groups of four. Group leaders come after delays of 5, 3,
		// 3, 3, 3, 5 and 6, and each is followed by three entries at 0.2. The last entry is the
		// only one in this wave with direction 1.
		case "Two Pair Attack":
			setEnemy(0, 5f, "Basic Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Basic Kamikaze", -1, 550);
			setEnemy(0, 3f, "Basic Kamikaze", -1, 400);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Basic Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Basic Kamikaze", -1, 450);
			setEnemy(0, 3f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 450);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 550);
			setEnemy(0, 3f, "Actionless Fighter", -1, 600);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 400);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 550);
			setEnemy(0, 3f, "Actionless Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Actionless Transport Helicopter", -1, 400);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 550);
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 400);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Actionless Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 650);
			setEnemy(0, 6f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 450);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 500);
			// This entry alone in the wave uses direction 1. Changing the 1 changes only this
			// final transport helicopter.
			setEnemy(0, 0.2f, "Grey Transport Helicopter", 1, 600);
			waitAfterDone = 20;
			break;
		// Thirty-five entries in seven groups of five. Leaders come after delays of 5, 3, 4, 3, 3,
		// 6 and 8. Followers are 0.4 apart in the first group and 0.2 apart in the later ones. The
		// list matches Straight Flush Attack entry for entry.
		case "Flush Attack":
			setEnemy(0, 5f, "Basic Kamikaze", -1, 600);
			setEnemy(0, 0.4f, "Weak Kamikaze", -1, 400);
			setEnemy(0, 0.4f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.4f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.4f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 3f, "Basic Kamikaze", -1, 400);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Weak Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 4f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 500);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 450);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 650);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 550);
			setEnemy(0, 3f, "Actionless Fighter", -1, 600);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 450);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 600);
			setEnemy(0, 3f, "Actionless Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Actionless Transport Helicopter", -1, 400);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 6f, "Actionless Transport Helicopter", -1, 400);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Actionless Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 650);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 550);
			setEnemy(0, 8f, "Basic Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 450);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.2f, "Basic Kamikaze", -1, 500);
			waitAfterDone = 20;
			break;
		// Holds the same thirty-five entries, in the same order, as Flush Attack. The cases are
		// separate copies and must be edited separately to stay alike.
		case "Straight Flush Attack":
			setEnemy(0, 5f, "Basic Kamikaze", -1, 600);
			setEnemy(0, 0.4f, "Weak Kamikaze", -1, 400);
			setEnemy(0, 0.4f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.4f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.4f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 3f, "Basic Kamikaze", -1, 400);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Weak Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 4f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 500);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 450);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 650);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 550);
			setEnemy(0, 3f, "Actionless Fighter", -1, 600);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 450);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 600);
			setEnemy(0, 3f, "Actionless Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Actionless Transport Helicopter", -1, 400);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 6f, "Actionless Transport Helicopter", -1, 400);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Actionless Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 650);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 550);
			setEnemy(0, 8f, "Basic Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 450);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.2f, "Basic Kamikaze", -1, 500);
			waitAfterDone = 20;
			break;
		// Fifty entries in seven groups. Leaders come after delays of 5, 2, 3, 2, 2, 4 and 5, and
		// followers come 0.2 apart. Each group ends with one to three artillery entries at
		// direction 1 and grnd. The air units include Giant Kamikaze, Giant Fighter and Giant
		// Transport Helicopter.
		case "Full House Attack":
			setEnemy(0, 5f, "Giant Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Basic Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Weak Kamikaze", -1, 550);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 2f, "Basic Kamikaze", -1, 400);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.2f, "Weak Kamikaze", -1, 450);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 3f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 500);
			setEnemy(0, 0.2f, "Giant Fighter", -1, 550);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 450);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 650);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 2f, "Actionless Fighter", -1, 600);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.2f, "Giant Fighter", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 450);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Actionless Transport Helicopter", -1, 400);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Giant Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 4f, "Actionless Transport Helicopter", -1, 400);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Actionless Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 650);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 5f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 450);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 550);
			setEnemy(0, 0.2f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.2f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			waitAfterDone = 20;
			break;
		// Fifty-four entries with the same group leaders and 0.2 spacing as Full House Attack.
		// More artillery ends each group: groups close with one, two or, in the last group, four
		// ground entries at direction 1 and grnd.
		case "Insanity Attack":
			setEnemy(0, 5f, "Giant Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Basic Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Weak Kamikaze", -1, 550);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 0.2f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 2f, "Grey Weak Kamikaze", -1, 400);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Weak Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 450);
			setEnemy(0, 0.2f, "Weak Kamikaze", -1, 450);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 3f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Actionless Fighter", -1, 500);
			setEnemy(0, 0.2f, "Giant Fighter", -1, 550);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 450);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 650);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 550);
			setEnemy(0, 0.2f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.2f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 2f, "Actionless Fighter", -1, 600);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 550);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Giant Fighter", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 450);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 600);
			setEnemy(0, 0.2f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Actionless Transport Helicopter", -1, 400);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Giant Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 4f, "Actionless Transport Helicopter", -1, 400);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Actionless Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 650);
			setEnemy(0, 0.2f, "Grey Transport Helicopter", -1, 550);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 5f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Grey Fighter", -1, 450);
			setEnemy(0, 0.2f, "Basic Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 550);
			setEnemy(0, 0.2f, "Grey Weak Kamikaze", -1, 500);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 550);
			setEnemy(0, 0.2f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.2f, "Grey Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.2f, "Grey Artillery", 1, EnemyWaves.grnd);
			waitAfterDone = 20;
			break;
		// The label uses a lower-case c, and the switch matches exactly, so a caller passing
		// "Ground Cover" gets an empty wave. The eighteen entries open after a delay of 2 rather
		// than 5 and end with an Insane Artillery at grnd.
		case "Ground cover":
			setEnemy(0, 2f, "Bomber Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.2f, "Helicopter Bomber", -1, 500);
			setEnemy(0, 0.6f, "Basic Fighter", -1, 600);
			setEnemy(0, 0.2f, "Basic Fighter", -1, 500);
			setEnemy(0, 0.2f, "Speedy Fighter", -1, 400);
			setEnemy(0, 0.4f, "Bomber Transport Helicopter", -1, 600);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.6f, "Speedy Fighter", -1, 400);
			setEnemy(0, 0.2f, "Speedy Fighter", -1, 600);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.2f, "Basic Artillery", 1, EnemyWaves.grnd);
			setEnemy(0, 0.2f, "Helicopter Bomber", -1, 600);
			setEnemy(0, 0.6f, "Speedy Fighter", -1, 500);
			setEnemy(0, 0.2f, "Speedy Fighter", -1, 600);
			setEnemy(0, 0.2f, "Speedy Fighter", -1, 400);
			setEnemy(0, 0.6f, "Insane Artillery", 1, EnemyWaves.grnd);
			waitAfterDone = 20;
			break;
		// Sixteen entries in two halves of eight, with the second half starting after a delay of
		// 5. Actionless Transport Helicopters alternate between 510 and 440, and each half has one
		// Tank Transport Helicopter at 600 with delay 0.4.
		case "Silver Blitz":
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			waitAfterDone = 20;
			break;
		// Eighteen entries in two halves of nine, split by a delay of 5. Each half has two Tank
		// Transport Helicopters, one at 600 and one at 550, with the Actionless transports
		// alternating between 440 and 510.
		case "Platinum Blitz":
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 550);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 550);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			waitAfterDone = 20;
			break;
		// Eighteen entries laid out like Platinum Blitz, with Actionless Fighter entries at 440
		// taking three of the transport slots. The list matches Rhodium Blitz entry for entry.
		case "Gold Blitz":
			setEnemy(0, 5f, "Actionless Fighter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 550);
			setEnemy(0, 0.5f, "Actionless Fighter", -1, 440);
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Fighter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 550);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			waitAfterDone = 20;
			break;
		// Holds the same eighteen entries, in the same order, as Gold Blitz. This is a separate
		// copy, so edits made in one case are not carried over to the other.
		case "Rhodium Blitz":
			setEnemy(0, 5f, "Actionless Fighter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 550);
			setEnemy(0, 0.5f, "Actionless Fighter", -1, 440);
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Fighter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 550);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			waitAfterDone = 20;
			break;
		// Thirty-eight entries in three runs of 12, 14 and 12. The first and last runs use
		// direction 1, and the middle run uses -1. Each run starts after a delay of 5, 2 or 2.
		// Tank Transports are at 600 or 550, and Actionless transports at 440 or 510.
		case "Iridium Blitz":
			setEnemy(0, 5f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 550);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 550);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 2f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 550);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			waitAfterDone = 20;
			break;
		// Fifty-five entries in runs split by delays of 2. The runs alternate between direction 1
		// and direction -1. Inside the -1 runs, several Tank Transport Helicopter entries at 600
		// still use direction 1, so the two directions are mixed within those runs.
		case "Insanity Blitz":
			setEnemy(0, 5f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 550);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 550);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 550);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 2f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", 1, 510);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", -1, 550);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Tank Transport Helicopter", 1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			waitAfterDone = 20;
			break;
		// Fourteen entries in two halves of seven, split by a delay of 5. Each half has two
		// Infantry Transport Helicopters at 600 with delay 0.4, among Actionless transports at 510
		// and 440.
		case "Sergeant Force":
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			waitAfterDone = 20;
			break;
		// Sixteen entries in two halves of eight, like Sergeant Force, with a third Infantry
		// Transport Helicopter at 600 closing each half.
		case "Lieutenant Force":
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			waitAfterDone = 20;
			break;
		// Twelve entries in two halves of six, each with two Infantry Transport Helicopters at
		// 600. The list matches Corporal Force entry for entry.
		case "Private Force":
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			waitAfterDone = 20;
			break;
		// Holds the same twelve entries, in the same order, as Private Force. The two cases are
		// separate copies, so edits made in one are not carried over to the other.
		case "Corporal Force":
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 1f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.6f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.4f, "Infantry Transport Helicopter", -1, 600);
			waitAfterDone = 20;
			break;
		// Thirty-five entries in seven groups of five. Each group is led by an Actionless
		// Transport Helicopter after a delay of 5, 2 or 1, followed by infantry transports, plain
		// or Grey, at 500 or 600 spaced 0.3 to 0.5.
		case "Major Force":
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.5f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.3f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 1f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.3f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 1f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.3f, "Grey Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 1f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.3f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.3f, "Grey Infantry Transport Helicopter", -1, 500);
			waitAfterDone = 20;
			break;
		// Fifty entries in ten groups of five. Each group is led by an Actionless Transport
		// Helicopter, after a delay of 5 for the first group and 2 for the others, followed by
		// infantry transports at 500 or 600 spaced 0.3 to 0.5.
		case "Insanity Force":
			setEnemy(0, 5f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.4f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.4f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.5f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.4f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.3f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.4f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.4f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.3f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.4f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.5f, "Grey Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.4f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.3f, "Grey Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.4f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.3f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.3f, "Grey Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.4f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.3f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Actionless Transport Helicopter", -1, 440);
			setEnemy(0, 0.3f, "Grey Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.4f, "Actionless Transport Helicopter", -1, 510);
			setEnemy(0, 0.3f, "Infantry Transport Helicopter", -1, 600);
			setEnemy(0, 0.3f, "Grey Infantry Transport Helicopter", -1, 500);
			waitAfterDone = 20;
			break;
		// Seven giant entries with long gaps. It ends with two Giant Fighters only 0.1 apart at
		// 650 and 450. Worked sum: 5 + 2 + 5 + 4 + 3 + 4 + 0.1 = 23.1.
		case "Giant Raid":
			setEnemy(0, 5f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 2f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 5f, "Giant Kamikaze", -1, 400);
			setEnemy(0, 4f, "Giant Kamikaze", -1, 500);
			setEnemy(0, 3f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 4f, "Giant Fighter", -1, 650);
			setEnemy(0, 0.1f, "Giant Fighter", -1, 450);
			waitAfterDone = 20;
			break;
		// Eleven giant entries with gaps of 2 to 5 between them. Two Giant Transport Helicopters
		// sit at 500, and the fighters and kamikazes sit between 400 and 650.
		case "Giant Assault":
			setEnemy(0, 5f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 2f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 5f, "Giant Kamikaze", -1, 400);
			setEnemy(0, 3f, "Giant Fighter", -1, 650);
			setEnemy(0, 4f, "Giant Kamikaze", -1, 500);
			setEnemy(0, 3f, "Giant Fighter", -1, 550);
			setEnemy(0, 3f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 3f, "Giant Fighter", -1, 450);
			setEnemy(0, 4f, "Giant Fighter", -1, 650);
			setEnemy(0, 2f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 0.1f, "Giant Fighter", -1, 450);
			waitAfterDone = 20;
			break;
		// Eleven giant entries, opening with a Giant Transport Helicopter and ending with a Giant
		// Kamikaze 0.2 after the second transport. The list matches Giant Skirmish entry for
		// entry.
		case "Giant Onslaught":
			setEnemy(0, 5f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 3f, "Giant Fighter", -1, 650);
			setEnemy(0, 2f, "Giant Kamikaze", -1, 400);
			setEnemy(0, 2f, "Giant Kamikaze", -1, 500);
			setEnemy(0, 3f, "Giant Fighter", -1, 550);
			setEnemy(0, 3f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 3f, "Giant Fighter", -1, 450);
			setEnemy(0, 2f, "Giant Fighter", -1, 650);
			setEnemy(0, 2f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			waitAfterDone = 20;
			break;
		// Holds the same eleven entries, in the same order, as Giant Onslaught. These are separate
		// copies, so edits to one case must be repeated in the other to keep them alike.
		case "Giant Skirmish":
			setEnemy(0, 5f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 2f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 3f, "Giant Fighter", -1, 650);
			setEnemy(0, 2f, "Giant Kamikaze", -1, 400);
			setEnemy(0, 2f, "Giant Kamikaze", -1, 500);
			setEnemy(0, 3f, "Giant Fighter", -1, 550);
			setEnemy(0, 3f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 3f, "Giant Fighter", -1, 450);
			setEnemy(0, 2f, "Giant Fighter", -1, 650);
			setEnemy(0, 2f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			waitAfterDone = 20;
			break;
		// Eighteen giant entries. Giant Kamikazes often come in pairs 0.2 apart at 450, and three
		// Giant Transport Helicopters sit at 500.
		case "Giant Annihilation":
			setEnemy(0, 5f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 1f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 2f, "Giant Fighter", -1, 650);
			setEnemy(0, 1f, "Giant Kamikaze", -1, 400);
			setEnemy(0, 1f, "Giant Kamikaze", -1, 500);
			setEnemy(0, 2f, "Giant Fighter", -1, 550);
			setEnemy(0, 1f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 2f, "Giant Fighter", -1, 450);
			setEnemy(0, 3f, "Giant Fighter", -1, 650);
			setEnemy(0, 1f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 1f, "Giant Fighter", -1, 650);
			setEnemy(0, 1f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			waitAfterDone = 20;
			break;
		// The eighteen entries of Giant Annihilation written out twice, giving 36. The second copy
		// begins after a delay of 5 with a Giant Transport Helicopter, exactly as the first does.
		case "Giant Insanity":
			setEnemy(0, 5f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 1f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 2f, "Giant Fighter", -1, 650);
			setEnemy(0, 1f, "Giant Kamikaze", -1, 400);
			setEnemy(0, 1f, "Giant Kamikaze", -1, 500);
			setEnemy(0, 2f, "Giant Fighter", -1, 550);
			setEnemy(0, 1f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 2f, "Giant Fighter", -1, 450);
			setEnemy(0, 3f, "Giant Fighter", -1, 650);
			setEnemy(0, 1f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 1f, "Giant Fighter", -1, 650);
			setEnemy(0, 1f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 5f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 1f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 2f, "Giant Fighter", -1, 650);
			setEnemy(0, 1f, "Giant Kamikaze", -1, 400);
			setEnemy(0, 1f, "Giant Kamikaze", -1, 500);
			setEnemy(0, 2f, "Giant Fighter", -1, 550);
			setEnemy(0, 1f, "Giant Kamikaze", -1, 600);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 2f, "Giant Fighter", -1, 450);
			setEnemy(0, 3f, "Giant Fighter", -1, 650);
			setEnemy(0, 1f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 1f, "Giant Fighter", -1, 650);
			setEnemy(0, 1f, "Giant Transport Helicopter", -1, 500);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			setEnemy(0, 0.2f, "Giant Kamikaze", -1, 450);
			waitAfterDone = 20;
			break;
		}
	}
	
	/// <summary>
	/// Returns true when the entry at waveIndex has a minLevel no higher than GlobalVars.level; the
	/// comparison is inclusive. It reads the list without changing any state. An index outside
	/// 0..Count-1 makes the List indexer throw ArgumentOutOfRangeException, which includes every
	/// index after an unmatched wave name.
	/// </summary>
	public static bool checkNextEnemyLevel(int waveIndex){
		// Example for Roger Ram Jet with GlobalVars.level at 11: entries with minLevel 0 and 11
		// give true, and entries with 21 give false. All other waves use minLevel 0, so for them
		// this returns true at any level of 0 or more.
		if(EnemyWaves.enemyWave[waveIndex].minLevel <= GlobalVars.level){
			return true;
		}
		else{
			return false;
		}
	}
	
	/// <summary>
	/// Copies the five fields of the entry at waveIndex into the static fields of the same names,
	/// overwriting the previous values. It does not check minLevel itself, so a caller that wants
	/// level filtering calls checkNextEnemyLevel first. An out-of-range index throws before any
	/// field is written.
	/// </summary>
	public static void setNextEnemy(int waveIndex){
		// All five assignments read the same index, so once the method returns, the static fields
		// describe one entry together. Readers should read them only after this call completes.
		EnemyWaves.minLevel = EnemyWaves.enemyWave[waveIndex].minLevel;
		EnemyWaves.spawnDelay = EnemyWaves.enemyWave[waveIndex].spawnDelay;
		EnemyWaves.enemyName = EnemyWaves.enemyWave[waveIndex].enemyName;
		EnemyWaves.spawnDirection = EnemyWaves.enemyWave[waveIndex].spawnDirection;
		EnemyWaves.spawnHeight = EnemyWaves.enemyWave[waveIndex].spawnHeight;
	}
	
	/// <summary>
	/// Appends one entry to enemyWave without checking any value; any name, delay, direction or
	/// height is accepted as given. Each parameter hides the static field of the same name, so the
	/// assignments below write only to the new entry.
	/// </summary>
	static void setEnemy(int minLevel, float spawnDelay, string enemyName, int spawnDirection, float spawnHeight){
		// A new WaveObject is created on each call, so no two list entries share one instance, and
		// changing one entry leaves the others as they were.
		WaveObject newEnemy = new WaveObject();
		newEnemy.minLevel = minLevel;
		newEnemy.spawnDelay = spawnDelay;
		newEnemy.enemyName = enemyName;
		newEnemy.spawnDirection = spawnDirection;
		newEnemy.spawnHeight = spawnHeight;
		// Adding at the end keeps the list in the order the calls were made. setNextEnemy relies
		// on that order when it hands out entries by index.
		enemyWave.Add(newEnemy);
	}
	
}
