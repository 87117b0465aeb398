/*
 * Keeps one static, string-keyed table of assemblies that the static constructor creates before
 * any member can use it; callers look up, test and add entries by key.
 */
using System.Reflection;

namespace CommonControls.ScriptEngine {
	public class AssemblyCache {
		static System.Collections.Hashtable assemblies;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ContainsKey(string key) {
			return assemblies.ContainsKey(key);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Add(Assembly assembly, string key) {
			// Hashtable.Add throws ArgumentException if the key is already present, so ContainsKey
			// can be checked first.
			assemblies.Add(key, assembly);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Assembly GetAssembly(string key) {
			// A key that is not present yields null, not an exception.
			return (Assembly)assemblies[key];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private AssemblyCache() {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static AssemblyCache() {
			assemblies = new System.Collections.Hashtable();
		}
	}
}
