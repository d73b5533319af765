/*
 * Removes entry 9 from a cell module's Photon instantiation data before the game's own
 * OnPhotonInstantiate runs, so that handler never sees it. The data is parsed into an int-keyed
 * dictionary, the entry is removed, and the rest is flattened back onto the photon view.
 */
using System.Collections.Generic;
using HarmonyLib;
using CG.Ship.Modules;
using BepInEx.Logging;
using Photon.Pun;

[HarmonyPatch(typeof(CellModule), nameof(CellModule.OnPhotonInstantiate))]
public class CellModulePatch
{
    /// <summary>
    /// Stays null until InitializeLogger is called; every use goes through ?. so logging is skipped
    /// rather than failing.
    /// </summary>
    private static ManualLogSource logger;

    public static void InitializeLogger(ManualLogSource logSource)
    {
        logger = logSource;
    }

    static void Prefix(CellModule __instance, ref PhotonMessageInfo info)
    {
        logger?.LogInfo("OnPhotonInstantiate Prefix called");
        Dictionary<int, object> dictionaryData = InstantiationDataParser.ParseInstantiationData(info.photonView.InstantiationData);
        logger?.LogInfo("Fetched DictionaryData.");
        if (dictionaryData.ContainsKey(9)) // 9 is DeconstructionKey.
        {
            logger?.LogInfo("Found DeconstructionKey");
            dictionaryData.Remove(9);
            object[] objectArray = ConvertDictionaryToArray(dictionaryData);
            // The field is written by reflection; data without key 9 is left as it was.
            Traverse.Create(info.photonView).Field("instantiationDataField").SetValue(objectArray);
            logger?.LogInfo("Applied Deconstruction to Station.");
        }
    }

    /// <summary>
    /// Flattens into alternating key, value slots: {1: a, 4: b} gives [1, a, 4, b]; an empty
    /// dictionary gives an empty array.
    /// </summary>
    private static object[] ConvertDictionaryToArray(Dictionary<int, object> dictionary)
    {
        int size = dictionary.Count * 2;
        object[] objectArray = new object[size];
        int index = 0;
        foreach (var kvp in dictionary)
        {
            objectArray[index++] = kvp.Key;
            objectArray[index++] = kvp.Value;
        }
        return objectArray;
    }

}
