/*
 * Plays runs begun by Run.Start and drives them frame by frame through Host with touches, the
 * mouse, pad axes and buttons and key presses. The tests check firing, reload timing, ammo
 * spending, special switching and pause. Fingers, Hold and Release each build one frame's touch
 * set and then step one frame. Finger 0 sits on the aim point and finger 1 on the special point,
 * so an assert between calls sees the state after that frame. Paused checks every sign of a pause
 * at once. A test that swaps a shared table, GlobalVars.weaponSpeed, restores it in a finally.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameplayTests
{
	/// <summary>
	/// Fixed screen points: the first finger aims and fires the basic gun, and a second finger at
	/// the other point fires the special.
	/// </summary>
	static readonly Vector2 AimPoint = new Vector2(300f, 300f), SpecialPoint = new Vector2(700f, 300f);

	/// <summary>One frame of the aiming finger (0) and, if given, the special finger (1) on the touch pad.</summary>
	static void Fingers(TouchPhase aim, TouchPhase? special = null)
	{
		// With no special phase only finger 0 is sent, so the special finger counts as lifted in
		// that frame.
		if (special == null) Host.SetTouches(Run.Finger(0, AimPoint, aim));
		else Host.SetTouches(Run.Finger(0, AimPoint, aim), Run.Finger(1, SpecialPoint, special.Value));
		Host.Frame();
	}

	static void Hold(bool special, int frames)
	{
		// Stationary keeps the fingers down; the special finger is held too only when special is
		// true.
		for (int i = 0; i < frames; i++) Fingers(TouchPhase.Stationary, special ? TouchPhase.Stationary : (TouchPhase?)null);
	}

	static void Release()
	{
		// Both fingers end in the same frame, whether or not the special finger was down.
		Host.SetTouches(Run.Finger(0, AimPoint, TouchPhase.Ended), Run.Finger(1, SpecialPoint, TouchPhase.Ended));
		Host.Frame();
	}

	static void Press(string button) { Play.Click(Run.Ui(button), Play.UICamera); Host.Frame(); }

	static void Paused(bool paused)
	{
		// A pause shows in five places at once. Gameplay goes inactive and the main camera goes
		// away. The controls move up by 1000 while the pause screen comes to 0, and the reverse
		// happens on resume. The music stops.
		Assert.Equal(!paused, Managers.Gameplay.gameActive);
		Assert.Equal(!paused, Camera.main != null);
		Assert.Equal(paused ? 1000f : 0f, Run.Ui("Controls").transform.localPosition.y);
		Assert.Equal(paused ? 0f : 1000f, Run.Ui("Pause Screen").transform.localPosition.y);
		Assert.Equal(!paused, GameObject.Find("Audio Source").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void ARunStartsFromTheLevelSelectAndTheTankFiresSwitchesAndPauses()
	{
		// Button 1 starts phase 1, which needs PHASES_UNLOCKED at 1; the other saves give the tank
		// its weapons and ammo.
		Run.Start(0, 1, () =>
		{
			Run.Save(PrefsName.PHASES_UNLOCKED, 1);
			Run.Save(PrefsName.HULL_LEVEL, 2);
			Run.Save(PrefsName.CANNON_LEVEL, 1);
			Run.Save(PrefsName.CANNON_AMMO, 1f);
			Run.Save(PrefsName.FLAK_LEVEL, 1);
			Run.Save(PrefsName.FLAK_AMMO, 100f);
			Run.Save(PrefsName.MISSILE_LEVEL, 1);
			Run.Save(PrefsName.MISSILE_AMMO, 100f);
			Run.Save(PrefsName.SPECIAL_ACTIVE, "Flak");
		});

		Assert.Equal(GlobalVars.phaseLevels[1, 0], GlobalVars.level);
		// Hull level 2 gives 5 hitpoints.
		Assert.Equal(5, GlobalVars.playerHitpoints);
		Assert.NotNull(GameObject.Find("Player Vehicle").GetComponent<PlayerCombat>());
		// Spawning stays off until the special-fire tutorial ends; the assert after the flak shot
		// shows it on.
		Assert.False(Managers.Gameplay.spawnActive);
		Assert.Equal("SECOND TOUCH TO FIRE SPECIAL", Managers.Interface.queuedMessages[0].text);
		Host.Run(2f);

		// The first finger aims and fires the basic gun; the second fires the flak and ends the tutorial.
		Fingers(TouchPhase.Began);
		Hold(false, 20);
		Assert.Equal(2, Run.Live(ProjectileType.Basic));
		Fingers(TouchPhase.Stationary, TouchPhase.Began);
		Hold(true, 1);
		Release();
		// Flak costs 10 a shot, so 100 falling to 90 means exactly one flak shot over those
		// frames.
		Assert.Equal(90f, GlobalVars.ammoFlak);
		Assert.True(Managers.Gameplay.spawnActive);
		Assert.Equal(1, PlayerPrefsManager.GetVarsInt(PlayerPrefsManager.prefsNames[PrefsName.TUTORIAL_SPECIAL]));

		// The super cannon fires its one shot; a held switch button switches once per press.
		Press("Controls/Super Cannon");
		// The second press finds no cannon ammo left: the ammo reads 0 and only one cannon shell
		// is live.
		Press("Controls/Super Cannon");
		Assert.Equal(0f, GlobalVars.ammoCannon);
		Assert.Equal(1, Run.Live(ProjectileType.Cannon));
		Vector3 switchButton = Play.UICamera.WorldToScreenPoint(Run.Ui("Controls/Switch Special").transform.position);
		// The mouse stays down on the switch button for 12 frames, and the loop counts each frame
		// in which the special changed; only one change is allowed.
		Host.MouseDown(0, switchButton);
		int switches = 0;
		ItemType was = GlobalVars.specialActive;
		for (int i = 0; i < 12; i++, Host.Frame())
			if (GlobalVars.specialActive != was) { switches++; was = GlobalVars.specialActive; }
		Assert.Equal(1, switches);
		Assert.Equal(ItemType.Missile, GlobalVars.specialActive);
		Host.MouseUp(0, switchButton);
		Host.Frame();
		// From Flak the held press gave Missile; this press turns it back to Flak.
		Press("Controls/Switch Special");
		Assert.Equal(ItemType.Flak, GlobalVars.specialActive);
		// The pad's X switches as the button does.
		Host.ButtonDown("Pad X");
		Host.Run(0.2f);
		Assert.Equal(ItemType.Missile, GlobalVars.specialActive);

		// The gamepad's right stick aims and fires too; the shot flies on past scenery that stands
		// at the scene's root.
		int basic = Run.Live(ProjectileType.Basic);
		// Both axes are set for one frame only and zeroed after it, so the stick fires exactly one
		// basic shot.
		Host.SetAxis("Pad Axis 4", 0.7f);
		Host.SetAxis("Pad Axis 5", 0.7f);
		Host.Frame();
		Host.SetAxis("Pad Axis 4", 0f);
		Host.SetAxis("Pad Axis 5", 0f);
		Assert.Equal(basic + 1, Run.Live(ProjectileType.Basic));
		Transform cannon = GameObject.Find("Player Vehicle/Bottom/Center/Basic Turret/Basic Cannon").transform;
		GameObject rock = new GameObject("Rock", typeof(BoxCollider));
		// The rock stands at the scene's root, 200 units along the cannon's right; the test only
		// requires that the shot's flight raises no exception.
		rock.transform.position = cannon.position + cannon.right * 200f;
		rock.GetComponent<BoxCollider>().size = new Vector3(60f, 60f, 100f);
		Host.Run(0.3f);
		Assert.Empty(Host.Exceptions);

		// Pause; the layout button moves the side buttons over; resume.
		Press("Controls/Pause Menu");
		Paused(true);
		Press("Pause Screen/Control Layout");
		Assert.Equal("RIGHT SIDE", Run.Ui("Pause Screen/Controls Side").GetComponent<UILabel>().text);
		// With the layout on the right side, the switch button sits at half the screen width less
		// 80.
		Assert.Equal(GlobalVars.screenWidth / 2 - 80, Run.Ui("Controls/Switch Special").transform.localPosition.x);
		Press("Pause Screen/Resume");
		Paused(false);
		Assert.Empty(Host.Exceptions);

		// Garage on the pause screen ends the run.
		Press("Controls/Pause Menu");
		Press("Pause Screen/Garage");
		// Garage from the pause screen ends the run, and the victory scene loads within 2 s.
		Play.Until(() => Application.loadedLevel == (int)Scene.victory, 2f);
	}

	[Theory]
	[InlineData(ItemType.Turret, 0, 0.25f)]
	[InlineData(ItemType.Turret, 3, 0.1f)]
	[InlineData(ItemType.Missile, 1, 1f)]
	[InlineData(ItemType.Missile, 3, 0.5f)]
	public void ShotsComeOnTheReloadTimeOfTheWeaponsLevel(ItemType weapon, int level, float reload)
	{
		// Missiles reload in 1 s at every level in the game's table; this one makes the level tell.
		float[] missileSpeed = GlobalVars.weaponSpeed[ItemType.Missile];
		// The index is the level: level 1 reloads in 1 s and level 3 in 0.5 s, matching the
		// Missile rows. The finally puts the game's table back for other tests.
		GlobalVars.weaponSpeed[ItemType.Missile] = new[] { 0f, 1f, 0.75f, 0.5f };
		try
		{
			bool special = weapon == ItemType.Missile;
			Run.Start(0, 0, () =>
			{
				Run.Save(special ? PrefsName.MISSILE_LEVEL : PrefsName.TURRET_LEVEL, level);
				if (!special) return;
				Run.Save(PrefsName.MISSILE_AMMO, 400f);
				Run.Save(PrefsName.SPECIAL_ACTIVE, "Missile");
			});
			Host.Run(2f);

			List<float> shots = new List<float>();
			int basic = 0;
			// A missile shot is detected by the ammo falling and a basic shot by the live count
			// rising, compared after each held frame.
			float ammo = GlobalVars.ammoMissile;
			Fingers(TouchPhase.Began, special ? TouchPhase.Began : (TouchPhase?)null);
			while (shots.Count < 3)
			{
				Hold(special, 1);
				if (special ? GlobalVars.ammoMissile < ammo : Run.Live(ProjectileType.Basic) > basic) shots.Add(Time.time);
				basic = Run.Live(ProjectileType.Basic);
				ammo = GlobalVars.ammoMissile;
			}
			for (int i = 1; i < shots.Count; i++)
				Assert.InRange(shots[i] - shots[i - 1], reload - 0.001f, reload + Time.deltaTime + 0.001f);
		}
		finally
		{
			GlobalVars.weaponSpeed[ItemType.Missile] = missileSpeed;
		}
	}

	[Fact]
	public void SpecialAmmoIsSpentPerShotOrByChargeAndStopsAtZero()
	{
		// Flak pays 10 a shot: 15 gives two shots, the second leaves 0, then nothing fires.
		Run.Start(0, 0, () =>
		{
			Run.Save(PrefsName.FLAK_LEVEL, 1);
			Run.Save(PrefsName.FLAK_AMMO, 15f);
			Run.Save(PrefsName.SPECIAL_ACTIVE, "Flak");
		});
		Host.Run(2f);
		Fingers(TouchPhase.Began, TouchPhase.Began);
		Hold(true, 1);
		// The first frame fires one flak shot: 15 - 10 = 5.
		Assert.Equal(5f, GlobalVars.ammoFlak);
		Hold(true, 35);
		// Within 35 more frames the second shot takes the last 5 and stops at 0, not below.
		Assert.Equal(0f, GlobalVars.ammoFlak);
		// For 60 frames the count of live flak shots never grows, so no shot fires at 0 ammo.
		for (int i = 0, live = Run.Live(ProjectileType.Flak); i < 60; i++, live = Run.Live(ProjectileType.Flak))
		{
			Hold(true, 1);
			Assert.True(Run.Live(ProjectileType.Flak) <= live);
		}
		// The 0 is also written to the saved prefs.
		Assert.Equal(0f, PlayerPrefsManager.GetVarsFloat(PlayerPrefsManager.prefsNames[PrefsName.FLAK_AMMO]));

		// The heavy cannon pays 50 to start a charge, then 50 a second while it charges: 60 runs
		// dry at 0 mid-charge, and the release still fires the charged shot. With 0 no charge starts.
		Run.Start(0, 0, () =>
		{
			Run.Save(PrefsName.HEAVY_LEVEL, 1);
			Run.Save(PrefsName.HEAVY_AMMO, 60f);
			Run.Save(PrefsName.SPECIAL_ACTIVE, "Heavy");
		});
		Host.Run(2f);
		Fingers(TouchPhase.Began, TouchPhase.Began);
		Hold(true, 1);
		// 60 less the 50 to start leaves 10, and one frame of charging at 50 a second takes off a
		// little more, so the ammo lies between 9 and 10.
		Assert.InRange(GlobalVars.ammoHeavy, 9f, 10f);
		Hold(true, 30);
		// Thirty frames drain the rest to exactly 0, and no heavy shot has left while charging.
		Assert.Equal(0f, GlobalVars.ammoHeavy);
		Assert.Equal(0, Run.Live(ProjectileType.Heavy));
		Release();
		Host.Frame();
		// The release fires the shot charged so far, even with no ammo left.
		Assert.Equal(1, Run.Live(ProjectileType.Heavy));
		Assert.Equal(0f, PlayerPrefsManager.GetVarsFloat(PlayerPrefsManager.prefsNames[PrefsName.HEAVY_AMMO]));
		Fingers(TouchPhase.Began, TouchPhase.Began);
		Hold(true, 40);
		Release();
		Host.Frame();
		// With 0 ammo the new press starts no charge, and only the earlier heavy shell is live.
		Assert.Equal(1, Run.Live(ProjectileType.Heavy));
		Assert.Empty(Host.Exceptions);

		// Switching the special mid-charge (pad X) fires the charged shot as a release does, and
		// the ammo bar, blinking at full charge, stops blinking.
		Run.Start(0, 0, () =>
		{
			Run.Save(PrefsName.HEAVY_LEVEL, 1);
			Run.Save(PrefsName.HEAVY_AMMO, 200f);
			Run.Save(PrefsName.FLAK_LEVEL, 1);
			Run.Save(PrefsName.FLAK_AMMO, 100f);
			Run.Save(PrefsName.SPECIAL_ACTIVE, "Heavy");
		});
		Host.Run(2f);
		Renderer bar = Managers.Interface.ammoBar.bar.GetComponentInChildren<Renderer>();
		Material plain = bar.sharedMaterial;
		Fingers(TouchPhase.Began, TouchPhase.Began);
		bool blinked = false;
		// The bar blinks by swapping its material, so any frame with a material other than the
		// plain one counts as a blink.
		for (int i = 0; i < 70; i++, Hold(true, 1))
			blinked |= bar.sharedMaterial != plain;
		Assert.True(blinked);
		Assert.Equal(0, Run.Live(ProjectileType.Heavy));
		// Pad X mid-charge switches to Flak and fires the charged shot, as a release would.
		Host.ButtonDown("Pad X");
		Hold(true, 2);
		Assert.Equal(ItemType.Flak, GlobalVars.specialActive);
		Assert.Equal(1, Run.Live(ProjectileType.Heavy));
		for (int i = 0; i < 20; i++, Hold(true, 1))
			Assert.Same(plain, bar.sharedMaterial);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void GetProjectileRefusesAWeaponNotOwned()
	{
		// Only the flak level is saved, so the pool holds flak but no laser, and asking for a
		// laser throws with this message.
		Run.Start(0, 0, () => Run.Save(PrefsName.FLAK_LEVEL, 1));

		Assert.Equal(ProjectileType.Flak, Managers.Gameplay.GetProjectile(ProjectileType.Flak).projectileType);
		UnityException error = Assert.Throws<UnityException>(() => Managers.Gameplay.GetProjectile(ProjectileType.Laser));
		Assert.Equal("ERROR: Projectile Pool does not contain item of type: Laser", error.Message);
	}

	[Theory]
	[InlineData("focus")]
	[InlineData("pad B")]
	public void PauseFreezesTheRunAndResumeRestoresTheCameraAndTheState(string pause)
	{
		Run.Start();
		Host.Run(1f);
		Camera camera = Camera.main;
		Transform tank = GameObject.Find("Player Vehicle").transform;

		// Either a focus event or pad B pauses the run; two frames pass before the checks.
		if (pause == "focus") Host.ApplicationFocus(true);
		else Host.ButtonDown("Pad B");
		Host.Frame();
		Host.Frame();
		Paused(true);
		float x = tank.position.x;
		Host.Run(0.5f);
		// While paused the tank does not move.
		Assert.Equal(x, tank.position.x);

		// Escape resumes; the tank moves again after two frames.
		Host.KeyDown(KeyCode.Escape);
		Host.Frame();
		Host.Frame();
		Paused(false);
		// The same camera object comes back, not a new one, and the game state returns to
		// GameplayState.
		Assert.Same(camera, Camera.main);
		Assert.NotEqual(x, tank.position.x);
		Assert.IsType<GameplayState>(Managers.Game.State);
		Assert.Empty(Host.Exceptions);
	}
}
