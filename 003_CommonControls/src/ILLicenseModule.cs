/*
 * Runs an integrity check in the static constructor. It resolves a type from a metadata token,
 * reads its assembly's public key token, Base64-encodes it, passes that with a fixed string to
 * ComputeHash, and compares the result to a fixed string. On a mismatch it calls Fail repeatedly.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

internal partial class ILLicenseModule
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public ILLicenseModule()
	{
		Initialize();
		Initialize(this);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	static ILLicenseModule()
	{
		// The calls run innermost first: token, handle, type, assembly, name, key token, Base64,
		// hash, comparison.
		if (NotEqual(ComputeHash(ToBase64(GetPublicKeyToken(GetAssemblyName(GetTypeFromHandle(GetTypeHandle(33554482)).Assembly))), "ehQiNi2YM"), "G/+R7r1mvvE8tlx5YtTdSHB9UBIaIwbAXLWI0/uCyGg="))
		{
			// The loop has no exit, so type initialization can only leave it if Fail throws.
			while (true)
			{
				Fail();
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void Initialize()
	{
		PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
	}

	internal static bool ReturnTrue()
	{
		return true;
	}

	internal static bool ReturnFalse()
	{
		return false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static RuntimeTypeHandle GetTypeHandle(int token)
	{
		return CGDPJFGPFALNEKJNPJPKNMCKLDHNCOCHCFNK.IGNBMHIPGKGPLIBHBLEBKMMFFPDNGOCGGEBM.e53w34m968awCm9P85taUZe(token);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Type GetTypeFromHandle(RuntimeTypeHandle typeHandle)
	{
		return Type.GetTypeFromHandle(typeHandle);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetAssemblyName(object obj)
	{
		// Each object-typed helper casts its argument, so a wrong type throws
		// InvalidCastException.
		return ((Assembly)obj).GetName();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetPublicKeyToken(object obj)
	{
		return ((AssemblyName)obj).GetPublicKeyToken();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object ToBase64(object obj)
	{
		return Convert.ToBase64String((byte[])obj);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object ComputeHash(object o, object v)
	{
		return OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.INJKCDKKNDMOFPELMNMAPNKJGMPPMNEOBPPO((string)o, (string)v);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool NotEqual(object o, object v)
	{
		// String != compares values ordinally, not references, and accepts null on either side.
		return (string)o != (string)v;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void Fail()
	{
		OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.ce4DmfsmSrOT856tDgfrkMb();
	}
}
