// Plain stand-in for the BepInEx mod loader's plugin types, which can't be had here.
using System;
using BepInEx.Logging;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BaseUnityPlugin
    {
        protected ManualLogSource Logger { get; } = new ManualLogSource();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogInfo(object data)
        {
            Console.WriteLine(data);
        }
    }
}
