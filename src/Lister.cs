/*
 * Gathers the assemblies loaded in the current app domain plus everything they reference,
 * transitively, loading references as needed; a shared set of full names lists each once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
 
namespace AssemblyLister {
    public static class Lister {
        public static IEnumerable<Assembly> AllAssemblies {
            get {
                var seen = new HashSet<string>();
                // ToList runs the whole walk now, so each read of the property walks again with a
                // fresh set.
                return AppDomain.CurrentDomain.GetAssemblies().SelectMany(asm => DeepWalkReferences(asm, seen)).ToList();
            }
        }

        private static IEnumerable<Assembly> DeepWalkReferences(
            this Assembly assembly, HashSet<string> seen = null) {
            seen = seen ?? new HashSet<string>();
            // Add returns false for a name already walked, which also ends reference cycles.
            if (!seen.Add(assembly.FullName)) {
                return Enumerable.Empty<Assembly>();
            }
            var result = new List<Assembly>();
            result.Add(assembly);
            foreach (var dependency in assembly.GetReferencedAssemblies()) {
                if (!seen.Contains(dependency.FullName)) {
                    try {
                        // If loading fails, this reference and everything beneath it are skipped.
                        var child = Assembly.Load(dependency);
                        result.AddRange(DeepWalkReferences(child, seen));
                    } catch {
                    }
                }
            }
            return result;
        }
    }
}
