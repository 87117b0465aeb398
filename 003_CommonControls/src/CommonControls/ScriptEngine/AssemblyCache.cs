using System.Reflection;

namespace CommonControls.ScriptEngine {
	public class AssemblyCache {
		static System.Collections.Hashtable Hashtable;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ContainsKey(string key) {
			return Hashtable.ContainsKey(key);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Add(Assembly ass, string key) {
			Hashtable.Add(key, ass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Assembly GetAssembly(string key) {
			return (Assembly)Hashtable[key];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private AssemblyCache() {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static AssemblyCache() {
			Hashtable = new System.Collections.Hashtable();
		}
	}
}
