/*
 * Serializable plain data pairing an assembly name with a location string, holding no logic.
 */
using System;

namespace CommonControls.Communication
{
    [Serializable]
    public class AssemblyResolverRequest
    {
        public string AssemblyName { get; set; }
        public string AssemblyLocation { get; set; }
    }
}
