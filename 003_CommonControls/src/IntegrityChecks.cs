/*
 * Four private structs each run an assembly identity check in their static constructor, which the
 * runtime executes before the first access to any static member of that struct. Each check
 * resolves a fixed metadata token through TokenResolver to a type and takes that type's assembly
 * name and public key token. It converts the token bytes to Base64 text, passes that text and a
 * second fixed string to INJKCDKKNDMOFPELMNMAPNKJGMPPMNEOBPPO by way of Hash, and compares the
 * result with a fixed expected string. On a mismatch the constructor calls Fail in an endless
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class IntegrityChecks
{
	internal static Dictionary<string, int> Values;

	/// <summary>
	/// Declares no fields, so Explicit layout with Size = 32 only sets the instance size; all of
	/// its work is in the static constructor.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 32)]
	private struct FirstCheck
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static FirstCheck()
		{
			// Read it inside out: token 33554489 becomes a RuntimeTypeHandle, then a Type, its
			// Assembly, that assembly's AssemblyName, the public key token bytes and their Base64
			// text; Hash combines that text with the second string, and Differs compares the
			// result to the expected value. An exception anywhere in this chain, such as a failed
			// cast, reaches the caller as a TypeInitializationException.
			if (Differs(Hash(ToBase64(GetPublicKeyToken(GetAssemblyName(GetTypeFromHandle(ResolveTypeHandle(33554489)).Assembly))), "e3FlV8mkg"), "FlxpMuzHHtTJfgvzQngcYtMYFpQR7UKDda6+00AdQLQ="))
			{
				// Fail is called again each time it returns, so a mismatch never lets the static
				// constructor complete normally.
				while (true)
				{
					Fail();
				}
			}
		}

		/// <summary>
		/// Delegates to TokenResolver, whose static constructor sets CurrentModule first, so the
		/// token is looked up in the first module of the assembly that contains TokenResolver.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return RuntimeMetadata.TokenResolver.ResolveTypeHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
		{
			return Type.GetTypeFromHandle(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyName(object e)
		{
			return ((Assembly)e).GetName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPublicKeyToken(object e)
		{
			return ((AssemblyName)e).GetPublicKeyToken();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBase64(object e)
		{
			return Convert.ToBase64String((byte[])e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Hash(object e, object x)
		{
			// Casts both arguments to string, so a non-string argument throws
			// InvalidCastException; the result is whatever INJKCDKKNDMOFPELMNMAPNKJGMPPMNEOBPPO
			// returns.
			return OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.INJKCDKKNDMOFPELMNMAPNKJGMPPMNEOBPPO((string)e, (string)x);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool Differs(object e, object x)
		{
			// String inequality is an ordinal, case-sensitive value comparison, so a single
			// differing character counts as a mismatch.
			return (string)e != (string)x;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Fail()
		{
			OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.ce4DmfsmSrOT856tDgfrkMb();
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}
	}

	/// <summary>
	/// Runs the same check as FirstCheck with its own token, second string and expected value, but
	/// reads the public key token and compares inline, so it declares no GetPublicKeyToken or
	/// Differs helper.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 16)]
	private struct SecondCheck
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static SecondCheck()
		{
			// The != here is the same ordinal comparison that Differs performs in the other
			// checks.
			if ((string)Hash(ToBase64(((AssemblyName)GetAssemblyName(GetTypeFromHandle(ResolveTypeHandle(33554490)).Assembly)).GetPublicKeyToken()), "eulmjJFQ8") != "yMuz2KMODZ/r4PwotYgRK/ZdA61urOFSrkcflciODl8=")
			{
				while (true)
				{
					Fail();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return RuntimeMetadata.TokenResolver.ResolveTypeHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
		{
			return Type.GetTypeFromHandle(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyName(object e)
		{
			return ((Assembly)e).GetName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBase64(object e)
		{
			return Convert.ToBase64String((byte[])e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Hash(object e, object x)
		{
			return OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.INJKCDKKNDMOFPELMNMAPNKJGMPPMNEOBPPO((string)e, (string)x);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Fail()
		{
			OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.ce4DmfsmSrOT856tDgfrkMb();
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}
	}

	/// <summary>
	/// Runs the same sequence with token 33554491; the Base64 conversion is called inline, so this
	/// struct has no ToBase64 helper.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 18)]
	private struct ThirdCheck
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ThirdCheck()
		{
			if (Differs(Hash(Convert.ToBase64String((byte[])GetPublicKeyToken(GetAssemblyName(GetTypeFromHandle(ResolveTypeHandle(33554491)).Assembly))), "e6MnArxwL"), "0+a5Bs0HcZYzy8cWJfWH8AxEqWOOBz5cvGnlcBdyVHQ="))
			{
				while (true)
				{
					Fail();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return RuntimeMetadata.TokenResolver.ResolveTypeHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
		{
			return Type.GetTypeFromHandle(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyName(object e)
		{
			return ((Assembly)e).GetName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPublicKeyToken(object e)
		{
			return ((AssemblyName)e).GetPublicKeyToken();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Hash(object e, object x)
		{
			return OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.INJKCDKKNDMOFPELMNMAPNKJGMPPMNEOBPPO((string)e, (string)x);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool Differs(object e, object x)
		{
			return (string)e != (string)x;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Fail()
		{
			OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.ce4DmfsmSrOT856tDgfrkMb();
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}
	}

	/// <summary>
	/// Calls TokenResolver.ResolveTypeHandle directly for token 33554492, so this struct declares
	/// no ResolveTypeHandle of its own.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 15)]
	private struct FourthCheck
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static FourthCheck()
		{
			if (Differs(Hash(ToBase64(GetPublicKeyToken(GetAssemblyName(GetTypeFromHandle(RuntimeMetadata.TokenResolver.ResolveTypeHandle(33554492)).Assembly))), "eEmoIPia3"), "JvZYKjzrq7VfKg/qGQtCB87twxvHu7F3JlkiMKkxVGM="))
			{
				while (true)
				{
					Fail();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
		{
			return Type.GetTypeFromHandle(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyName(object e)
		{
			return ((Assembly)e).GetName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPublicKeyToken(object e)
		{
			return ((AssemblyName)e).GetPublicKeyToken();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBase64(object e)
		{
			return Convert.ToBase64String((byte[])e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Hash(object e, object x)
		{
			return OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.INJKCDKKNDMOFPELMNMAPNKJGMPPMNEOBPPO((string)e, (string)x);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool Differs(object e, object x)
		{
			return (string)e != (string)x;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Fail()
		{
			// Each struct's Fail makes this same call, so a mismatch in any of the four checks
			// leads to the same action.
			OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.ce4DmfsmSrOT856tDgfrkMb();
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}
	}
}
