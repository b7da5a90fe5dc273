// Stands in for the AldaVio application: finding the plug-in classes in the assemblies of a folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AldaVio.Interfaces;

namespace AldaVio.WorkSpace
{
    public static class PluginFinder
    {
        /// <summary>
        /// Every class implementing IPluginCore, public or not, in the assemblies (*.dll) of the folder, by file name.
        /// An assembly that cannot be read adds a message and is skipped.
        /// </summary>
        public static List<Type> FindPluginTypes(string folder, List<string> messages)
        {
            List<Type> found = new List<Type>();
            if (!Directory.Exists(folder))
                return found;
            foreach (string file in Directory.GetFiles(folder, "*.dll").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
            {
                Type[] types;
                try
                {
                    Assembly asm = Assembly.LoadFrom(file);
                    try
                    {
                        types = asm.GetTypes();
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        types = ex.Types.Where(t => t != null).ToArray();
                    }
                }
                catch (Exception ex)
                {
                    messages.Add(string.Format("Cannot load {0}: {1}", Path.GetFileName(file), ex.Message));
                    continue;
                }
                found.AddRange(types.Where(t => typeof(IPluginCore).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract));
            }
            return found;
        }
    }
}
