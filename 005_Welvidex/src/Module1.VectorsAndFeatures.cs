/*
 * Provides the low-level helpers behind feature queries on a WelvidexInfo instance. It covers
 * building, moving and destroying 24-byte narrow string objects and ints, bookkeeping for growable
 * arrays of 24-byte AppInfoStringSlot and 48-byte tFeatFunctionality entries, and accessors for
 * tree nodes and iterators. Each array is three pointer words (first, last, end of storage), and
 * every size here is a byte difference divided by the element size. The WelvidexInfo methods share
 * a FlexWrapper kept at offset 8. GetOrCreateFlexWrapper creates it on first use, and the setters
 * and queries call it before writing strings into the slot area addressed by the word at offset 4
 * or forwarding to feature calls. Construction helpers zero size and capacity before calling bdy
 * and a copy or move. If a guarded step throws, the finally block hands the target to delete.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Copies *_V0 into *_Ptr when the target is non-null and does nothing for a null target. The
    /// completed flag stays false only if the store throws; the finally block then passes the
    /// original pointer to delete and the exception keeps propagating. _Al is not read.
    /// </summary>
    internal static unsafe void GuardedStoreInt(std.IntConstructAllocator* _Al, int* _Ptr, int* _V0)
    {
        int* target = _Ptr;
        bool completed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe int* PassThroughIntPtr(int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Performs the same store as GuardedStoreInt without the try/finally. A null _Ptr is skipped
    /// and the allocator argument is ignored.
    /// </summary>
    internal static unsafe void StoreIntIfNotNull(std.IntConstructAllocator* _Al, int* _Ptr, int* _V0)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_V0;
        }
    }

    /// <summary>
    /// Returns an empty tag value without reading first or last, so the tag only selects the
    /// object-range overloads such as DestroyObjectRange.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag DefaultNonscalarIteratorTag(std.NarrowString* first, std.NarrowString* last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Walks [_First, _Last) in 24-byte steps and calls bdy with true on each object. Equal
    /// pointers mean an empty range with no calls. _Last must be reachable from _First in whole
    /// 24-byte steps, because the loop stops only on exact equality.
    /// </summary>
    internal static unsafe void DestroyObjectRange(std.NarrowString* _First, std.NarrowString* _Last, std.NarrowStringAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                bdy(_First, true, 0u);
                // Each object occupies 24 bytes, with its size word at offset 16 and its capacity
                // word at offset 20, as the other helpers in this file read them.
                _First = (std.NarrowString*)((nint)_First + 24);
            } while ((nint)_First != (nint)_Last);
        }
    }

    /// <summary>
    /// Scalar counterpart of DefaultNonscalarIteratorTag, used to pick the int-range overloads.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag DefaultScalarIteratorTag(int* first, int* last)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Ints need no per-element teardown, so the scalar-tag overload does nothing.
    /// </summary>
    internal static unsafe void NoOpIntRange(int* _First, int* _Last, std.IntAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Forwards to but, supplying a null value-type pointer and a non-scalar tag.
    /// </summary>
    internal static unsafe std.NarrowString* CopyObjectRange(std.NarrowString* _First, std.NarrowString* _Last, std.NarrowString* _Dest, std.NarrowStringAllocator* _Al)
    {
        return but(_First, _Last, _Dest, _Al, null, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe int* CopyIntRange(int* _First, int* _Last, int* _Dest, std.IntAllocator* _Al)
    {
        // Turns the pointer gap into a whole number of ints and back into bytes. For example,
        // _First 0x1000 and _Last 0x100C give 12 >> 2 = 3 ints, which is 12 bytes. Because memmove
        // is used, source and destination may overlap.
        uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        // Returns the address just past the last copied int. memmove returns _Dest, and adding 12
        // in the example gives _Dest plus 3 ints.
        return (int*)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
    }

    /// <summary>
    /// Builds a narrow string in place at _Ptr as a copy of _Val. A null _Ptr skips construction
    /// but still counts as completed.
    /// </summary>
    internal static unsafe void ConstructObjectFromValue(std.ObjectAllocator* allocator, std.NarrowString* _Ptr, std.NarrowString* _Val)
    {
        std.NarrowString* target = _Ptr;
        bool completed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)((nint)_Ptr + 16) = 0;
                *(int*)((nint)_Ptr + 20) = 0;
                // Size and capacity are zeroed first so bdy runs on a cleared object. bcb is then
                // given offset 0 and uint.MaxValue as the range to take from _Val.
                bdy(_Ptr, false, 0u);
                bcb(_Ptr, _Val, 0u, uint.MaxValue);
            }

            completed = true;
        }
        finally
        {
            // If bdy or bcb throws, completed is still false. The finally block passes target,
            // which holds the same address as _Ptr, to delete before the exception continues.
            if (!completed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Behaves the same as StoreIntIfNotNull: a null _Ptr is skipped and the allocator is not read.
    /// </summary>
    internal static unsafe void StoreIntIfNotNullPlain(std.IntConstructAllocator* allocator, int* _Ptr, int* _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Move-constructs at _Ptr from _V0. It runs the same zeroing and bdy call as
    /// ConstructObjectFromValue, then MoveObjectFrom transfers the contents out of _V0.
    /// </summary>
    internal static unsafe void ConstructObjectByMove(std.ObjectAllocator* allocator, std.NarrowString* _Ptr, std.NarrowString* _V0)
    {
        std.NarrowString* target = _Ptr;
        bool completed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)((nint)_Ptr + 16) = 0;
                *(int*)((nint)_Ptr + 20) = 0;
                bdy(_Ptr, false, 0u);
                MoveObjectFrom(_Ptr, _V0);
            }

            completed = true;
        }
        finally
        {
            // A throw from bdy or MoveObjectFrom reaches here with completed false, and the target
            // address is handed to delete.
            if (!completed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Runs the same sequence as ConstructObjectFromValue, so _V0 is copied rather than moved and
    /// stays intact.
    /// </summary>
    internal static unsafe void ConstructObjectByCopy(std.ObjectAllocator* allocator, std.NarrowString* _Ptr, std.NarrowString* _V0)
    {
        std.NarrowString* target = _Ptr;
        bool completed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)((nint)_Ptr + 16) = 0;
                *(int*)((nint)_Ptr + 20) = 0;
                bdy(_Ptr, false, 0u);
                bcb(_Ptr, _V0, 0u, uint.MaxValue);
            }

            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded int copy with the same behaviour as GuardedStoreInt, including the delete on a
    /// throwing store.
    /// </summary>
    internal static unsafe void ConstructIntFromValue(std.IntConstructAllocator* allocator, int* _Ptr, int* _V0)
    {
        int* target = _Ptr;
        bool completed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Destroys a single object with bdy(true). The allocator is not read.
    /// </summary>
    internal static unsafe void DestroyObject(std.NarrowStringAllocator* allocator, std.NarrowString* _Ptr)
    {
        bdy(_Ptr, true, 0u);
    }

    /// <summary>
    /// Returns null whatever value is passed.
    /// </summary>
    internal static unsafe std.NarrowString* NullObjectPointer(std.NarrowString* value)
    {
        return null;
    }

    /// <summary>
    /// Returns null whatever value is passed.
    /// </summary>
    internal static unsafe int* NullIntPointer(int* value)
    {
        return null;
    }

    /// <summary>
    /// Computes the same result as CopyIntRange. valueType and tag are not read; the tag only
    /// selects this overload.
    /// </summary>
    internal static unsafe int* CopyIntRangeTagged(int* _First, int* _Last, int* _Dest, std.IntAllocator* allocator, int* valueType, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (int*)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
    }

    /// <summary>
    /// Same single-object bdy(true) call as DestroyObject, reached through the object allocator
    /// type.
    /// </summary>
    internal static unsafe void DestroyObjectAt(std.ObjectAllocator* _Al, std.NarrowString* _Ptr)
    {
        bdy(_Ptr, true, 0u);
    }

    internal static unsafe void ReleaseObject(std.ObjectAllocator* allocator, std.NarrowString* _Ptr)
    {
        bdy(_Ptr, true, 0u);
    }

    /// <summary>
    /// Destructor helper driven by a flags word. It always runs bdy(true). Only bit 0 is tested:
    /// flags 1 or 3 also free the memory, while flags 0 or 2 leave it allocated. The original
    /// address is returned either way, so a caller must not dereference it after a freeing call.
    /// </summary>
    internal static unsafe void* ReleaseObjectAndFree(std.NarrowString* self, uint flags)
    {
        bdy(self, true, 0u);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }

        return (void*)self;
    }

    /// <summary>
    /// Moves _Right into self. A capacity below 16 means the characters sit inline in the object,
    /// so size+1 bytes (the text plus its terminator) are copied directly; size 5 copies 6 bytes.
    /// Otherwise the heap pointer in the first word is taken over, and _Right's pointer word is
    /// cleared so only self refers to the buffer.
    /// </summary>
    internal static unsafe void MoveObjectFrom(std.NarrowString* self, std.NarrowString* _Right)
    {
        if ((uint)(*(int*)((nint)_Right + 20)) < 16u)
        {
            uint length = (uint)(*(int*)((nint)_Right + 16) + 1);
            if (length != 0u)
            {
                memmove((void*)self, (void*)_Right, length);
            }
        }
        else
        {
            // Guarded store of the pointer word. A null self skips the store, and a throw hands
            // target to delete.
            sbyte** target = (sbyte**)self;
            bool completed = false;
            try
            {
                if (self != null)
                {
                    *(int*)self = *(int*)_Right;
                }

                completed = true;
            }
            finally
            {
                if (!completed)
                {
                    delete((void*)target, (void*)self);
                }
            }

            *(int*)_Right = 0;
        }

        *(int*)((nint)self + 16) = *(int*)((nint)_Right + 16);
        *(int*)((nint)self + 20) = *(int*)((nint)_Right + 20);
        // Size and capacity are copied after the characters or pointer, so self describes what it
        // now holds. _Right then gets the same bdy(false) call that constructors use on a zeroed
        // object.
        bdy(_Right, false, 0u);
    }

    /// <summary>
    /// Zeroes self's size and capacity, runs bdy(false), then moves _Right in. Any buffer self held
    /// before is overwritten without being released, so self must not own heap storage when this is
    /// called.
    /// </summary>
    internal static unsafe std.NarrowString* ResetAndMoveObject(std.NarrowString* self, std.NarrowString* _Right)
    {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        bdy(self, false, 0u);
        MoveObjectFrom(self, _Right);
        return self;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.NarrowString* PassThroughObjectPtr(std.NarrowString* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Forwards both arguments to ConcatenateNarrowString and returns that result.
    /// </summary>
    internal static unsafe sbyte* strstr(sbyte* _Str, sbyte* _SubStr)
    {
        return ConcatenateNarrowString(_Str, _SubStr);
    }

    /// <summary>
    /// Puts self into the state constructors start from: size and capacity zero, then bdy(false). A
    /// previously held buffer is not freed.
    /// </summary>
    internal static unsafe std.NarrowString* ResetObject(std.NarrowString* self)
    {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        bdy(self, false, 0u);
        return self;
    }

    /// <summary>
    /// Registers bve through _atexit_m so that it is called during shutdown.
    /// </summary>
    internal static unsafe void RegisterExitCallback()
    {
        _atexit_m((delegate*<void>)(&bve));
    }

    /// <summary>
    /// Ignores self and works on the shared static pCurrentIntance. When that pointer is set, bxb
    /// is called on it; the static itself is not cleared.
    /// </summary>
    internal static unsafe void ReleaseCurrentInstance(CCallbackServerStatus* self)
    {
        Welvidex.Protection.Native.WelvidexInfo* instance = pCurrentIntance;
        if (instance != null)
        {
            bxb(instance);
        }
    }

    /// <summary>
    /// Returns the shared instance pointer, or null when none is set.
    /// </summary>
    internal static unsafe Welvidex.Protection.Native.WelvidexInfo* GetCurrentInstance()
    {
        return pCurrentIntance;
    }

    /// <summary>
    /// Lazily creates the FlexWrapper stored in the word at offset 8 of self. The first call
    /// allocates 40 bytes and runs bqg on them; if bqg throws, the finally block frees the block. A
    /// failed allocation stores null, so offset 8 stays zero and the next call tries again. The
    /// feature methods below call this first and treat null as having no wrapper.
    /// </summary>
    internal static unsafe FlexWrapper* GetOrCreateFlexWrapper(Welvidex.Protection.Native.WelvidexInfo* self)
    {
        if (*(int*)((nint)self + 8) == 0)
        {
            FlexWrapper* memory = (FlexWrapper*)@new(40u);
            bool completed = false;
            FlexWrapper* wrapper;
            try
            {
                if (memory != null)
                {
                    wrapper = bqg(memory);
                }
                else
                {
                    wrapper = null;
                }

                completed = true;
            }
            finally
            {
                if (!completed)
                {
                    delete((void*)memory);
                }
            }

            *(FlexWrapper**)((nint)self + 8) = wrapper;
        }

        // Re-reads the field, so the pointer stored by this call or by an earlier one is returned.
        return *(FlexWrapper**)((nint)self + 8);
    }

    /// <summary>
    /// Stores the application name and version as wide strings in the slot area whose address is
    /// the int at offset 4 of self. The name goes into the first 24-byte slot and the version into
    /// the next. Nothing is written when the wrapper cannot be created or either string is null,
    /// but the wrapper is still created as a side effect.
    /// </summary>
    internal static unsafe void SetApplicationNameAndVersion(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrApplicationName, char* lpstrApplicationVersion)
    {
        if (GetOrCreateFlexWrapper(self) != null && lpstrApplicationName != null && lpstrApplicationVersion != null)
        {
            char* versionEnd, nameEnd;
            uint versionLength, nameLength;
            AppInfoStringSlot* versionSlot;
            AppInfoStringSlot* nameSlot = (AppInfoStringSlot*)(*(int*)((nint)self + 4));
            // An empty string gives length 0 without scanning. Otherwise the loop below counts
            // UTF-16 units up to the terminator.
            if (*(ushort*)lpstrApplicationName == 0)
            {
                nameLength = 0u;
            }
            else
            {
                nameEnd = lpstrApplicationName;
                do
                {
                    nameEnd = (char*)((nint)nameEnd + 2);
                } while (*(short*)nameEnd != 0);
                // Halving the byte distance gives the char count. For "AB" the loop stops 4 bytes
                // past the start, and 4 >> 1 = 2.
                nameLength = (uint)(int)((nint)nameEnd - (nint)lpstrApplicationName >> 1);
            }

            // ate receives the explicit length, so the terminator is not included in the count.
            ate(nameSlot, lpstrApplicationName, nameLength);
            // Adding 24 bytes, the slot size, reaches the second slot. SetPath uses 48 to reach
            // the third.
            versionSlot = (AppInfoStringSlot*)(*(int*)((nint)self + 4) + 24);
            if (*(ushort*)lpstrApplicationVersion == 0)
            {
                versionLength = 0u;
            }
            else
            {
                versionEnd = lpstrApplicationVersion;
                do
                {
                    versionEnd = (char*)((nint)versionEnd + 2);
                } while (*(short*)versionEnd != 0);
                versionLength = (uint)(int)((nint)versionEnd - (nint)lpstrApplicationVersion >> 1);
            }

            ate(versionSlot, lpstrApplicationVersion, versionLength);
        }
    }

    /// <summary>
    /// ushort overload that reinterprets both pointers as char. bDUMMYvalue is not read and only
    /// tells the overloads apart.
    /// </summary>
    internal static unsafe void SetApplicationNameAndVersion(Welvidex.Protection.Native.WelvidexInfo* self, ushort* lpstrApplicationName, ushort* lpstrApplicationVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDUMMYvalue)
    {
        SetApplicationNameAndVersion(self, (char*)lpstrApplicationName, (char*)lpstrApplicationVersion);
    }

    /// <summary>
    /// Forwards to bvo with the arguments reordered: table name first, language second.
    /// </summary>
    internal static unsafe void SetLanguageTable(Welvidex.Protection.Native.WelvidexInfo* self, int nLanguage, ushort* lpstrTableName)
    {
        bvo(self, (char*)lpstrTableName, nLanguage);
    }

    /// <summary>
    /// Writes lpstrPath into the slot at byte 48 of the slot area, the third 24-byte slot, using
    /// the same length scan as SetApplicationNameAndVersion. It is skipped when the wrapper cannot
    /// be created or the path is null.
    /// </summary>
    internal static unsafe void SetPath(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrPath)
    {
        if (GetOrCreateFlexWrapper(self) != null && lpstrPath != null)
        {
            char* pathEnd;
            uint pathLength;
            AppInfoStringSlot* pathSlot = (AppInfoStringSlot*)(*(int*)((nint)self + 4) + 48);
            if (*(ushort*)lpstrPath == 0)
            {
                pathLength = 0u;
            }
            else
            {
                pathEnd = lpstrPath;
                do
                {
                    pathEnd = (char*)((nint)pathEnd + 2);
                } while (*(short*)pathEnd != 0);
                pathLength = (uint)(int)((nint)pathEnd - (nint)lpstrPath >> 1);
            }

            ate(pathSlot, lpstrPath, pathLength);
        }
    }

    /// <summary>
    /// ushort overload. bDummyValue is not read.
    /// </summary>
    internal static unsafe void SetPath(Welvidex.Protection.Native.WelvidexInfo* self, ushort* lpstrPath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDummyValue)
    {
        SetPath(self, (char*)lpstrPath);
    }

    /// <summary>
    /// Works like SetPath but writes to byte offset 100 of the slot area. After ate has read the
    /// string, the caller's buffer is passed to FreeWideBuffer, so the caller must not use
    /// lpstrPath again once this branch has run.
    /// </summary>
    internal static unsafe void SetPathAndRefresh(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrPath)
    {
        if (GetOrCreateFlexWrapper(self) != null && lpstrPath != null)
        {
            char* pathEnd;
            uint pathLength;
            AppInfoStringSlot* pathSlot = (AppInfoStringSlot*)(*(int*)((nint)self + 4) + 100);
            if (*(ushort*)lpstrPath == 0)
            {
                pathLength = 0u;
            }
            else
            {
                pathEnd = lpstrPath;
                do
                {
                    pathEnd = (char*)((nint)pathEnd + 2);
                } while (*(short*)pathEnd != 0);
                pathLength = (uint)(int)((nint)pathEnd - (nint)lpstrPath >> 1);
            }

            ate(pathSlot, lpstrPath, pathLength);
            // FreeWideBuffer is reached only on the branch that wrote the slot. A null path, or a
            // failure to create the wrapper, leaves the buffer untouched.
            FreeWideBuffer((ushort*)lpstrPath);
        }
    }

    /// <summary>
    /// Forwards to bvs with a null description; bTest passes straight through.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CheckFeature(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrFeature, int nFeatVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bTest)
    {
        return bvs(self, lpstrFeature, nFeatVersion, bTest, null);
    }

    /// <summary>
    /// ushort overload that reinterprets the feature name as char and makes the same bvs call.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CheckFeature(Welvidex.Protection.Native.WelvidexInfo* self, ushort* lpstrFeature, int nFeatVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bTest)
    {
        return bvs(self, (char*)lpstrFeature, nFeatVersion, bTest, null);
    }

    /// <summary>
    /// Checks lpstrFeature first. When that returns true, bvs is called again with identical
    /// arguments and its answer replaces the first. If either call returns false,
    /// lpstrAlternateFeature is checked with the same version, test flag and description, and its
    /// result is returned. For example, true then true returns true without touching the alternate,
    /// while an initial false leaves the decision to the alternate.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CheckFeatureWithAlternate(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrFeature, char* lpstrAlternateFeature, int nFeatVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bTest, char* lpstrDescription)
    {
        bool granted;
        granted = bvs(self, lpstrFeature, nFeatVersion, bTest, lpstrDescription);
        if (granted)
        {
            granted = bvs(self, lpstrFeature, nFeatVersion, bTest, lpstrDescription);
        }

        if (!granted)
        {
            granted = bvs(self, lpstrAlternateFeature, nFeatVersion, bTest, lpstrDescription);
        }

        return granted;
    }

    /// <summary>
    /// Runs the same three-step sequence as CheckFeatureWithAlternate but passes a null description
    /// to every bvs call.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CheckFeatureOrAlternate(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrFeature, char* lpstrAlternateFeature, int nFeatVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bTest)
    {
        bool granted;
        granted = bvs(self, lpstrFeature, nFeatVersion, bTest, null);
        if (granted)
        {
            granted = bvs(self, lpstrFeature, nFeatVersion, bTest, null);
        }

        if (!granted)
        {
            granted = bvs(self, lpstrAlternateFeature, nFeatVersion, bTest, null);
        }

        return granted;
    }

    /// <summary>
    /// Converts only the primary name from ushort and delegates; the alternate name is already
    /// char.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CheckFeatureOrAlternate(Welvidex.Protection.Native.WelvidexInfo* self, ushort* lpstrFeature, char* lpstrAlternateFeature, int nFeatVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bTest)
    {
        return CheckFeatureOrAlternate(self, (char*)lpstrFeature, lpstrAlternateFeature, nFeatVersion, bTest);
    }

    /// <summary>
    /// Returns 0 when no wrapper can be created, so 0 can mean either no wrapper or a zero count
    /// from bqm.
    /// </summary>
    internal static unsafe int GetFeatureCount(Welvidex.Protection.Native.WelvidexInfo* self)
    {
        FlexWrapper* wrapper = GetOrCreateFlexWrapper(self);
        if (wrapper == null)
        {
            return 0;
        }

        return bqm(wrapper);
    }

    /// <summary>
    /// Forwards to bvx with the buffer pointer before its length, the reverse of this method's
    /// parameter order.
    /// </summary>
    internal static unsafe void ReadFlexString(Welvidex.Protection.Native.WelvidexInfo* self, uint nBuffLen, ushort* lpstrValue)
    {
        bvx(self, (char*)lpstrValue, nBuffLen);
    }

    /// <summary>
    /// Returns false when no wrapper can be created; otherwise returns brd's answer for the
    /// wrapper.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsFlexActive(Welvidex.Protection.Native.WelvidexInfo* self)
    {
        FlexWrapper* wrapper = GetOrCreateFlexWrapper(self);
        if (wrapper == null)
        {
            return false;
        }

        return brd(wrapper);
    }

    /// <summary>
    /// dummyBOOL is not read. The feature name is reinterpreted as char and passed to bwf.
    /// </summary>
    internal static unsafe int GetFeatureVersion(Welvidex.Protection.Native.WelvidexInfo* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool dummyBOOL, ushort* lpstrFeature)
    {
        return bwf(self, (char*)lpstrFeature);
    }

    /// <summary>
    /// Reorders the arguments for bwh: feature name, version, then the output buffer and its
    /// length.
    /// </summary>
    internal static unsafe void GetFeatureSerial(Welvidex.Protection.Native.WelvidexInfo* self, int nFeatVersion, ushort* lpstrFeature, uint nBuffLen, ushort* lpstrFlexSerial)
    {
        bwh(self, (char*)lpstrFeature, nFeatVersion, (char*)lpstrFlexSerial, nBuffLen);
    }

    /// <summary>
    /// Returns false for every instance; self is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLicenseAvailableStub(Welvidex.Protection.Native.WelvidexInfo* self)
    {
        return false;
    }

    /// <summary>
    /// Forwards to bww with a trailing 0.
    /// </summary>
    internal static unsafe void RegisterFeatureUsage(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrFeature, int nFeatVersion)
    {
        bww(self, lpstrFeature, nFeatVersion, 0);
    }

    /// <summary>
    /// Same bww call with the ushort name reinterpreted as char.
    /// </summary>
    internal static unsafe void RegisterFeatureUsage(Welvidex.Protection.Native.WelvidexInfo* self, int nFeatVersion, ushort* lpstrFeature)
    {
        bww(self, (char*)lpstrFeature, nFeatVersion, 0);
    }

    /// <summary>
    /// Forwards to bxa with a trailing 0.
    /// </summary>
    internal static unsafe void ReleaseFeature(Welvidex.Protection.Native.WelvidexInfo* self, char* lpstrFeature, int nFeatVersion)
    {
        bxa(self, lpstrFeature, nFeatVersion, 0);
    }

    /// <summary>
    /// Same bxa call with the ushort name reinterpreted as char.
    /// </summary>
    internal static unsafe void ReleaseFeature(Welvidex.Protection.Native.WelvidexInfo* self, int nFeatVersion, ushort* lpstrFeature)
    {
        bxa(self, (char*)lpstrFeature, nFeatVersion, 0);
    }

    /// <summary>
    /// Reads the size word at offset 16; capacity at offset 20 plays no part.
    /// </summary>
    internal static unsafe uint GetObjectSize(std.NarrowString* self)
    {
        return (uint)(*(int*)((nint)self + 16));
    }

    /// <summary>
    /// Reports empty when the size at offset 16 is zero, whatever the capacity.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsObjectEmpty(std.NarrowString* self)
    {
        return (byte)(*(int*)((nint)self + 16) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Uses '\0' as the fill character for any growth.
    /// </summary>
    internal static unsafe void ResizeString(AppInfoStringSlot* self, uint _Newsize)
    {
        ResizeStringWithChar(self, _Newsize, '\0');
    }

    /// <summary>
    /// Zeroes both words, then stores cbf's result, from a call on self viewed as a NodeHandle, in
    /// the first word. The zeroing means cbf sees a cleared object.
    /// </summary>
    internal static unsafe std.NodeContainer* InitializeSelfContainer(std.NodeContainer* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = (int)cbf((std.NodeHandle*)self);
        return self;
    }

    /// <summary>
    /// Copies the tree's first word into result and returns result.
    /// </summary>
    internal static unsafe std.NodeIterator* CopyNodeHandle(std.NodeTree* self, std.NodeIterator* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// An empty vector has its first, last and end-of-storage words all zero, which
    /// ReleaseVectorStorage treats as nothing allocated.
    /// </summary>
    internal static unsafe std.StringVector* InitializeVector(std.StringVector* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe void DisposeVector(std.StringVector* self)
    {
        ReleaseVectorStorage(self);
    }

    /// <summary>
    /// The element count is (last − first) / 24. For example, first 0x2000 and last 0x2048 give 72
    /// / 24 = 3.
    /// </summary>
    internal static unsafe uint GetVectorSize(std.StringVector* self)
    {
        return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 24);
    }

    /// <summary>
    /// No bounds check is made: _Pos × 24 is added to first, so _Pos 2 addresses byte 48. Callers
    /// must keep _Pos below GetVectorSize.
    /// </summary>
    internal static unsafe AppInfoStringSlot* GetVectorElementAt(std.StringVector* self, uint _Pos)
    {
        return (AppInfoStringSlot*)((int)(_Pos * 24u) + *(int*)self);
    }

    /// <summary>
    /// Destroys every element but keeps the storage. Last is set back to first, so the size becomes
    /// 0 while the block and the end-of-storage word stay.
    /// </summary>
    internal static unsafe void ClearVector(std.StringVector* self)
    {
        DestroyContainerBase((std._Container_base0*)self);
        // The range comes from the vector's own first and last words, read before last is reset.
        DestroyVectorRange(self, *(AppInfoStringSlot**)self, *(AppInfoStringSlot**)((nint)self + 4));
        *(int*)((nint)self + 4) = *(int*)self;
    }

    /// <summary>
    /// True when the two words are equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsRangeEmpty(std.PointerRange* self)
    {
        return (byte)(*(int*)self == *(int*)((nint)self + 4) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Gives the 48-byte table the same all-zero empty layout as InitializeVector.
    /// </summary>
    internal static unsafe std.FeatureVector* InitializeTableVector(std.FeatureVector* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe void DisposeTableVector(std.FeatureVector* self)
    {
        ReleaseTableStorage(self);
    }

    /// <summary>
    /// The entry count is (last − first) / 48.
    /// </summary>
    internal static unsafe uint GetTableCount(std.FeatureVector* self)
    {
        return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 48);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsTableEmpty(std.FeatureVector* self)
    {
        return (byte)(*(int*)self == *(int*)((nint)self + 4) ? 1 : 0) != 0;
    }

    /// <summary>
    /// No bounds check is made; the entry is first plus _Pos × 48.
    /// </summary>
    internal static unsafe tFeatFunctionality* GetTableEntryAt(std.FeatureVector* self, uint _Pos)
    {
        return (tFeatFunctionality*)((int)(_Pos * 48u) + *(int*)self);
    }

    /// <summary>
    /// Works like ClearVector but calls ces(0) on each 48-byte entry inline instead of going
    /// through DestroyTableRange. The storage is kept and last is reset to first.
    /// </summary>
    internal static unsafe void ClearTableVector(std.FeatureVector* self)
    {
        DestroyContainerBase((std._Container_base0*)self);
        tFeatFunctionality* current;
        tFeatFunctionality* end = *(tFeatFunctionality**)((nint)self + 4);
        current = *(tFeatFunctionality**)self;
        if ((nint)current != (nint)end)
        {
            do
            {
                ces(current, 0u);
                current = (tFeatFunctionality*)((nint)current + 48);
            } while ((nint)current != (nint)end);
        }

        *(int*)((nint)self + 4) = *(int*)self;
    }

    /// <summary>
    /// The iterator's single word is a node address, and the value sits 16 bytes into the node.
    /// </summary>
    internal static unsafe std.NarrowString* GetNodeValue(std.NodeIterator* self)
    {
        return (std.NarrowString*)(*(int*)self + 16);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEqual(std.NodeIterator* self, std.NodeIterator* _Right)
    {
        // The double negation yields true exactly when the two node words differ.
        return (byte)((byte)(*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Frees the block addressed by the first word.
    /// </summary>
    internal static unsafe void DeleteBuffer(std.NodeBuffer* self)
    {
        delete(*(void**)self);
    }

    internal static unsafe void DeleteBufferNode(std.NodeBufferHolder* self)
    {
        delete(*(void**)self);
    }

    /// <summary>
    /// Shrinking, or keeping the same size, only rewrites the size and writes a terminator at index
    /// _Newsize. Growing hands the number of extra chars and _Ch to bkt. A capacity of 8 or more
    /// means the chars live in a heap buffer addressed by the first word; below 8 they sit inline
    /// at self, since 8 UTF-16 units fill the same 16 bytes as MoveObjectFrom's limit of 16. For
    /// example, going from size 10 to 4 zeroes char 4, and going from size 3 to 7 passes 4 to bkt.
    /// </summary>
    internal static unsafe void ResizeStringWithChar(AppInfoStringSlot* self, uint _Newsize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
    {
        char* buffer;
        uint currentSize = (uint)(*(int*)((nint)self + 16));
        if (_Newsize <= currentSize)
        {
            *(int*)((nint)self + 16) = (int)_Newsize;
            if (8u <= (uint)(*(int*)((nint)self + 20)))
            {
                buffer = *(char**)self;
            }
            else
            {
                buffer = (char*)self;
            }

            *(short*)((int)(_Newsize * 2u) + (nint)buffer) = 0;
        }
        else
        {
            bkt(self, _Newsize - currentSize, _Ch);
        }
    }

    /// <summary>
    /// _Parg and _Al are not read. The initialization matches InitializeSelfContainer.
    /// </summary>
    internal static unsafe std.NodeTree* InitializeNodeTree(std.NodeTree* self, std.NodeArgument* _Parg, std.ObjectAllocator* _Al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = (int)cbf((std.NodeHandle*)self);
        return self;
    }

    /// <summary>
    /// Returns the head pointer held in the tree's first word.
    /// </summary>
    internal static unsafe std.TreeNode** GetHeadNodePointer(std.NodeTree* self)
    {
        return *(std.TreeNode***)self;
    }

    internal static unsafe void DeleteNodeHandle(std.NodeHandle* self)
    {
        delete(*(void**)self);
    }

    /// <summary>
    /// Uses the same 16-byte value offset as GetNodeValue.
    /// </summary>
    internal static unsafe std.NarrowString* GetNodeValuePointer(std.TreeNode* _Pnode)
    {
        return (std.NarrowString*)((nint)_Pnode + 16);
    }

    /// <summary>
    /// Calls aug(true, 0) on each 24-byte slot in [_First, _Last). The storage block itself is not
    /// freed.
    /// </summary>
    internal static unsafe void DestroyVectorRange(std.StringVector* self, AppInfoStringSlot* _First, AppInfoStringSlot* _Last)
    {
        AppInfoStringSlot* current = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                aug(current, true, 0u);
                current = (AppInfoStringSlot*)((nint)current + 24);
            } while ((nint)current != (nint)_Last);
        }
    }

    /// <summary>
    /// True only when first &lt;= _Ptr &lt; last, compared as unsigned values. A pointer equal to
    /// last, one past the end, counts as invalid.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsVectorIndexValid(std.StringVector* self, AppInfoStringSlot* _Ptr)
    {
        int inRange;
        if (!((uint)_Ptr >= (uint)(*(int*)((nint)self + 4))) && !((uint)(*(int*)self) > (uint)_Ptr))
        {
            inRange = 1;
        }
        else
        {
            inRange = 0;
        }

        return (byte)inRange != 0;
    }

    /// <summary>
    /// Performs a full teardown: destroys the elements, frees the block and zeroes all three words.
    /// The check on the first word makes a second call, or a call on a vector that never allocated,
    /// do nothing.
    /// </summary>
    internal static unsafe void ReleaseVectorStorage(std.StringVector* self)
    {
        if (*(int*)self != 0)
        {
            DestroyContainerBase((std._Container_base0*)self);
            DestroyVectorRange(self, *(AppInfoStringSlot**)self, *(AppInfoStringSlot**)((nint)self + 4));
            delete(*(void**)self);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    /// <summary>
    /// Does nothing for the given range.
    /// </summary>
    internal static unsafe void NoOpVectorRange(std.StringVector* self, AppInfoStringSlot* first, AppInfoStringSlot* last)
    {
    }

    internal static unsafe std.StringAllocator* PassThroughAllocator(std.StringAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// The allocator is not read; all three words are zeroed as in InitializeVector.
    /// </summary>
    internal static unsafe std.StringAllocatorHolder* InitializeAllocatorHolder(std.StringAllocatorHolder* self, std.StringAllocator* allocator)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Returns result untouched; self is not read.
    /// </summary>
    internal static unsafe std.StringAllocatorReference* GetAllocatorReference(std.StringAllocatorHolder* self, std.StringAllocatorReference* result)
    {
        return result;
    }

    /// <summary>
    /// Calls ces(0) on each 48-byte entry in [_First, _Last) without freeing the block.
    /// </summary>
    internal static unsafe void DestroyTableRange(std.FeatureVector* self, tFeatFunctionality* _First, tFeatFunctionality* _Last)
    {
        tFeatFunctionality* current = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                ces(current, 0u);
                current = (tFeatFunctionality*)((nint)current + 48);
            } while ((nint)current != (nint)_Last);
        }
    }

    /// <summary>
    /// Applies the same half-open, unsigned range test as IsVectorIndexValid, against the table's
    /// first and last words.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsTableIndexValid(std.FeatureVector* self, tFeatFunctionality* _Ptr)
    {
        int inRange;
        if (!((uint)_Ptr >= (uint)(*(int*)((nint)self + 4))) && !((uint)(*(int*)self) > (uint)_Ptr))
        {
            inRange = 1;
        }
        else
        {
            inRange = 0;
        }

        return (byte)inRange != 0;
    }

    /// <summary>
    /// Tears down the table like ReleaseVectorStorage. Entries are destroyed before the block is
    /// freed, and a zero first word skips everything.
    /// </summary>
    internal static unsafe void ReleaseTableStorage(std.FeatureVector* self)
    {
        if (*(int*)self != 0)
        {
            DestroyContainerBase((std._Container_base0*)self);
            tFeatFunctionality* current;
            tFeatFunctionality* end = *(tFeatFunctionality**)((nint)self + 4);
            current = *(tFeatFunctionality**)self;
            if ((nint)current != (nint)end)
            {
                do
                {
                    ces(current, 0u);
                    current = (tFeatFunctionality*)((nint)current + 48);
                } while ((nint)current != (nint)end);
            }

            // The words are zeroed after the free, so later calls see an empty table and do not
            // free the block twice.
            delete(*(void**)self);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    internal static unsafe void NoOpTableRange(std.FeatureVector* self, tFeatFunctionality* first, tFeatFunctionality* last)
    {
    }

    internal static unsafe std.FeatureAllocator* PassThroughHolder(std.FeatureAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// The allocator is not read; all three words are zeroed.
    /// </summary>
    internal static unsafe std.FeatureAllocatorHolder* InitializeHolderWithAllocator(std.FeatureAllocatorHolder* self, std.FeatureAllocator* allocator)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Returns result untouched.
    /// </summary>
    internal static unsafe std.FeatureAllocatorReference* GetTableAllocatorReference(std.FeatureAllocatorHolder* self, std.FeatureAllocatorReference* result)
    {
        return result;
    }

    /// <summary>
    /// Stores the node address; _Plist is not read.
    /// </summary>
    internal static unsafe std.NodeIterator* InitializeIteratorAtNode(std.NodeIterator* self, std.TreeNode* _Pnode, std.NodeList* _Plist)
    {
        *(std.TreeNode**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Passes self to bzz viewed as a NodeHolder and returns self.
    /// </summary>
    internal static unsafe std.NodeIterator* ResetIterator(std.NodeIterator* self)
    {
        bzz((std.NodeHolder*)self);
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.NodeIterator* self, std.NodeIterator* _Right)
    {
        // True when both iterators hold the same node word.
        return (byte)(*(int*)self == *(int*)_Right ? 1 : 0) != 0;
    }

    /// <summary>
    /// argument and _Al are not read; the same zero-then-cbf sequence as InitializeSelfContainer is
    /// applied.
    /// </summary>
    internal static unsafe std.NodeBuffer* InitializeBufferHolder(std.NodeBuffer* self, std.NodeArgument* argument, std.ObjectAllocator* _Al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = (int)cbf((std.NodeHandle*)self);
        return self;
    }

    /// <summary>
    /// Frees the node; self is not read.
    /// </summary>
    internal static unsafe void DeallocateNode(std.NodeHandle* self, std.TreeNode* _Pnode)
    {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// The head link is the node's first word, so the node address itself is returned.
    /// </summary>
    internal static unsafe std.TreeNode** GetNodeHeadPointer(std.TreeNode* _Pnode)
    {
        return (std.TreeNode**)_Pnode;
    }

    /// <summary>
    /// Computes (end-of-storage − last) / 24, the slots allocated but not yet used. For example,
    /// first 0x100, last 0x130 and end 0x160 give 2.
    /// </summary>
    internal static unsafe uint GetVectorCapacity(std.StringVector* self)
    {
        return (uint)((*(int*)((nint)self + 8) - *(int*)((nint)self + 4)) / 24);
    }

    /// <summary>
    /// 178956970 is the largest count whose 24-byte total fits in 32 bits: 178956970 × 24 =
    /// 4294967280, and one more entry would pass 4294967295.
    /// </summary>
    internal static unsafe uint GetVectorMaxSize(std.StringVector* self)
    {
        return 178956970u;
    }

    /// <summary>
    /// Proposes capacity plus half of it, where capacity is (end-of-storage − first) / 24, and
    /// returns the larger of that and _Count. Capacity 10 gives 15, and a _Count of 20 raises it to
    /// 20. At capacity 178956970, half is 89478485, and max − half = 89478485 &lt; capacity, so
    /// grown is 0 and _Count is returned.
    /// </summary>
    internal static unsafe uint GetVectorGrowthCapacity(std.StringVector* self, uint _Count)
    {
        uint result, grown;
        uint capacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) / 24);
        uint half = capacity >> 1;
        // Testing max − half < capacity rather than capacity + half > max keeps the test itself
        // from overflowing.
        if (178956970u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }

        result = grown;
        uint chosen;
        if (grown >= _Count)
        {
            chosen = result;
        }
        else
        {
            chosen = _Count;
        }

        result = chosen;
        return result;
    }

    internal static unsafe std.StringAllocatorReference* PassThroughAllocatorReference(std.StringAllocatorReference* self)
    {
        return self;
    }

    /// <summary>
    /// _Count and self are not read; the block is freed as a whole.
    /// </summary>
    internal static unsafe void DeallocateVectorStorage(std.StringAllocatorReference* self, AppInfoStringSlot* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Zeroes all three words.
    /// </summary>
    internal static unsafe std.StringVectorHolder* InitializeVectorHolder(std.StringVectorHolder* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Computes (end-of-storage − last) / 48, the unused entries in the table.
    /// </summary>
    internal static unsafe uint GetTableCapacity(std.FeatureVector* self)
    {
        return (uint)((*(int*)((nint)self + 8) - *(int*)((nint)self + 4)) / 48);
    }

    /// <summary>
    /// 89478485 × 48 = 4294967280, the same 32-bit limit applied to 48-byte entries.
    /// </summary>
    internal static unsafe uint GetTableMaxSize(std.FeatureVector* self)
    {
        return 89478485u;
    }

    /// <summary>
    /// Applies the same growth rule as GetVectorGrowthCapacity with 48-byte entries and the
    /// 89478485 limit.
    /// </summary>
    internal static unsafe uint GetTableGrowthCapacity(std.FeatureVector* self, uint _Count)
    {
        uint result, grown;
        uint capacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) / 48);
        uint half = capacity >> 1;
        if (89478485u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }

        result = grown;
        uint chosen;
        if (grown >= _Count)
        {
            chosen = result;
        }
        else
        {
            chosen = _Count;
        }

        result = chosen;
        return result;
    }

    internal static unsafe std.FeatureAllocatorReference* PassThroughTableAllocator(std.FeatureAllocatorReference* self)
    {
        return self;
    }

    /// <summary>
    /// _Count is not read; the block is freed as a whole.
    /// </summary>
    internal static unsafe void DeallocateTableStorage(std.FeatureAllocatorReference* self, tFeatFunctionality* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.FeatureVectorHolder* InitializeTableHolder(std.FeatureVectorHolder* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Stores the node address; _Plist is not read.
    /// </summary>
    internal static unsafe std.NodeHolder* InitializeNodeHolder(std.NodeHolder* self, std.TreeNode* _Pnode, std.NodeList* _Plist)
    {
        *(std.TreeNode**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// _Al is not read; the zero-then-cbf sequence is the same as in InitializeSelfContainer.
    /// </summary>
    internal static unsafe std.NodeBufferHolder* InitializeBufferNode(std.NodeBufferHolder* self, std.ObjectAllocator* _Al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = (int)cbf((std.NodeHandle*)self);
        return self;
    }

    /// <summary>
    /// Returns result untouched.
    /// </summary>
    internal static unsafe std.NodeAllocator* PassThroughNodeHolder(std.NodeHandle* self, std.NodeAllocator* result)
    {
        return result;
    }

    /// <summary>
    /// _Count is not read.
    /// </summary>
    internal static unsafe void DeallocateNodeStorage(std.NodeAllocator* self, std.TreeNode* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Returns the address 13 bytes into the node as a signed byte pointer.
    /// </summary>
    internal static unsafe sbyte* GetNodeNameChars(std.TreeNode* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }

    /// <summary>
    /// The link word at offset 4 of the node.
    /// </summary>
    internal static unsafe std.TreeNode** GetNodeLeftLink(std.TreeNode* _Pnode)
    {
        return (std.TreeNode**)((nint)_Pnode + 4);
    }

    /// <summary>
    /// The link word at offset 8 of the node.
    /// </summary>
    internal static unsafe std.TreeNode** GetNodeRightLink(std.TreeNode* _Pnode)
    {
        return (std.TreeNode**)((nint)_Pnode + 8);
    }

    /// <summary>
    /// Computes (end-of-storage − first) / 24, the total allocated slots. GetVectorSize uses last
    /// instead, giving the count in use.
    /// </summary>
    internal static unsafe uint GetVectorCount(std.StringVector* self)
    {
        return (uint)((*(int*)((nint)self + 8) - *(int*)self) / 24);
    }

    internal static unsafe void DeallocateVectorBlock(std.StringAllocator* self, AppInfoStringSlot* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// A zero count returns null without allocating. A count above 178956970 leaves block null, the
    /// same as a failed allocation: ReleaseHeapLock is called and null returned, so callers must
    /// check the result. The limit keeps _Count × 24 within uint.
    /// </summary>
    internal static unsafe AppInfoStringSlot* AllocateVectorStorage(std.StringAllocatorReference* self, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (178956970u >= _Count)
            {
                block = @new(_Count * 24u);
            }

            if (block == null)
            {
                ReleaseHeapLock();
                return null;
            }
        }

        return (AppInfoStringSlot*)block;
    }

    internal static unsafe uint GetVectorAllocatorMaxSize(std.StringAllocatorReference* self)
    {
        return 178956970u;
    }

    /// <summary>
    /// Computes (end-of-storage − first) / 48, the total allocated entries.
    /// </summary>
    internal static unsafe uint GetTableCountAlt(std.FeatureVector* self)
    {
        return (uint)((*(int*)((nint)self + 8) - *(int*)self) / 48);
    }

    internal static unsafe void DeallocateTableBlock(std.FeatureAllocator* self, tFeatFunctionality* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Follows the same rules as AllocateVectorStorage with 48-byte entries and the 89478485 limit,
    /// so _Count × 48 cannot overflow.
    /// </summary>
    internal static unsafe tFeatFunctionality* AllocateTableStorage(std.FeatureAllocatorReference* self, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (89478485u >= _Count)
            {
                block = @new(_Count * 48u);
            }

            if (block == null)
            {
                ReleaseHeapLock();
                return null;
            }
        }

        return (tFeatFunctionality*)block;
    }

    /// <summary>
    /// Same limit as GetTableMaxSize.
    /// </summary>
    internal static unsafe uint GetTableAllocatorMaxSize(std.FeatureAllocatorReference* self)
    {
        return 89478485u;
    }
}
