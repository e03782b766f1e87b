/*
 * Saves and loads the inspector-editable spawnInfo array as a BinaryFormatter file under the
 * project's Resources/SpawnInfo folder, named fileName plus .txt. Save writes the whole array and
 * Load replaces it. Both close the stream in finally and log serialization errors instead of
 * rethrowing them.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public class SpawnInfoEditor : MonoBehaviour
{
    public SpawnInfo[] spawnInfo;

    public void Save(string fileName, bool overwrite)
    {
        // Without overwrite, an existing file is left untouched; FileMode.Create below truncates
        // any file it opens.
        if (File.Exists(Application.dataPath + "/Resources/SpawnInfo/" + fileName + ".txt") && !overwrite)
        {
			Debug.LogError("File already exists, Select overwrite if you want to replace it.");
            return;
        }

        FileStream file = new FileStream(Application.dataPath + "/Resources/SpawnInfo/" + fileName + ".txt", FileMode.Create);

        try
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            binaryFormatter.Serialize(file, spawnInfo);
        }
        catch (System.Runtime.Serialization.SerializationException e)
        {
            Debug.LogError("Exception when loading SpawnInfo: " + e.Message);
        }
        finally
        {
            file.Close();
        }
    }

    public void Load(string fileName)
    {
        FileStream file = new FileStream(Application.dataPath + "/Resources/SpawnInfo/" + fileName + ".txt", FileMode.Open);

        try
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            // If Deserialize throws, the assignment never runs, so spawnInfo keeps its previous
            // contents.
            spawnInfo = (SpawnInfo[])binaryFormatter.Deserialize(file);
        }
        catch (System.Runtime.Serialization.SerializationException e)
        {
            Debug.LogError("Exception when loading SpawnInfo: " + e.Message);
        }
        finally
        {
            file.Close();
        }
    }
}
