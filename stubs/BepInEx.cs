// Stand-in for the BepInEx mod loader: the plug-in's base class, its logger and its attributes.
using System;
using UnityEngine;

namespace BepInEx
{
    public class BaseUnityPlugin : MonoBehaviour
    {
        protected Log Logger { get; } = new Log();
    }

    public class Log
    {
        public void LogDebug(object data) => Console.WriteLine("[Debug] " + data);
    }

    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// BepInEx keeps these values; this stub drops them.
        /// </summary>
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BepInDependency : Attribute
    {
        public enum DependencyFlags { HardDependency }

        public BepInDependency(string guid, DependencyFlags flags) { }
    }
}
