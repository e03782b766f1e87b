using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Component for managing tiled terrain objects.
/// </summary>
public class TerrainBackgroundController : MonoBehaviour
{
    /// <summary>
    /// Cached last object that move, to set a distance from that object when spawning a new one
    /// </summary>
    private GameObject lastObjectMoved;
    
    /// <summary>
    /// Name of the background object that this instance controls
    /// </summary>
    private string backgroundObjectName;
    
    /// <summary>
    /// Number of background objects
    /// </summary>
    private int numberOfObjects;

    /// <summary>
    /// The out of screen offset.
    /// </summary>
    private float outOfScreenOffset;

    /// <summary>
    /// The distance speed mod.
    /// </summary>
    private float distanceSpeedMod;

    /// <summary>
    /// The random low spawn.
    /// </summary>
    private float randomLowSpawn;

    /// <summary>
    /// The random high spawn.
    /// </summary>
    private float randomHighSpawn;

    /// <summary>
    /// The y position.
    /// </summary>
    private float yPos;

    /// <summary>
    /// The z position.
    /// </summary>
    private float zPos;

    /// <summary>
    /// The z offset.
    /// </summary>
    private float zOffset = 100;
    /// <summary>
    /// A small z step added per placement so overlapping objects don't z-fight.
    /// </summary>
    private float zMod;

    /// <summary>
    /// List of all background objects
    /// </summary>
    private List<GameObject> backgroundObjects = new List<GameObject>();
    /// <summary>
    /// Child indices start at 1; this remembers the last one so it isn't picked twice in a row.
    /// </summary>
    private int lastItemNumber = 1;

    /// <summary>
    /// Sets the variables.
    /// </summary>
    /// <param name="pObjectName">P object name.</param>
    /// <param name="pDistance">P distance.</param>
    /// <param name="pYPos">P y position.</param>
    /// <param name="pOutOfScreenOffset">P out of screen offset.</param>
    /// <param name="pRandomLowSpawn">P random low spawn.</param>
    /// <param name="pRandomHighSpawn">P random high spawn.</param>
    public void SetVars(string pObjectName, float pDistance, float pYPos, float pOutOfScreenOffset, float pRandomLowSpawn, float pRandomHighSpawn)
    {
        backgroundObjectName = pObjectName;
        zPos = pDistance;

        // Parallax: distance 0 moves at full speed and 1000 does not move; for example 600 gives
        // 0.4.
        distanceSpeedMod = (1000 - pDistance) * 0.001f;

        yPos = pYPos;
        outOfScreenOffset = pOutOfScreenOffset;
        randomLowSpawn = pRandomLowSpawn;
        randomHighSpawn = pRandomHighSpawn;

        float coveredWidth = 0;
        // Creates enough objects to cover the screen, the offset and 200 more at the minimum
        // spacing.
        do
        {
            AddNewObject();
            coveredWidth = coveredWidth+(randomLowSpawn);
        }
        while (coveredWidth < (GlobalVars.screenWidth + outOfScreenOffset) + 200);
    }

    /// <summary>
    /// Moves the objects.
    /// </summary>
    /// <param name="speed">Speed.</param>
    public void MoveObjects(float speed)
    {
        for (int i = 0; i < backgroundObjects.Count; i++)
            {
            backgroundObjects[i].transform.Translate(-speed * distanceSpeedMod * Time.deltaTime, 0, 0);

            // Objects that scroll past the left edge are recycled to the right of the last placed
            // one.
            if (backgroundObjects[i].transform.position.x < -outOfScreenOffset)
            {
                SetNewObject(backgroundObjects[i]);
            }
        }
    }

    /// <summary>
    /// Adds the new object to the list as a child of the object holder
    /// </summary>
    private void AddNewObject()
    {
        GameObject objClone = (GameObject)Instantiate(Resources.Load("Terrain/Background/" + backgroundObjectName), new Vector3(0, 0, 0), Quaternion.identity);
        objClone.name = backgroundObjectName;
        numberOfObjects = objClone.transform.childCount;

        backgroundObjects.Add(objClone);
        SetNewObject(objClone);
    }

    /// <summary>
    /// Sets the new object to spawn
    /// </summary>
    /// <param name="pObject">P object.</param>
    private void SetNewObject(GameObject pObject)
    {
        float lastObjectX;

        // With none placed yet, the chain starts just off the left edge.
        if(!lastObjectMoved)
        {
            lastObjectX = -outOfScreenOffset;
        }else
        {
            lastObjectX = lastObjectMoved.transform.position.x;
        }


        foreach (Transform child in pObject.transform)
        {
            child.gameObject.SetActive(false);
        }

        int itemNumber = 1;
        // With one child it is always shown; otherwise the random pick is repeated until it
        // differs from the last one.
        if (numberOfObjects > 1)
        {
            do
            {
                itemNumber = Random.Range(1, numberOfObjects + 1);
            }
            while (itemNumber == lastItemNumber);
            lastItemNumber = itemNumber;
        }

        int i = 0;
        foreach (Transform child in pObject.transform)
        {
            i++;
            if (i == itemNumber)
            {
                child.gameObject.SetActive(true);
                break;
            }
        }

        // Spacing is a random value between low and high.
        float randomSpawnAdjustment = randomLowSpawn + (Random.value * (randomHighSpawn - randomLowSpawn));

        pObject.transform.position = new Vector3(lastObjectX + randomSpawnAdjustment, yPos, zPos + zOffset + zMod);

        lastObjectMoved = pObject;
        // zMod keeps growing each time an object is placed.
        zMod += 0.1f;
    }
}
