/*
 * Name and version of an assembly (the program), as the about box and the update check show them.
 */
using System.Reflection;

namespace SolbeRex
{
    class ToolNameVersion
    {
        public string FullName;
        public string Name;
        public string Version;

        public ToolNameVersion(Assembly assembly)
        {
            AssemblyName name = assembly.GetName();
            FullName = assembly.FullName;
            Name = name.Name;
            Version = name.Version.ToString();
        }
    }
}
