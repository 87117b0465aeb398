/*
 * Supplies Initialize, which TokenResolver calls before its own setup and which has an empty body,
 * plus a constructor that passes each new instance to AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL.
 */
using System.Runtime.CompilerServices;

namespace RuntimeGuard
{
	internal partial class GuardState
	{
		private static bool enabled;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Report(string e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GuardState()
		{
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static GuardState()
		{
		}
	}
}
