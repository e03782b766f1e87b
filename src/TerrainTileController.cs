using System.Collections.Generic;
using UnityEngine;

public class TerrainTileController : MonoBehaviour
{
    /// <summary>
    /// The tile number.
    /// </summary>
    private int tileNumber;

    /// <summary>
    /// The yPos.
    /// </summary>
    private float yPos;
    
    /// <summary>
    /// Name of the tile.
    /// </summary>
    private string tileName;
    
    /// <summary>
    /// List of tiles
    /// </summary>
    private List<GameObject> tiles = new List<GameObject>();

    /// <summary>
    /// Sets the variables.
    /// </summary>
    /// <param name="pObjectName">P object name.</param>
    /// <param name="pYPos">P y position.</param>
    public void SetVars(string pObjectName, float pYPos)
    {
        tileName = pObjectName;
        yPos = pYPos;

        // Tiles are 100 wide; there are 3 more than fill the screen so wrapping never shows a gap.
        tileNumber = (int)Mathf.Ceil(GlobalVars.screenWidth / 100) + 3;

        for (int i = 0; i < tileNumber; i++)
        {
            tiles.Add((GameObject)Instantiate(Resources.Load("Terrain/" + tileName), new Vector3(i * 100, yPos, -30), Quaternion.identity));
            tiles[i].name = tileName + i;
            // Tiles cycle through three columns of the texture's fourth row.
            tiles[i].GetComponent<GroundRect>().SetUV(i % 3, 3);
            tiles[i].GetComponent<GroundRect>().Initialize();
        }
    }

    /// <summary>
    /// Moves the objects.
    /// </summary>
    /// <param name="speed">Speed.</param>
    public void MoveObjects(float speed)
    {
        for (int i = 0; i < tiles.Count; i++)
            {
            // Speed is rounded to a whole number so all tiles shift by the same amount.
            tiles[i].transform.Translate(Mathf.Round(-speed) * Time.deltaTime, 0, 0);

            if (tiles[i].transform.position.x < -75)
            {
                // A tile past -75 jumps forward by the total row width and keeps its spacing.
                tiles[i].transform.Translate(tiles.Count * 100, 0, 0);
            }
        }
    }
}
