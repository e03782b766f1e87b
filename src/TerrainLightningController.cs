using UnityEngine;

/// <summary>
/// Component for handling spawning of lightning objects in the background.
/// </summary>
public class TerrainLightningController : MonoBehaviour
{
    /// <summary>
    /// The lightning object.
    /// </summary>
    private GameObject lightningObject;

    /// <summary>
    /// The distance.
    /// </summary>
    private float distance;

    /// <summary>
    /// The distance speed mod.
    /// </summary>
    private float distanceSpeedMod;

    /// <summary>
    /// The z offset.
    /// </summary>
    private float zOffset = 100;

    /// <summary>
    /// The burst time.
    /// </summary>
    private float burstTime = 0.2f;

    /// <summary>
    /// The interval time.
    /// </summary>
    private float intervalTime = 2f;

    /// <summary>
    /// Cached timer for the burst duration
    /// </summary>
    private float burstCounter;

    /// <summary>
    /// Cached timer for the interval between bursts
    /// </summary>
    private float intervalCounter;

    /// <summary>
    /// Sets the variables.
    /// </summary>
    /// <param name="pObjectName">P object name.</param>
    /// <param name="pDistance">P distance.</param>
    public void SetVars(string pObjectName, float pDistance)
    {
        distance = pDistance;

        // The same parallax factor as the background objects; distance 1000 stays still.
        distanceSpeedMod = (1000 - pDistance) * 0.001f;

        GameObject objClone = (GameObject)Instantiate(Resources.Load("Terrain/" + pObjectName), new Vector3(0, 0, 0), Quaternion.identity);
        objClone.SetActive(false);
        lightningObject = objClone;
    }

    /// <summary>
    /// Updates the lightning.
    /// </summary>
    /// <param name="speed">Speed.</param>
    public void UpdateLightning(float speed)
    {
        lightningObject.transform.Translate(-speed * distanceSpeedMod * Time.deltaTime, 0, 0);

        intervalCounter += Time.deltaTime;

        if (intervalCounter > intervalTime)
        {
            SetLightning();
            intervalCounter = 0f;
            // The next flash comes after a random 1 to 2 seconds.
            intervalTime = 1 + (Random.value * 1);
        }
        // A burstCounter above zero means a flash is showing; it is hidden after 0.2 seconds.
        if (burstCounter > 0f)
        {
            burstCounter += Time.deltaTime;

            if (burstCounter > burstTime)
            {
                burstCounter = 0f;
                lightningObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Sets the lightning.
    /// </summary>
    private void SetLightning()
    {
        lightningObject.SetActive(true);
        
        float xPos = Mathf.Round(Random.value * GlobalVars.screenWidth);
        
        lightningObject.transform.position = new Vector3(xPos, 90, distance + zOffset);

        // Starting the counter above zero marks the flash as active.
        burstCounter = Time.deltaTime;
    }
}
