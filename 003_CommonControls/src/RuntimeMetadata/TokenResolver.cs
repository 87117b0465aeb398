/*
 * Resolves metadata tokens to runtime type and field handles against a single module captured
 * during type initialization. The static constructor calls EnsureInitialized, then stores the
 * handle of the first module of the assembly that contains TokenResolver in CurrentModule.
 * ResolveTypeHandle and ResolveFieldHandle both read that field, and the runtime runs the static
 * constructor before either of them executes.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace RuntimeMetadata
{
	internal partial class TokenResolver
	{
		internal static ModuleHandle CurrentModule;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return TokenResolver.CurrentModule.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return TokenResolver.CurrentModule.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TokenResolver()
		{
			TokenResolver.EnsureInitialized();
			// EnsureInitialized runs before the instance is handed to
			// AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL, so GuardState.Initialize has already been
			// called by then.
			TokenResolver.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TokenResolver()
		{
			TokenResolver.EnsureInitialized();
			// Index 0 takes the first entry returned by GetModules; the object-typed helpers mean
			// the result is cast back to object[] and then to Module.
			TokenResolver.CurrentModule = TokenResolver.GetModuleHandle(((object[])TokenResolver.GetModules(TokenResolver.GetTypeFromHandle(typeof(TokenResolver).TypeHandle).Assembly))[0]);
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EnsureInitialized()
		{
			RuntimeGuard.GuardState.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
		{
			return Type.GetTypeFromHandle(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModules(object e)
		{
			return ((Assembly)e).GetModules();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ModuleHandle GetModuleHandle(object e)
		{
			return ((Module)e).ModuleHandle;
		}
	}
}
