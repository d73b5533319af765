/*
 * Plugin entry point that hands its logger to the cell module patch and applies every Harmony
 * patch in this assembly.
 */
using BepInEx;
using HarmonyLib;
using BepInEx.Logging;
using DismantleAllStationsMod;

namespace DismantleAllStationsMod
{
    [BepInPlugin("com.Dalsator.VoidCrewCoreMods", "DismantleAllStationsMod", "1.0.1")]
    public class DismantleAllStationsPlugin : BaseUnityPlugin
    {
        private Harmony harmony;
        private static ManualLogSource modLogger;

        void Awake()
        {
            modLogger = Logger;
            // The logger is shared before PatchAll so the prefix can log from its first call.
            CellModulePatch.InitializeLogger(modLogger);

            modLogger.LogInfo("Initializing MyModPlugin");

            harmony = new Harmony("com.Dalsator.VoidCrewCoreMods");
            harmony.PatchAll();

            modLogger.LogInfo("Harmony patches applied");

        }
    }
}
