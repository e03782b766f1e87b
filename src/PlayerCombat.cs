/*
 * Runs the player vehicle's combat and movement each frame: aiming, firing four kinds of weapon,
 * hit immunity, damage effects and the vehicle's horizontal drift. initialize must run first,
 * because it finds the crosshair, builds the gun loop audio source, fetches the reusable laser
 * projectile and lists the owned special weapons. After that, updateFunction reads touch or
 * gamepad aim and moves the crosshair. It turns both turrets toward the crosshair and fires each
 * weapon whose reload counter is zero. It then advances those counters, the immunity blink and the
 * periodic saves, and moves the vehicle. Ammo and item levels live in GlobalVars and are written
 * back through PlayerPrefsManager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayerCombat : PlayerEntity
{
    public AudioSource laserAudio;

    //CANNON CONTROLS
    private GameObject targetCursor;

    /// <summary>
    /// Starts at 200, well above vehicleSpeedMax, and is not clamped until vehicleHasEntered turns
    /// true, so the vehicle first rushes in along +x and then settles into a slow back-and-forth.
    /// </summary>
    private float vehicleSpeed = 200.0f;
    /// <summary>
    /// Either 1 or -1; UpdateVehicleSpeed flips it when the vehicle passes the x = 200 or x = 100
    /// limits.
    /// </summary>
    private float vehicleSpeedDir = 1.0f;
    private float vehicleSpeedAccel = 50.0f;
    private float vehicleSpeedMax = 50.0f;

    /// <summary>
    /// Each weapon uses the same reload cycle: a counter of 0 means ready, and firing sets it to
    /// Time.deltaTime so that it is nonzero. updateFunction then adds deltaTime each frame until
    /// the counter reaches the reload time, and resets it to 0.
    /// </summary>
    private float reloadTimeSpecial;
    private float reloadCounterSpecial;
    private float reloadTimeBasic;
    private float reloadCounterBasic;
    private float reloadTimeCannon;
    private float reloadCounterCannon;
    /// <summary>
    /// Cleared at the start of every updateFunction and set again only when a laser shot happens,
    /// so the laser beam hides in any frame without a shot.
    /// </summary>
    private bool laserFiring;
    private Vector3 mousePos;
    private int barrelCounter;
    private float immunityBlinkTime;
    private float immunityBlinkCounter;
    private bool immunityBlink;
    /// <summary>
    /// Counted in blink periods, not seconds: 20 periods of 0.075 s give roughly 1.5 s of immunity.
    /// </summary>
    private int immunityTime;
    private float immunityCounter;
    private bool isImmune;
    /// <summary>
    /// Single projectile reused for every laser frame; it stays null when the laser is not owned.
    /// </summary>
    private PlayerProjectile laserBullet;

    private GameObject dirtTrail;
    private bool cannonsUpdated;
    private float lightningTimeCounter;
    private float laserEffectTime;
    private float laserEffectTimeCounter;
    private float laserImpactCounter;
    private float heavyParticleTimeCounter;
    private bool heavyCharging;
    private float heavyPower;
    /// <summary>
    /// Position of GlobalVars.specialActive inside specialWeaponEquipped; switchSpecial advances it
    /// cyclically.
    /// </summary>
    private int specialWeaponIndex;

    private bool weaponToggle;

    private float smokeTime;
    private float smokeCounter;
    private bool pressingSpecialButton;
    /// <summary>
    /// Owned special weapons in the fixed order Flak, Heavy, Laser, Missile, rebuilt by initialize.
    /// </summary>
    private List<ItemType> specialWeaponEquipped = new List<ItemType>();

    private bool vehicleHasEntered;

    /// <summary>
    /// Laser ammo drains every frame but ConsumeAmmo does not save it, so this counter saves it
    /// about every 2 seconds instead.
    /// </summary>
    private float laserAmmoSaveCounter;

    private AudioSource gunLoopSource;

    public override void initialize()
    {
        // Runs before anything below, because the turret, renderer and track members used
        // afterwards come from the base entity.
        base.initialize();

        // The static event keeps this handler until OnDestroy removes it.
        GameplayManager.pauseEvent += Paused;

        immunityTime = 20;
        immunityBlinkTime = 0.075f;
        smokeTime = 0.2f;

        // Reload times come from per-weapon tables indexed by the weapon's current item level.
        reloadTimeBasic = GlobalVars.weaponSpeed[ItemType.Turret][GlobalVars.itemLevel[ItemType.Turret]];
        reloadTimeCannon = GlobalVars.weaponSpeed[ItemType.Cannon][GlobalVars.itemLevel[ItemType.Cannon]];
        targetCursor = GameObject.Find("Crosshair");
        // Puts the crosshair 200 units right of and 200 units above the vehicle, so updateCannon
        // has a target before any input arrives.
        targetCursor.transform.position = new Vector3(transform.position.x + 200, transform.position.y + 200, 0);
        updateCannon(basicCannonObject);
        updateCannon(specialCannonObject);
        RestoreAllMaterials();
        // Fetched once here; spawnLaserBullet only moves and reinitializes this same object every
        // frame.
        if (GlobalVars.itemLevel[ItemType.Laser] > 0) laserBullet = Managers.Gameplay.GetProjectile(ProjectileType.Laser);

        laserEffectTime = 0.1f;

        // Needs GlobalVars.specialActive to be set already, since it reads the reload time of the
        // active special.
        setWeaponVars();
        specialWeaponEquipped.Clear();

        if (GlobalVars.itemLevel[ItemType.Flak] > 0) specialWeaponEquipped.Add(ItemType.Flak);
        if (GlobalVars.itemLevel[ItemType.Heavy] > 0) specialWeaponEquipped.Add(ItemType.Heavy);
        if (GlobalVars.itemLevel[ItemType.Laser] > 0) specialWeaponEquipped.Add(ItemType.Laser);
        if (GlobalVars.itemLevel[ItemType.Missile] > 0) specialWeaponEquipped.Add(ItemType.Missile);

        // Finds where the already active special sits in the list. If it is absent,
        // specialWeaponIndex keeps its previous value.
        var i = 0;
        foreach (var special in specialWeaponEquipped)
        {
            if (special == GlobalVars.specialActive)
            {
                specialWeaponIndex = i;
                break;
            }
            i++;
        }

        track[GlobalVars.itemLevel[ItemType.Hull]].animation.Play();
        // Parented to the vehicle so the smoke trail follows it.
        dirtTrail = Instantiate(Resources.Load("Particle/particles_tank_smoketrail"), new Vector3(transform.position.x - 30, transform.position.y, -10), Quaternion.identity) as GameObject;
        dirtTrail.transform.parent = transform;

        // create loop source
        GameObject loopAudioObject = new GameObject("GunLoopSource", typeof(AudioSource));
        loopAudioObject.transform.parent = transform;
        loopAudioObject.transform.localPosition = Vector3.zero;
        gunLoopSource = loopAudioObject.audio;
        // With minDistance at 9999, the listener stays inside full-volume range and the gun loop
        // does not fade with distance; doppler is off so the pitch never shifts with movement.
        gunLoopSource.maxDistance = 10000;
        gunLoopSource.minDistance = 9999;
        gunLoopSource.volume = 0.075f;
        gunLoopSource.dopplerLevel = 0;
        gunLoopSource.clip = AudioManager.GetClip(AudioManager.SFX.FIRE_BASIC);
    }

    private void Paused()
    {
		// Stops the basic-gun sound from repeating while the game is paused.
		gunLoopSource.loop = false;
    }

    private void OnDestroy()
    {
        // Must pair with the subscription in initialize, or the static event would keep calling
        // Paused on a destroyed component whose audio source is gone.
        GameplayManager.pauseEvent -= Paused;
    }

    public void updateFunction()
    {
        // Called once per frame. The fire checks come before the reload updates, so a weapon fired
        // this frame has its counter set to deltaTime and then advanced once more in the same
        // frame.
        setShakeSpeed("ingame");
        shake();
        laserFiring = false;
        if (Managers.Interface.controlsScript.aimIsActive)
        {
            // Touch aiming both moves the crosshair and fires the basic cannon; without touch aim
            // the gun loop is told not to repeat.
            BasicCannonControl(Managers.Interface.controlsScript.touchPos, false);
        }
        else
        {
            gunLoopSource.loop = false;
        }

        // Gamepad shooting
        var rightStick = new Vector2(GDevice.GetAxis(INPUT_AXIS.RIGHT_STICK_X), GDevice.GetAxis(INPUT_AXIS.RIGHT_STICK_Y));
        // A dead zone of 0.05 on the stick stops drift from firing the basic cannon.
        if (rightStick.magnitude > 0.05f) BasicCannonControl(rightStick, true);

        // The gamepad B button drives the same named UI button that touch uses for the special
        // weapon.
        if (GDevice.IsDown(INPUT_BUTTON.B)) Managers.Button.SetHeld("Fire Special Button");
        else if (GDevice.IsUp(INPUT_BUTTON.B)) Managers.Button.SetUp("Fire Special Button");

        // Special weapons fire only while the special control is held, the reload is ready and the
        // player is alive. The laser never sets reloadCounterSpecial, so it can fire every frame.
        if (reloadCounterSpecial == 0 && GlobalVars.playerDeath == false && Managers.Interface.controlsScript.specialIsActive)
        {
           fireSpecialCannon();
        }
        if (reloadCounterCannon == 0 && GlobalVars.playerDeath == false && (Managers.Interface.gameplayButtons[1].pressed))
        {
           fireFrontCannon();
        }
        // Switching is blocked while the heavy tutorial is shown.
        if (!Managers.Interface.heavyTutorialActive && (Managers.Interface.gameplayButtons[0].pressed || Managers.Controller.gamepadButtonXDown))
        {
            switchSpecial();
        }
        // A heavy shot is released when the special control is let go or the active special stops
        // being Heavy. heavyCharging is cleared only after the shot is spawned, because
        // fireSpecialCannonOnRelease checks it.
        if (heavyCharging)
        {
            if (!Managers.Interface.controlsScript.specialIsActive || GlobalVars.specialActive != ItemType.Heavy)
            {
                fireSpecialCannonOnRelease();
                heavyCharging = false;
            }
        }
        if (laserFiring == false && laserBullet != null)
        {
            laserAudio.audio.Stop();
            laserBullet.Hide();
        }

        // Worked example with a reload time of 0.3 and frames of 0.1 s: a shot sets 0.1, later
        // frames give about 0.2 and then 0.3, and the next frame, at or past 0.3, resets the
        // counter to 0 so the gun can fire again.
        if (reloadCounterBasic > 0 && reloadCounterBasic < reloadTimeBasic)
        {
            reloadCounterBasic += Time.deltaTime;
        }
        else if (reloadCounterBasic >= reloadTimeBasic)
        {
            reloadCounterBasic = 0;
        }

        if (reloadCounterSpecial > 0 && reloadCounterSpecial < reloadTimeSpecial)
        {
            reloadCounterSpecial += Time.deltaTime;
        }
        else if (reloadCounterSpecial >= reloadTimeSpecial)
        {
            reloadCounterSpecial = 0;
        }

        if (reloadCounterCannon > 0 && reloadCounterCannon < reloadTimeCannon)
        {
            reloadCounterCannon += Time.deltaTime;
        }
        else if (reloadCounterCannon >= reloadTimeCannon)
        {
            reloadCounterCannon = 0;
        }

        if (isImmune)
        {
            blinkUpdate();
        }

        if (laserAmmoSaveCounter < 2.0f)
        {
            laserAmmoSaveCounter += Time.deltaTime;
        }
        else {
            laserAmmoSaveCounter = 0;
            PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.LASER_AMMO], GlobalVars.ammoLaser);
        }
        updateLightning();
        trackAnimationOn();
        // Below 1 hit point, a smoke puff spawns, then smokeCounter counts up to smokeTime (0.2 s)
        // before returning to 0, which gives about one puff every 0.2 s.
        if (GlobalVars.playerHitpoints < 1)
        {
            if (smokeCounter == 0)
            {
                GameObject particles = Instantiate(Resources.Load("Particle/smoke2"), new Vector3(transform.position.x, transform.position.y + 30, -10), Quaternion.identity) as GameObject;
                particles.name = "Smoke Particle";
                smokeCounter = Time.deltaTime;
            }
            else
            {
                smokeCounter += Time.deltaTime;
                if (smokeCounter > smokeTime)
                {
                    smokeCounter = 0;
                }
            }
        }
        UpdateVehicleSpeed();

        // Switches automatically when the active special runs dry while another owned special
        // still has ammo. It waits while a heavy shot is charging, because switching would release
        // it.
        if (GlobalVars.specialActive != ItemType.None && AmmoLeft(GlobalVars.specialActive) == false && AnyAmmoLeft() == true && !heavyCharging)
        {
            switchSpecial();
        }
    }

    private void updateCannon(GameObject cannon)
    {
        // The angle from the cannon to the crosshair is clamped to the turret's range (181 to 359)
        // and applied as a rotation about z.
        var cursorAngle = MathUtils.GetAngle(cannon.transform.position, targetCursor.transform.position);

        cannon.transform.eulerAngles = Vector3.forward * ClampTurretAngle(cursorAngle, 181, 359);
    }

    private void fireBasicCannon()
    {
        var pos = new Vector2(50, 0);
        // Sets a nonzero value so the reload cycle in updateFunction starts counting.
        reloadCounterBasic = Time.deltaTime;
        // At turret level 2, barrelCounter alternates 0, 1; at level 3 it cycles 0, 1, 2. Levels 0
        // and 1 leave it unchanged.
        switch (GlobalVars.itemLevel[ItemType.Turret])
        {
            case 0:
                break;
            case 1:
                break;
            case 2:
                switch (barrelCounter)
                {
                    case 0:
                        barrelCounter++;
                        break;
                    case 1:
                        barrelCounter = 0;
                        break;
                }
                break;
            case 3:
                switch (barrelCounter)
                {
                    case 0:
                        barrelCounter++;
                        break;
                    case 1:
                        barrelCounter++;
                        break;
                    case 2:
                        barrelCounter = 0;
                        break;
                }
                break;
        }
        spawnBasicBullet(pos);

        if (AudioManager.soundEnabled == true)
        {
            // BasicCannonControl clears the loop flag right after this method returns, so Play
            // restarts the clip on each shot.
            gunLoopSource.loop = true;
            gunLoopSource.Play();
        }

        GameObject loadEffect = Instantiate(Resources.Load("Particle/particles_turret_normal"), new Vector3(basicCannonObject.transform.position.x, basicCannonObject.transform.position.y, 10), basicCannonObject.transform.rotation) as GameObject;
        // Translate works in local space, so the muzzle effect moves 50 units along the barrel's
        // facing.
        loadEffect.transform.Translate(50, 0, 0);
    }

    private void fireFrontCannon()
    {
        // Needs both ammo and ownership of the cannon. The front cannon uses the reload cycle even
        // though it has no aiming of its own here.
        if (GlobalVars.ammoCannon > 0 && GlobalVars.itemLevel[ItemType.Cannon] > 0)
        {
            reloadCounterCannon = Time.deltaTime;
            GameObject loadEffect = Instantiate(Resources.Load("Particle/particles_turret_normal"), new Vector3(frontCannonObject.transform.position.x, frontCannonObject.transform.position.y, 10), frontCannonObject.transform.rotation) as GameObject;
            loadEffect.transform.Translate(20, 0, 0);
            spawnCannonBullet(20, 0.0f);
            // While GlobalVars.tutorialChecker equals 4, shots cost no ammo.
            if (GlobalVars.tutorialChecker != 4) ConsumeAmmo(ItemType.Cannon);
            audio.PlayOneShot(AudioManager.GetClip(AudioManager.SFX.FIRE_FRONT), 0.8f);
        }
    }

    private void fireSpecialCannon()
    {
        switch (GlobalVars.specialActive)
        {
            case ItemType.Flak:
                if (GlobalVars.ammoFlak > 0)
                {
                    // Ammo is spent before the level switch, so a flak level outside 1 to 3 still
                    // costs ammo and plays the sound but spawns no pellets.
                    ConsumeAmmo(ItemType.Flak);

                    reloadCounterSpecial = Time.deltaTime;
                    GameObject loadEffect = Instantiate(Resources.Load("Particle/particles_turret_flak"), new Vector3(specialCannonObject.transform.position.x, specialCannonObject.transform.position.y, 10), specialCannonObject.transform.rotation) as GameObject;
                    loadEffect.transform.Translate(60, 0, 0);

                    // Levels 1, 2 and 3 fire 4, 6 and 8 pellets, each placed 60 units along the
                    // barrel with a small side offset and turned by 2.5 to 17.5 degrees, so they
                    // fan out.
                    switch (GlobalVars.itemLevel[ItemType.Flak])
                    {
                        case 1:

                            spawnFlakBullet(60f, -6.0f, -7.5f);
                            spawnFlakBullet(60f, -6.0f, -2.5f);
                            spawnFlakBullet(60f, 8.0f, 2.5f);
                            spawnFlakBullet(60f, 8.0f, 7.5f);

                            break;

                        case 2:

                            spawnFlakBullet(60f, -6.0f, -12.5f);
                            spawnFlakBullet(60f, -6.0f, -7.5f);
                            spawnFlakBullet(60f, -6.0f, -2.5f);
                            spawnFlakBullet(60f, 8.0f, 2.50f);
                            spawnFlakBullet(60f, 8.0f, 7.50f);
                            spawnFlakBullet(60f, 8.0f, 12.5f);

                            break;

                        case 3:

                            spawnFlakBullet(60f, -6.0f, -17.5f);
                            spawnFlakBullet(60f, -6.0f, -12.5f);
                            spawnFlakBullet(60f, -6.0f, -7.5f);
                            spawnFlakBullet(60f, -6.0f, -2.5f);
                            spawnFlakBullet(60f, 8.0f, 2.50f);
                            spawnFlakBullet(60f, 8.0f, 7.50f);
                            spawnFlakBullet(60f, 8.0f, 12.5f);
                            spawnFlakBullet(60f, -6.0f, 17.5f);

                            break;
                    }
                    audio.PlayOneShot(AudioManager.GetClip(AudioManager.SFX.FIRE_FLAK), 0.8f);
                }
                break;

            case ItemType.Heavy:

                // Starting a charge needs more ammo than the minimum charge costs (minHeavyPower ×
                // ammoCost). heavyCharging is set only after ConsumeAmmo runs, so that call
                // removes the whole minimum charge rather than a per-frame amount.
                if (heavyCharging == false)
                {
                    if (GlobalVars.ammoHeavy > GlobalVars.minHeavyPower[GlobalVars.itemLevel[ItemType.Heavy]] * GlobalVars.ammoCost[ItemType.Heavy])
                    {
                        heavyPower = GlobalVars.minHeavyPower[GlobalVars.itemLevel[ItemType.Heavy]];
                        ConsumeAmmo(ItemType.Heavy);
                        heavyCharging = true;
                    }
                }
                // Runs in the same frame the charge starts too, so the first frame already adds
                // deltaTime to heavyPower.
                if (GlobalVars.ammoHeavy > 0)
                {
                    if (heavyCharging == true)
                    {
                        heavyParticleCharge();
                        // Power rises by 1 per second held, and ammo drains at ammoCost per
                        // second, until maxHeavyPower is reached. From then on the ammo bar blinks
                        // to show the charge is full.
                        if (GlobalVars.ammoHeavy > 0 && heavyPower < GlobalVars.maxHeavyPower[GlobalVars.itemLevel[ItemType.Heavy]])
                        {
                            heavyPower += Time.deltaTime;
                            ConsumeAmmo(ItemType.Heavy);
                        }
                        else
                        {
                            Managers.Interface.ammoBar.SetBlink(true);
                        }
                    }
                }

                break;

            case ItemType.Laser:

                if (GlobalVars.ammoLaser > 0)
                {
                    // Laser ammo drains at ammoCost per second of firing, and the beam is placed
                    // 40 units forward and 5 units to the side of the special barrel.
                    ConsumeAmmo(ItemType.Laser);
                    spawnLaserBullet(40f, -5f);
                    laserFiring = true;

                    // Starts the looping laser sound once; updateFunction stops it in any frame
                    // without a laser shot.
                    if (!laserAudio.isPlaying)
                    {
                        AudioManager.Loop(laserAudio.audio, AudioManager.SFX.LASER);
                    }
                }
                break;

            case ItemType.Missile:

                if (GlobalVars.ammoMissile > 0)
                {
                    ConsumeAmmo(ItemType.Missile);
                    reloadCounterSpecial = Time.deltaTime;

                    // Levels 1, 2 and 3 fire 1, 3 and 5 missiles spread up to 17.5 degrees either
                    // side. Each missile gets a random side offset between -10 and 10, so the
                    // volley is not perfectly regular.
                    switch (GlobalVars.itemLevel[ItemType.Missile])
                    {
                        case 1:

                            spawnMissileBullet(55f, UnityEngine.Random.value * 20 - 10, 0);

                            break;

                        case 2:

                            spawnMissileBullet(55f, UnityEngine.Random.value * 20 - 10, -17.5f);
                            spawnMissileBullet(55f, UnityEngine.Random.value * 20 - 10, 0);
                            spawnMissileBullet(55f, UnityEngine.Random.value * 20 - 10, 17.5f);

                            break;

                        case 3:
                            spawnMissileBullet(55f, UnityEngine.Random.value * 20 - 10, -17.5f);
                            spawnMissileBullet(55f, UnityEngine.Random.value * 20 - 10, -8.75f);
                            spawnMissileBullet(55f, UnityEngine.Random.value * 20 - 10, 0);
                            spawnMissileBullet(55f, UnityEngine.Random.value * 20 - 10, 8.75f);
                            spawnMissileBullet(55f, UnityEngine.Random.value * 20 - 10, 17.5f);

                            break;
                    }
                    audio.PlayOneShot(AudioManager.GetClip(AudioManager.SFX.FIRE_MISSILE), 0.6f);
                }

                break;
        }
    }

    private void switchSpecial()
    {
        // The guard makes the loop end: at least one owned weapon has ammo, so the cyclic search
        // finds one. If the current weapon is the only one with ammo, the search wraps back to it.
        // An empty list never enters the loop.
        if (AnyAmmoLeft())
        {
            do
            {
                if (specialWeaponIndex < specialWeaponEquipped.Count - 1) specialWeaponIndex++;
                else specialWeaponIndex = 0;
            }
            while (!AmmoLeft(specialWeaponEquipped[specialWeaponIndex]));

            GlobalVars.specialActive = specialWeaponEquipped[specialWeaponIndex];

            enableSpecial();
        }
    }

    public void enableSpecial()
    {
        // Order: the interface shows the new weapon, the special reload time is reread, the base
        // entity activates the weapon, then the switch sound plays.
        Managers.Interface.switchWeapon();
        setWeaponVars();
        makeWeaponActive();
        audio.PlayOneShot(AudioManager.GetClip(AudioManager.SFX.WEAPON_SWITCH), 0.4f);
    }

    public void setWeaponVars()
    {
        reloadTimeSpecial = GlobalVars.GetWeaponSpeed(GlobalVars.specialActive);
    }

    private void spawnBasicBullet(Vector2 pos)
    {
        // Each spawn copies the barrel's position and rotation, initializes the projectile, then
        // translates it in local space so the offset follows the barrel's aim.
        var bullet = Managers.Gameplay.GetProjectile(ProjectileType.Basic);
        bullet.transform.position = basicCannonObject.transform.position;
        bullet.transform.rotation = basicCannonObject.transform.rotation;
        bullet.initialize();
        bullet.transform.Translate(pos.x, pos.y, 0);
    }

    private void spawnFlakBullet(float xVar, float yVar, float rotate)
    {
        var bullet = Managers.Gameplay.GetProjectile(ProjectileType.Flak);
        bullet.transform.position = specialCannonObject.transform.position;
        bullet.transform.rotation = specialCannonObject.transform.rotation;
        bullet.initialize();
        bullet.transform.Translate(xVar, yVar, 0);
        bullet.transform.Rotate(0f, 0f, rotate);
    }

    private void spawnHeavyBullet(float xVar, float yVar, float power)
    {
        var bullet = Managers.Gameplay.GetProjectile(ProjectileType.Heavy);
        bullet.transform.position = specialCannonObject.transform.position;
        bullet.transform.rotation = specialCannonObject.transform.rotation;
        // Power is set before initialize.
        bullet.setPower(power);
        bullet.initialize();
        bullet.transform.Translate(xVar, yVar, 0);
    }

    private void spawnLaserBullet(float xVar, float yVar)
    {
        laserBullet.transform.position = specialCannonObject.transform.position;
        laserBullet.transform.rotation = specialCannonObject.transform.rotation;
        laserBullet.initialize();
        laserBullet.transform.Translate(xVar, yVar, 0);

        // Muzzle flashes are throttled to one per laserEffectTime (0.1 s), while the beam itself
        // is repositioned every frame. The counter starts at 0, so the first flash comes only
        // after 0.1 s of firing.
        if (laserEffectTimeCounter > laserEffectTime)
        {
            Vector3 effectPos = specialCannonObject.transform.position;
            effectPos.z -= 5;
            GameObject loadEffect = Instantiate(Resources.Load("Particle/particles_turret_laser"), effectPos, specialCannonObject.transform.rotation) as GameObject;
            loadEffect.transform.Translate(50, 0, 0);
            laserEffectTimeCounter = 0;
        }

        laserEffectTimeCounter += Time.deltaTime;
    }

    private void spawnMissileBullet(float xVar, float yVar, float rotate)
    {
        var bullet = Managers.Gameplay.GetProjectile(ProjectileType.Missile);
        bullet.transform.position = specialCannonObject.transform.position;
        bullet.transform.rotation = specialCannonObject.transform.rotation;
        bullet.initialize();
        bullet.transform.Translate(xVar, yVar, 0);
        bullet.transform.Rotate(0f, 0f, rotate);
    }

    private void spawnCannonBullet(float xVar, float yVar)
    {
        var bullet = Managers.Gameplay.GetProjectile(ProjectileType.Cannon);
        bullet.transform.position = frontCannonObject.transform.position;
        bullet.transform.rotation = frontCannonObject.transform.rotation;
        bullet.initialize();
        bullet.transform.Translate(xVar, yVar, 0);
    }

    public void playerHit()
    {
        // A hit while immune, dead or after victory does nothing. A hit that lands removes one hit
        // point and starts the blink immunity.
        if (!isImmune)
        {
            if (GlobalVars.playerHitpoints > 0 && !Managers.Gameplay.victoryAchieved)
            {
                audio.PlayOneShot(AudioManager.GetClip(AudioManager.SFX.PLAYER_DAMAGE), 0.8f);
                GlobalVars.playerHitpoints--;
                Managers.Gameplay.playerHit();
                isImmune = true;
                Managers.MainCamera.StartShakeCamera();
                immunityBlinkCounter = 0;
                immunityCounter = 0;
                // The killing hit turns immunity back off, so the death state is not hidden by
                // blinking.
                if (GlobalVars.playerHitpoints <= 0 && GlobalVars.playerDeath == false)
                {
                    GlobalVars.playerDeath = true;
                    isImmune = false;
                }
            }
        }
    }

    private void blinkUpdate()
    {

        // Renderers toggle only at the start of each blink period, when the counter is 0, so the
        // vehicle flashes about every 0.075 s.
        if (immunityBlinkCounter == 0)
        {
            if (!immunityBlink)
            {
                immunityBlink = true;
                foreach (Renderer rendererItem in myRenderer)
                {
                    rendererItem.enabled = false;
                }
            }
            else if (immunityBlink)
            {
                immunityBlink = false;
                foreach (Renderer rendererItem in myRenderer)
                {
                    rendererItem.enabled = true;
                }
            }
        }

        immunityBlinkCounter += Time.deltaTime;

        if (immunityBlinkCounter > immunityBlinkTime)
        {
            immunityBlinkCounter = 0;
            immunityCounter++;

            // After immunityTime periods, the renderers are forced back on whatever the blink
            // phase, and the counters are reset for the next hit.
            if (immunityCounter >= immunityTime)
            {
                foreach (Renderer rendererItem in myRenderer)
                {
                    rendererItem.enabled = true;
                }
                isImmune = false;
                immunityBlinkCounter = 0;
                immunityCounter = 0;
            }
        }
    }

    /// <summary>
    /// Public, for whatever handles laser impacts. Impact particles spawn at most about every 0.05
    /// s, and the counter grows only in frames without a spawn.
    /// </summary>
    public void fireLaser(Vector3 impactPos)
    {
        if (laserImpactCounter > 0.05f)
        {
            GameObject loadEffect = Instantiate(Resources.Load("Particle/particles_turret_laser_damage"), new Vector3(impactPos.x, impactPos.y, -50), Quaternion.identity) as GameObject;
            loadEffect.name = "Laser Impact Particle";
            laserImpactCounter = 0;
        }
        else
        {
            laserImpactCounter += Time.deltaTime;
        }
    }

    private void updateLightning()
    {
        // Only at exactly 1 hit point, a lightning effect spawns about every 0.5 s.
        if (GlobalVars.playerHitpoints == 1)
        {
            if (lightningTimeCounter > 0.5f)
            {
                GameObject loadEffect = Instantiate(Resources.Load("Particle/particles_lightning"), new Vector3(transform.position.x, transform.position.y + 50, -20), Quaternion.identity) as GameObject;
                loadEffect.name = "Critical Damage Lightning";
                lightningTimeCounter = 0;
            }
            else
            {
                lightningTimeCounter += Time.deltaTime;
            }
        }
    }

    private void heavyParticleCharge()
    {
        if (heavyParticleTimeCounter > 0.2f)
        {
            GameObject loadEffect = Instantiate(Resources.Load("Particle/particles_turret_heavy"), new Vector3(specialCannonObject.transform.position.x, specialCannonObject.transform.position.y, 10), specialCannonObject.transform.rotation) as GameObject;
            loadEffect.transform.Translate(60, 0, 0);
            heavyParticleTimeCounter = 0;
        }
        else
        {
            heavyParticleTimeCounter += Time.deltaTime;
        }
    }

    private void fireSpecialCannonOnRelease()
    {
        // The release fires a single heavy shell with the charged power. Heavy ammo is saved here,
        // because ConsumeAmmo does not save it during charging.
        if (heavyCharging)
        {
            reloadCounterSpecial = Time.deltaTime;
            GameObject loadEffect = Instantiate(Resources.Load("Particle/particles_turret_heavy"), new Vector3(specialCannonObject.transform.position.x, specialCannonObject.transform.position.y, 10), specialCannonObject.transform.rotation) as GameObject;
            loadEffect.transform.Translate(60, 0, 0);
            spawnHeavyBullet(60f, 0, heavyPower);
            heavyPower = 0;
            PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.HEAVY_AMMO], GlobalVars.ammoHeavy);
            audio.PlayOneShot(AudioManager.GetClip(AudioManager.SFX.FIRE_HEAVY), 0.8f);
            Managers.Interface.ammoBar.SetBlink(false);
        }
    }

    public void trackAnimationOn()
    {
        // Track animation speed follows the vehicle's current plus boost speed, scaled by 2.5 and
        // by the frame time.
        track[GlobalVars.itemLevel[ItemType.Hull]].animation["Take 001"].speed = (GlobalVars.currentPlayerSpeed + GlobalVars.boostPlayerSpeed) * 2.5f * Time.deltaTime;
        track[GlobalVars.itemLevel[ItemType.Hull]].animation.Play();
    }

    public void ConsumeAmmo(ItemType item)
    {
        // Each case subtracts the cost and clamps the result to zero and an upper bound. Flak,
        // missile and heavy use maxAmmo for the current level, while cannon ammo is capped by the
        // cannon's item level. Cannon, flak and missile are saved at once; heavy and laser are
        // saved elsewhere.
        switch (item)
        {
            case ItemType.Cannon:
                GlobalVars.ammoCannon = Mathf.Clamp(GlobalVars.ammoCannon - GlobalVars.ammoCost[item], 0, GlobalVars.itemLevel[ItemType.Cannon]);
                PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.CANNON_AMMO], GlobalVars.ammoCannon);
                Managers.Interface.ammoBarCannon.UpdateFunction();
                break;
            case ItemType.Flak:
                GlobalVars.ammoFlak = Mathf.Clamp(GlobalVars.ammoFlak - GlobalVars.ammoCost[item], 0, GlobalVars.maxAmmo[GlobalVars.itemLevel[item]]);
                PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.FLAK_AMMO], GlobalVars.ammoFlak);
                break;
            case ItemType.Heavy:
                // The first deduction of a charge takes the minimum charge (cost × minHeavyPower);
                // later frames take cost × deltaTime.
                if (heavyCharging == false)
                {
                    GlobalVars.ammoHeavy = Mathf.Clamp(GlobalVars.ammoHeavy - GlobalVars.ammoCost[item] * GlobalVars.minHeavyPower[GlobalVars.itemLevel[item]], 0, GlobalVars.maxAmmo[GlobalVars.itemLevel[item]]);
                }
                else
                {
                    GlobalVars.ammoHeavy = Mathf.Clamp(GlobalVars.ammoHeavy - GlobalVars.ammoCost[item] * Time.deltaTime, 0, GlobalVars.maxAmmo[GlobalVars.itemLevel[item]]);
                }
                break;
            case ItemType.Laser:
                GlobalVars.ammoLaser = Mathf.Clamp(GlobalVars.ammoLaser - GlobalVars.ammoCost[item] * Time.deltaTime, 0, GlobalVars.maxAmmo[GlobalVars.itemLevel[item]]);
                break;
            case ItemType.Missile:
                GlobalVars.ammoMissile = Mathf.Clamp(GlobalVars.ammoMissile - GlobalVars.ammoCost[item], 0, GlobalVars.maxAmmo[GlobalVars.itemLevel[item]]);
                PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.MISSILE_AMMO], GlobalVars.ammoMissile);
                break;
        }
    }

    private void UpdateVehicleSpeed()
    {
        // After victory, speed grows by 200 per second with no clamp. After death, speed is fixed
        // at -70. Otherwise the vehicle oscillates.
        if (Managers.Gameplay.victoryAchieved)
        {
            vehicleSpeed += 200 * Time.deltaTime;
        }
        else if (!GlobalVars.playerDeath)
        {
            // Example of the entry: speed starts at 200 and grows by 50 per second until x passes
            // 200. The direction then flips, and the extra -400 per second below brings speed down
            // quickly to 50. Once speed turns negative, vehicleHasEntered is set, and from then on
            // speed stays within ±50 as the vehicle drifts between x = 100 and x = 200.
            vehicleSpeed += vehicleSpeedAccel * vehicleSpeedDir * Time.deltaTime;

            if (vehicleHasEntered)
            {
                vehicleSpeed = Mathf.Clamp(vehicleSpeed, -vehicleSpeedMax, vehicleSpeedMax);
            }

            if ((transform.position.x > 200 && vehicleSpeedDir == 1) || (transform.position.x < 100 && vehicleSpeedDir == -1))
            {
                vehicleSpeedDir = vehicleSpeedDir * -1;
            }

            if (vehicleSpeed < 0 && !vehicleHasEntered)
            {
                vehicleHasEntered = true;
            }

            if (transform.position.x > 200 && vehicleSpeed > vehicleSpeedMax && !vehicleHasEntered)
            {
                vehicleSpeed += -400 * Time.deltaTime;
            }
        }
        else
        {
            vehicleSpeed = -70;
        }
        // Moves the vehicle along its own x axis.
        transform.Translate(vehicleSpeed * Time.deltaTime, 0, 0);
    }

    private bool AmmoLeft(ItemType special)
    {
        bool answer = false;
        switch (special)
        {
            case ItemType.Flak:
                if (GlobalVars.ammoFlak > 0 && GlobalVars.itemLevel[ItemType.Flak] > 0) answer = true;
                break;
            case ItemType.Heavy:
                // Heavy counts as having ammo only if a full minimum charge is affordable, the
                // same test fireSpecialCannon uses to start charging. Any other item type counts
                // as empty.
                if (GlobalVars.ammoHeavy > GlobalVars.minHeavyPower[GlobalVars.itemLevel[ItemType.Heavy]] * GlobalVars.ammoCost[ItemType.Heavy] && GlobalVars.itemLevel[ItemType.Heavy] > 0) answer = true;
                break;
            case ItemType.Laser:
                if (GlobalVars.ammoLaser > 0 && GlobalVars.itemLevel[ItemType.Laser] > 0) answer = true;
                break;
            case ItemType.Missile:
                if (GlobalVars.ammoMissile > 0 && GlobalVars.itemLevel[ItemType.Missile] > 0) answer = true;
                break;
        }
        return answer;
    }

    private bool AnyAmmoLeft()
    {
        bool answer = false;
        foreach (var special in specialWeaponEquipped)
        {
            if (AmmoLeft(special)) answer = true;
        }
        return answer;
    }

    private void BasicCannonControl(Vector2 inputPos, bool gamepad)
    {
        // cannonsUpdated is cleared just before the check, so the block runs on every call.
        bool loopStopped = false;
        cannonsUpdated = false;

        if (cannonsUpdated == false)
        {
            float maxRange = 0;
            if (!gamepad)
            {
                // On touch, the range comes from how far the touch is from the targeting box, and
                // the angle already held in controlsScript is used. On gamepad, the angle is
                // worked out from the stick direction and the range stays 0.
                maxRange = Vector2.Distance(Managers.Interface.controlsScript.touchPos, Managers.Interface.controlsScript.targettingBox.transform.position);
            }
            else
            {
                Managers.Interface.controlsScript.angle = MathUtils.AbsoluteAngleBetween(Vector3.right, inputPos);
            }

            // The range is scaled by 150 and clamped to 15..60, and the crosshair is then pushed
            // out by range × 8 + 100 units. A gamepad's 0 gives 15 and so 220 units; a touch 0.2
            // away gives 30 and so 340; the far limit is 580.
            maxRange = Mathf.Clamp(maxRange * 150, 15, 60);
            var clampedAngle = ClampTurretAngle(Managers.Interface.controlsScript.angle, 181, 359);

            targetCursor.transform.position = new Vector3(basicTurretObject.transform.position.x, basicTurretObject.transform.position.y, 0);
            targetCursor.transform.localEulerAngles = Vector3.forward * clampedAngle;
            targetCursor.transform.Translate(maxRange * 8 + 100, 0, 0);
            updateCannon(basicCannonObject);
            updateCannon(specialCannonObject);

            if (reloadCounterBasic == 0 && GlobalVars.playerDeath == false)
            {
                fireBasicCannon();
            }

            if (loopStopped == false)
            {
                gunLoopSource.loop = false;
            }

            cannonsUpdated = true;
            loopStopped = true;
        }
    }

    /// <summary>
    /// Worked with left 181 and right 359: 200 becomes 181, 300 becomes 359, and angles from 0 to
    /// 181, as well as exactly 270, pass unchanged.
    /// </summary>
    private float ClampTurretAngle(float angle, float left, float right)
    {
        // Clamp to left angle
        if ((angle < 270 && angle > left))
        {
            angle = left;
        }
        // Clamp to right angle
        else if ((right < 90 && angle < right) || (right > 270 && angle > right && angle > 270) || (right > 270 && angle > 270))
        {
            angle = right;
        }

        return angle;
    }
}
