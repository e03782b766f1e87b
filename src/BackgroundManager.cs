/*
 * Builds and scrolls a layered level backdrop. OnActivate must run first: it creates the empty
 * "Terrain" GameObject that each SetTerrain...Controller call adds its component to, and the list
 * that keeps the background layers. SetBackground picks one of three presets and installs a sky, a
 * ground tile controller and several background layers, and preset 1 also adds a lightning
 * controller. Each OnUpdate then passes the shared speed to every installed controller, so they
 * all move together. The speed is 0 after OnActivate and changes only through SetSpeed.
 */
using System.Collections.Generic;
using UnityEngine;

public class BackgroundManager : MonoBehaviour
{
    /// <summary>
    /// Layers are added by SetTerrainBackgroundController and moved in the order they were added;
    /// nothing in this class removes them.
    /// </summary>
    List<TerrainBackgroundController> backgroundControllers;
    TerrainTileController terrainTileController;
    TerrainLightningController terrainLightningController;

    float speed;

    GameObject _terrain;

    public void OnActivate()
    {
        _terrain = new GameObject("Terrain");
        backgroundControllers = new List<TerrainBackgroundController>();

        speed = 0f;
    }

    public void OnUpdate()
    {
        for (int i = 0; i < backgroundControllers.Count; i++)
        {
            backgroundControllers[i].MoveObjects(speed);
        }

        // Unity's bool test on a component is false when it is missing or destroyed, so a
        // controller that was never installed is skipped.
        if (terrainTileController)
        {
            terrainTileController.MoveObjects(speed);
        }

        // Only preset 1 installs a lightning controller, so presets 0 and 2 rely on this check.
        if (terrainLightningController)
        {
            terrainLightningController.UpdateLightning(speed);
        }
    }

    public void SetSpeed(float pSpeed)
    {
        speed = pSpeed;
    }

    public void SetTerrainBackgroundController(string pObjectName, float pDistance, float pYPos, float pOutOfScreenOffset, float pRandomLowSpawn, float pRandomHighSpawn)
    {
        // Every component sits on the shared Terrain object, so destroying that object removes all
        // layers at once. The parameters go to SetVars unchanged.
        TerrainBackgroundController temp = _terrain.AddComponent<TerrainBackgroundController>();
        temp.SetVars(pObjectName, pDistance, pYPos, pOutOfScreenOffset, pRandomLowSpawn, pRandomHighSpawn);
        backgroundControllers.Add(temp);
    }

    public void SetTerrainTileController(string pObjectName, float pYPos)
    {
        // Only one tile controller is referenced. A second call adds another component to Terrain,
        // but OnUpdate moves only the newest one.
        terrainTileController = _terrain.AddComponent<TerrainTileController>();
        terrainTileController.SetVars(pObjectName, pYPos);
    }

    public void SetTerrainLightningController(string pObjectName, float pDistance)
    {
        terrainLightningController = _terrain.AddComponent<TerrainLightningController>();
        terrainLightningController.SetVars(pObjectName, pDistance);
    }

    public void SetTerrainSky(string pObjectName)
    {
        // The prefab is loaded by name from Resources/Terrain and parented to the main camera, so
        // it keeps a fixed place in view. It is turned 180 degrees about y, scaled to 0.135 by
        // 0.07, and placed 1450 units along the camera's local z and 30 up.
        GameObject sky = Instantiate(Resources.Load("Terrain/" + pObjectName), transform.position, Quaternion.identity) as GameObject;
        sky.name = "Sky";
        sky.transform.parent = Camera.main.transform;
        sky.transform.localEulerAngles = new Vector3(0, -180, 0);
        sky.transform.localScale = new Vector3(0.135f, 0.07f, 1);
        sky.transform.localPosition = new Vector3(0, 30, 1450);
    }

    public void SetTerrainFog(string pObjectName, float pYPos, float pZPos)
    {
        // Fog is spawned 100 units past GlobalVars.screenWidth on x, at the given y and z. No
        // field keeps it, so nothing here moves or removes it.
        GameObject fog = Instantiate(Resources.Load("Particle/" + pObjectName), new Vector3(GlobalVars.screenWidth + 100, pYPos, pZPos), Quaternion.identity) as GameObject;
        fog.name = "Fog";
    }

    public void SetBackground(int backgroundType)
    {
        // Values other than 0, 1 and 2 match no case and install nothing, and each call adds on
        // top of what earlier calls installed. For example, preset 0 adds nine layers, with its
        // two cloud layers placed relative to GlobalVars.screenHeight (40 below it and 15 above
        // it). Preset 1 adds six layers and preset 2 adds five.
        switch (backgroundType)
        {
            case 0:

                Managers.Background.SetTerrainSky("Sky Barren");
                Managers.Background.SetTerrainTileController("Tile Ground Barren", 40);

                Managers.Background.SetTerrainBackgroundController("Grass", 0, 90, 200, 200, 200);
                Managers.Background.SetTerrainBackgroundController("Rock", 200, 90, 100, 120, 420);
                Managers.Background.SetTerrainBackgroundController("HillFront", 500, 60, 500, 150, 350);
                Managers.Background.SetTerrainBackgroundController("HillBack", 700, 60, 500, 150, 350);
                Managers.Background.SetTerrainBackgroundController("BigRock", 800, 90, 200, 320, 620);
                Managers.Background.SetTerrainBackgroundController("Building", 850, 110, 200, 420, 570);
                Managers.Background.SetTerrainBackgroundController("City", 925, 90, 400, 250, 450);
                Managers.Background.SetTerrainBackgroundController("Cloud", 900, GlobalVars.screenHeight - 40, 500, 200, 250);
                Managers.Background.SetTerrainBackgroundController("DarkCloud", 800, GlobalVars.screenHeight + 15, 400, 200, 250);

                break;
            case 1:

                Managers.Background.SetTerrainSky("Sky Night");
                Managers.Background.SetTerrainTileController("Tile Ground Night", 40);

                Managers.Background.SetTerrainBackgroundController("NightGrass", 0, 90, 200, 200, 200);
                Managers.Background.SetTerrainBackgroundController("NightStone", 700, 0, 300, 200, 300);
                Managers.Background.SetTerrainBackgroundController("NightBuilding", 850, 110, 200, 100, 200);
                Managers.Background.SetTerrainBackgroundController("NightClockwork", 925, 0, 400, 750, 950);

                Managers.Background.SetTerrainBackgroundController("NightCloud", 800, GlobalVars.screenHeight, 400, 200, 250);
                Managers.Background.SetTerrainBackgroundController("NightDarkCloud", 900, GlobalVars.screenHeight - 40, 500, 200, 250);

                Managers.Background.SetTerrainLightningController("Lightning", 875);

                break;
            case 2:

                Managers.Background.SetTerrainSky("Sky Powerplant");
                Managers.Background.SetTerrainTileController("Tile Ground Powerplant", 40);

                Managers.Background.SetTerrainBackgroundController("PowerplantRock", 200, 80, 200, 80, 320);
                Managers.Background.SetTerrainBackgroundController("PowerplantBuilding", 700, 90, 200, 100, 300);
                Managers.Background.SetTerrainBackgroundController("PowerplantCoolerFront", 800, 90, 400, 800, 900);
                Managers.Background.SetTerrainBackgroundController("PowerplantCoolerBack", 900, 20, 500, 500, 750);
                Managers.Background.SetTerrainBackgroundController("PowerplantCloud", 200, GlobalVars.screenHeight + 2, 500, 200, 250);

                break;
        }
    }
}
