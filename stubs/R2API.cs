// Stand-in for the R2API library: the sound banks that plug-ins hand to the game, and the submodule attribute.
using System;
using System.Collections.Generic;

namespace R2API
{
    public static class SoundAPI
    {
        public static readonly List<byte[]> SoundBanks = new List<byte[]>();
    }
}

namespace R2API.Utils
{
    public class R2APISubmoduleDependency : Attribute
    {
        /// <summary>
        /// R2API loads these submodules; this stub ignores them.
        /// </summary>
        public R2APISubmoduleDependency(params string[] submodules) { }
    }
}
