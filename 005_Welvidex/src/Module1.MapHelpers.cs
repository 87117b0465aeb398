/*
 * Helpers for native-style memory laid out on 32-bit offsets: GCHandle slots that tie managed
 * objects to raw memory, two red-black-style trees whose nodes are 24 bytes with value data at
 * offset 16, app-info records holding two strings and an int, and a UTF-16 character buffer with a
 * putback and refill path. A tree header keeps the head node address in its first int and the
 * element count in its second. Each tree value pairs a key address with a GCHandle slot, so
 * copying a value clones the handle and destroying a node must free it. Pointers and handles are
 * stored as 32-bit ints throughout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Welvidex.Common;

internal partial class Module1
{
	/// <summary>
	/// Builds the EULA file name from yw, for example yw 3 gives "eula_DE.rtf". A yw value with no
	/// case appends nothing, so the result is "eula_.rtf".
	/// </summary>
	internal static string GetFilenameEulaByLanguage()
	{
		string value = "eula_";
		switch (yw)
		{
		case 1:
		case 16:
		case 18:
			value += "FR";
			break;
		case 0:
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
		case 11:
		case 12:
		case 13:
		case 14:
		case 15:
		case 19:
		case 20:
		case 21:
			value += "EN";
			break;
		case 2:
			value += "RO";
			break;
		case 3:
			value += "DE";
			break;
		case 4:
			value += "PL";
			break;
		case 5:
			value += "CS";
			break;
		case 17:
			value += "IT";
			break;
		}
		value += ".rtf";
		return value;
	}

	/// <summary>
	/// Allocates a normal GCHandle for toolsLink and writes it as a 32-bit int into the first four
	/// bytes at handle. The object stays reachable until FreeToolsLinkHandle runs on the same slot.
	/// </summary>
	internal static unsafe fj* AllocToolsLinkHandle(fj* handle, CToolsLink toolsLink)
	{
		GCHandle gCHandle = GCHandle.Alloc(toolsLink);
		*(int*)handle = (int)((IntPtr)gCHandle).ToPointer();
		return handle;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the stored int, frees it and zeroes the slot. A second call then
	/// reads 0, and converting a zero IntPtr to a GCHandle throws.
	/// </summary>
	internal static unsafe void FreeToolsLinkHandle(fj* handle)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)handle);
		gCHandle.Free();
		*(int*)handle = 0;
	}

	/// <summary>
	/// Reads the object back through the stored handle. The cast throws when the target is not a
	/// CToolsLink, and the slot must not have been freed or zeroed.
	/// </summary>
	internal static unsafe CToolsLink GetToolsLink(fj* handle)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)handle);
		return (CToolsLink)gCHandle.Target;
	}

	/// <summary>
	/// Zeroes the head word and the count word, then stores the result of bhh in the head word. The
	/// count at offset 4 stays 0, so the container starts empty.
	/// </summary>
	internal static unsafe ContainerBaseSlot* InitStringContainer(ContainerBaseSlot* container)
	{
		*(int*)container = 0;
		*(int*)((nint)container + 4) = 0;
		*(int*)container = bhh((MapStorage*)container);
		return container;
	}

	/// <summary>
	/// An iterator is a single int holding a node address; this copies the tree's head address into
	/// it.
	/// </summary>
	internal static unsafe IteratorSlot* CopyHeadPointer(AllocatorHeadSlot* tree, IteratorSlot* result)
	{
		*(int*)result = *(int*)tree;
		return result;
	}

	/// <summary>
	/// Retargets an existing handle rather than allocating one. The slot must already hold a live
	/// handle, for example one from AllocNullHandle.
	/// </summary>
	internal static unsafe fq* SetAboutHandleTarget(fq* handle, CAboutCS about)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)handle);
		gCHandle.Target = about;
		return handle;
	}

	internal static unsafe CAboutCS GetAboutHandleTarget(fq* handle)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)handle);
		return (CAboutCS)gCHandle.Target;
	}

	/// <summary>
	/// Returns true when the two stored node addresses differ, and false when they match.
	/// </summary>
	internal static unsafe bool IsSameIterator(IteratorHandle* left, IteratorHandle* right)
	{
		return *(int*)left != *(int*)right;
	}

	/// <summary>
	/// A pair keeps its key address at offset 0 and its handle slot at offset 4; only the handle is
	/// released here.
	/// </summary>
	internal static unsafe void ReleasePairValueHandle(PairSlot* pair)
	{
		FreeHandle((fq*)((nint)pair + 4));
	}

	/// <summary>
	/// Deletes the block that the first word points to. The header itself is not freed.
	/// </summary>
	internal static unsafe void DeleteAllocatorBlock(AllocatorBlock* block)
	{
		delete(*(int*)block);
	}

	internal static unsafe void DeleteMapBlock(MapBlock* block)
	{
		delete(*(int*)block);
	}

	/// <summary>
	/// The comparer and allocator arguments are ignored. The header is set up exactly as in
	/// InitStringContainer.
	/// </summary>
	internal static unsafe AllocatorHeadSlot* InitTreeWithAllocator(AllocatorHeadSlot* tree, KeyComparerSlot* comparer, AllocatorSlot* allocator)
	{
		*(int*)tree = 0;
		*(int*)((nint)tree + 4) = 0;
		*(int*)tree = bhh((MapStorage*)tree);
		return tree;
	}

	/// <summary>
	/// Stores bgq's result for key as the iterator's node address.
	/// </summary>
	internal static unsafe IteratorSlot* FindAboutKeyIterator(AllocatorHeadSlot* tree, IteratorSlot* result, CAbout** key)
	{
		*(int*)result = bgq(tree, key);
		return result;
	}

	/// <summary>
	/// The head node's left, right and parent links sit at offsets 0, 4 and 8. This and the two
	/// getters below return the addresses of those three fields.
	/// </summary>
	internal static unsafe TreeNodeSlot** GetHeadNodeRef(AllocatorHeadSlot* tree)
	{
		return (TreeNodeSlot**)(*(int*)tree);
	}

	internal static unsafe TreeNodeSlot** GetEndNodeRef(AllocatorHeadSlot* tree)
	{
		return (TreeNodeSlot**)(*(int*)tree + 8);
	}

	internal static unsafe TreeNodeSlot** GetRootNodeRef(AllocatorHeadSlot* tree)
	{
		return (TreeNodeSlot**)(*(int*)tree + 4);
	}

	/// <summary>
	/// Node values begin 16 bytes into the node, after three links and two flag bytes. The tree
	/// argument is not read.
	/// </summary>
	internal static unsafe CAbout** GetNodeValuePtr(AllocatorHeadSlot* tree, TreeNodeSlot* node)
	{
		return (CAbout**)((nint)node + 16);
	}

	/// <summary>
	/// Orders keys by their address values, compared as unsigned 32-bit numbers. Two keys are equal
	/// exactly when they are the same pointer.
	/// </summary>
	internal static unsafe bool IsAboutKeyLess(KeyComparerSlot* comparer, CAbout** left, CAbout** right)
	{
		return (uint)(*(int*)left) < (uint)(*(int*)right);
	}

	internal static unsafe KeyComparerSlot* ReturnAllocatorRef(AllocatorBlock* block, KeyComparerSlot* comparer)
	{
		return comparer;
	}

	internal static unsafe AllocatorSlot* IdentityAllocatorPtr(AllocatorSlot* allocator)
	{
		return allocator;
	}

	internal static unsafe void DeleteMapStorage(MapStorage* storage)
	{
		delete(*(int*)storage);
	}

	internal static unsafe NodeAllocator* IdentityAllocatorRef(MapStorage* storage, NodeAllocator* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// The count is ignored; the whole block starting at nodes is passed to delete.
	/// </summary>
	internal static unsafe void DeallocateNodeBlock(NodeAllocator* allocator, TreeNodeSlot* nodes, uint count)
	{
		delete(nodes);
	}

	/// <summary>
	/// Node layout: left link at 0, right at 4, parent at 8, colour byte at 12, a byte at 13 that
	/// is nonzero for the sentinel node, and the value at 16. That gives 24 bytes per node, the
	/// size AllocateNodes uses.
	/// </summary>
	internal static unsafe sbyte* GetNodeColorPtr(TreeNodeSlot* node)
	{
		return (sbyte*)((nint)node + 12);
	}

	internal static unsafe sbyte* GetNodeIsNilPtr(TreeNodeSlot* node)
	{
		return (sbyte*)((nint)node + 13);
	}

	internal static unsafe TreeNodeSlot** GetLeftChildLink(TreeNodeSlot* node)
	{
		return (TreeNodeSlot**)node;
	}

	internal static unsafe TreeNodeSlot** GetRightChildLink(TreeNodeSlot* node)
	{
		return (TreeNodeSlot**)((nint)node + 4);
	}

	internal static unsafe TreeNodeSlot** GetParentLink(TreeNodeSlot* node)
	{
		return (TreeNodeSlot**)((nint)node + 8);
	}

	internal static unsafe NodeValueSlot* GetNodeValueStorage(TreeNodeSlot* node)
	{
		return (NodeValueSlot*)((nint)node + 16);
	}

	/// <summary>
	/// Allocates a handle with a null target so that SetAboutHandleTarget can fill it in later. The
	/// slot still has to be freed with FreeHandle.
	/// </summary>
	internal static unsafe fq* AllocNullHandle(fq* handle)
	{
		GCHandle gCHandle = GCHandle.Alloc(null);
		*(int*)handle = (int)((IntPtr)gCHandle).ToPointer();
		return handle;
	}

	/// <summary>
	/// Frees the handle and writes 0 into the slot. This is the release step for every pair value's
	/// handle at offset 4.
	/// </summary>
	internal static unsafe void FreeHandle(fq* handle)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)handle);
		gCHandle.Free();
		*(int*)handle = 0;
	}

	/// <summary>
	/// Stores the node address as the iterator's only word. The list argument is not used.
	/// </summary>
	internal static unsafe IteratorSlot* MakeIteratorFromNode(IteratorSlot* iterator, TreeNodeSlot* node, NodeListSlot* list)
	{
		*(int*)iterator = (int)node;
		return iterator;
	}

	/// <summary>
	/// Moves from the iterator's node to the value stored 16 bytes in. The iterator must point at a
	/// real node, not 0.
	/// </summary>
	internal static unsafe NodeValueSlot* GetIteratorValueStorage(IteratorSlot* iterator)
	{
		return (NodeValueSlot*)(*(int*)iterator + 16);
	}

	internal static unsafe IteratorHandle* ClearIteratorNode(IteratorHandle* iterator)
	{
		bgy((NodeIteratorSlot*)iterator);
		return iterator;
	}

	/// <summary>
	/// Returns true when the two node addresses match; this is the inverse of IsSameIterator.
	/// </summary>
	internal static unsafe bool AreIteratorsEqual(IteratorHandle* left, IteratorHandle* right)
	{
		return (*(int*)left == *(int*)right) ? true : false;
	}

	internal static unsafe TreeNodeSlot* GetNodeFromIterator(NodeIteratorSlot* iterator)
	{
		return (TreeNodeSlot*)(*(int*)iterator);
	}

	internal static unsafe CAbout** GetAboutSlotFromValue(AllocatorHeadSlot* tree, NodeValueSlot* value)
	{
		return (CAbout**)value;
	}

	/// <summary>
	/// Sets up the header like the other init helpers: count 0 and a head word taken from bhh.
	/// </summary>
	internal static unsafe AllocatorBlock* InitMapWithAllocator(AllocatorBlock* block, KeyComparerSlot* comparer, AllocatorSlot* allocator)
	{
		*(int*)block = 0;
		*(int*)((nint)block + 4) = 0;
		*(int*)block = bhh((MapStorage*)block);
		return block;
	}

	internal static unsafe void DeallocateNode(MapStorage* storage, TreeNodeSlot* node)
	{
		delete(node);
	}

	internal static unsafe NodeAllocator* IdentityAllocatorValue(NodeAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe void DeallocateNodeArray(NodeAllocatorAlt* allocator, TreeNodeSlot* nodes, uint count)
	{
		delete(nodes);
	}

	internal static unsafe NodeValueSlot* GetValuePtrFromIterator(IteratorSlot* iterator)
	{
		return (NodeValueSlot*)(*(int*)iterator + 16);
	}

	internal static unsafe IteratorHandle* SetIteratorNode(IteratorHandle* iterator, TreeNodeSlot* node, NodeListSlot* list)
	{
		*(int*)iterator = (int)node;
		return iterator;
	}

	internal static unsafe NodeValueSlot* IdentityValueSlot(NodeValueSlot* value)
	{
		return value;
	}

	internal static unsafe MapBlock* InitSetStorage(MapBlock* block, AllocatorSlot* allocator)
	{
		*(int*)block = 0;
		*(int*)((nint)block + 4) = 0;
		*(int*)block = bhh((MapStorage*)block);
		return block;
	}

	internal static unsafe NodeAllocatorAlt* IdentityAllocatorHandle(NodeAllocatorAlt* allocator)
	{
		return allocator;
	}

	internal static unsafe NodeValueSlot* GetValuePtrFromIterator2(IteratorHandle* iterator)
	{
		return (NodeValueSlot*)(*(int*)iterator + 16);
	}

	internal static unsafe NodeIteratorSlot* SetGdNode(NodeIteratorSlot* iterator, TreeNodeSlot* node, NodeListSlot* list)
	{
		*(int*)iterator = (int)node;
		return iterator;
	}

	/// <summary>
	/// Starts at root and stops at once if root's byte at offset 13 is nonzero. Otherwise, for each
	/// node along the chain of offset-0 links, it first recurses into the link at offset 8. It then
	/// frees the handle at value offset 4 (node + 20), deletes the node and moves on. The loop ends
	/// at the first node whose offset-13 byte is nonzero.
	/// </summary>
	internal static unsafe void DestroySubtree(AllocatorHeadSlot* tree, TreeNodeSlot* root)
	{
		TreeNodeSlot* ptr = root;
		if (*(sbyte*)((nint)root + 13) == 0)
		{
			do
			{
				DestroySubtree(tree, (TreeNodeSlot*)(*(int*)((nint)ptr + 8)));
				ptr = (TreeNodeSlot*)(*(int*)ptr);
				// The next node's address was read into ptr before this delete, so the chain can
				// still be followed after root is freed.
				TreeNodeSlot* ptr2 = (TreeNodeSlot*)((nint)root + 16);
				FreeHandle((fq*)((nint)ptr2 + 4));
				delete(root);
				root = ptr;
			}
			while (*(sbyte*)((nint)ptr + 13) == 0);
		}
	}

	internal static unsafe MapStorage* InitMapFromAllocator(MapStorage* storage, AllocatorSlot* allocator)
	{
		*(int*)storage = 0;
		*(int*)((nint)storage + 4) = 0;
		*(int*)storage = bhh(storage);
		return storage;
	}

	/// <summary>
	/// Zeroes both words without calling bhh, so no head node is created.
	/// </summary>
	internal static unsafe NodeListSlot* InitEmptyPairList(NodeListSlot* list)
	{
		*(int*)list = 0;
		*(int*)((nint)list + 4) = 0;
		return list;
	}

	internal static unsafe TreeNodeSlot* AllocateNodes(NodeAllocator* allocator, uint count)
	{
		void* ptr = null;
		if (count != 0)
		{
			if (178956970 >= count)
			{
				ptr = @new(count * 24);
			}
			if (ptr == null)
			{
				ReleaseHeapLock();
				return null;
			}
		}
		return (TreeNodeSlot*)ptr;
	}

	/// <summary>
	/// Same size check and failure path as AllocateNodes. Only the allocator argument type differs,
	/// and that argument is not read.
	/// </summary>
	internal static unsafe TreeNodeSlot* AllocateNodesFromAllocator(NodeAllocatorAlt* allocator, uint count)
	{
		void* ptr = null;
		if (count != 0)
		{
			if (178956970 >= count)
			{
				ptr = @new(count * 24);
			}
			if (ptr == null)
			{
				ReleaseHeapLock();
				return null;
			}
		}
		return (TreeNodeSlot*)ptr;
	}

	/// <summary>
	/// Copies the key address and clones the handle, so pair and source each own their own GCHandle
	/// and both must be freed.
	/// </summary>
	internal static unsafe PairSlot* BuildPairValue(PairSlot* pair, CAbout** key, fq* handle, void** unused)
	{
		*(int*)pair = *(int*)key;
		CloneHandle((fq*)((nint)pair + 4), handle);
		return pair;
	}

	/// <summary>
	/// bhy builds a node from value. bhz then links it using the hint where, and receives both the
	/// node's value address (node + 16) and the node itself.
	/// </summary>
	internal static unsafe IteratorSlot* InsertValueAtHint(AllocatorHeadSlot* tree, IteratorSlot* result, IteratorHandle where, PairSlot* value)
	{
		TreeNodeSlot* ptr = bhy((MapBlock*)tree, value);
		bhz(tree, result, where, (NodeValueSlot*)((nint)ptr + 16), ptr);
		return result;
	}

	/// <summary>
	/// Exchanges two single bytes; node colour bytes fit this size.
	/// </summary>
	internal static unsafe void SwapBytes(sbyte* left, sbyte* right)
	{
		sbyte temp = *left;
		*left = *right;
		*right = temp;
	}

	internal static unsafe NodeValueSlot* IdentityValuePtr(NodeValueSlot* value)
	{
		return value;
	}

	/// <summary>
	/// Frees the handle in a node value without freeing the node memory. The allocator argument is
	/// not read.
	/// </summary>
	internal static unsafe void ReleaseNodeValue(NodeAllocator* allocator, NodeValueSlot* value)
	{
		FreeHandle((fq*)((nint)value + 4));
	}

	internal static unsafe CAbout** CastToAboutPtr(NodeValueSlot* value)
	{
		return (CAbout**)value;
	}

	internal static unsafe TreeNodeSlot** IdentityNodeRef(TreeNodeSlot** node)
	{
		return node;
	}

	/// <summary>
	/// Does nothing, so slots holding node links need no teardown.
	/// </summary>
	internal static unsafe void NoOpDeallocate(NodeAllocator* allocator, TreeNodeSlot** node)
	{
	}

	/// <summary>
	/// Copies one node link into target. flag is set on every path that finishes, so the finally
	/// block reaches delete only when the copy throws, for example on an unreadable source.
	/// </summary>
	internal static unsafe void ConstructNodeSlot(NodeAllocator* allocator, TreeNodeSlot** target, TreeNodeSlot** source)
	{
		TreeNodeSlot** ptr = target;
		bool flag = false;
		try
		{
			if (target == null)
			{
				flag = true;
			}
			else
			{
				*target = *source;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, target);
			}
		}
	}

	/// <summary>
	/// Same allocation rule as AllocateNodes; the hint is not used.
	/// </summary>
	internal static unsafe TreeNodeSlot* AllocateNodesNoAlloc(uint count, TreeNodeSlot* hint)
	{
		void* ptr = null;
		if (count != 0)
		{
			if (178956970 >= count)
			{
				ptr = @new(count * 24);
			}
			if (ptr == null)
			{
				ReleaseHeapLock();
				return null;
			}
		}
		return (TreeNodeSlot*)ptr;
	}

	/// <summary>
	/// Allocates a new normal handle to the same target as the source handle. The source slot must
	/// hold a live handle, since a zero slot throws on conversion.
	/// </summary>
	[SpecialName]
	internal static unsafe fq* CloneHandle(fq* handle, fq* source)
	{
		IntPtr intPtr = new IntPtr(*(int*)source);
		IntPtr intPtr2 = (IntPtr)GCHandle.Alloc(((GCHandle)intPtr).Target);
		*(int*)handle = (int)intPtr2.ToPointer();
		return handle;
	}

	internal static unsafe CAbout** IdentityAboutRef(CAbout** about)
	{
		return about;
	}

	internal static unsafe fq* IdentityHandle(fq* handle)
	{
		return handle;
	}

	internal static unsafe PairSlot* IdentityPairRef(PairSlot* pair)
	{
		return pair;
	}

	internal static unsafe sbyte* IdentityBytePtr(sbyte* value)
	{
		return value;
	}

	internal static unsafe void ReleaseNodeValueAlloc(NodeAllocatorAlt* allocator, NodeValueSlot* value)
	{
		FreeHandle((fq*)((nint)value + 4));
	}

	internal static unsafe void NoOpDeallocateAlloc(NodeAllocatorAlt* allocator, TreeNodeSlot** node)
	{
	}

	internal static unsafe TreeNodeSlot** IdentityNodeRef2(TreeNodeSlot** node)
	{
		return node;
	}

	/// <summary>
	/// Same guarded copy as ConstructNodeSlot, for the other allocator type.
	/// </summary>
	internal static unsafe void ConstructNodeSlotAlloc(NodeAllocatorAlt* allocator, TreeNodeSlot** target, TreeNodeSlot** source)
	{
		TreeNodeSlot** ptr = target;
		bool flag = false;
		try
		{
			if (target == null)
			{
				flag = true;
			}
			else
			{
				*target = *source;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, target);
			}
		}
	}

	/// <summary>
	/// Reads the element count, kept in the second word of the header.
	/// </summary>
	internal static unsafe uint GetMapSize(AllocatorHeadSlot* tree)
	{
		return (uint)(*(int*)((nint)tree + 4));
	}

	/// <summary>
	/// Frees the value's handle at node + 20, then deletes the whole node.
	/// </summary>
	internal static unsafe void DestroyNodeValue(AllocatorHeadSlot* tree, TreeNodeSlot* node)
	{
		TreeNodeSlot* ptr = (TreeNodeSlot*)((nint)node + 16);
		FreeHandle((fq*)((nint)ptr + 4));
		delete(node);
	}

	internal static unsafe void DeleteNode(MapBlock* block, TreeNodeSlot* node)
	{
		delete(node);
	}

	/// <summary>
	/// A zero iterator refers to no node. Reading a value through it would dereference address 16.
	/// </summary>
	internal static unsafe IteratorHandle* ZeroIterator(IteratorHandle* iterator)
	{
		*(int*)iterator = 0;
		return iterator;
	}

	internal static unsafe IteratorHandle* ClearIteratorBase(IteratorHandle* iterator)
	{
		bik((NodeIteratorSlot*)iterator);
		return iterator;
	}

	internal static unsafe NodeIteratorSlot* ZeroGd(NodeIteratorSlot* iterator)
	{
		*(int*)iterator = 0;
		return iterator;
	}

	/// <summary>
	/// Constructs a pair in place: the key address is copied and the handle cloned. If the clone
	/// throws, for instance because the source slot is 0, the finally block deletes target.
	/// </summary>
	internal static unsafe void ConstructPairAt(NodeAllocator* allocator, NodeValueSlot* target, PairSlot* source)
	{
		NodeValueSlot* ptr = target;
		bool flag = false;
		try
		{
			if (target == null)
			{
				flag = true;
			}
			else
			{
				*(int*)target = *(int*)source;
				CloneHandle((fq*)((nint)target + 4), (fq*)((nint)source + 4));
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, target);
			}
		}
	}

	internal static unsafe NodeValueSlot* IdentityValueRef(NodeValueSlot* value)
	{
		return value;
	}

	internal static unsafe void ReleaseNodeValueAlt(NodeAllocatorAlt* allocator, NodeValueSlot* value)
	{
		FreeHandle((fq*)((nint)value + 4));
	}

	internal static unsafe void NoOpDeallocateAlt(NodeAllocatorAlt* allocator, TreeNodeSlot** node)
	{
	}

	internal static unsafe void ConstructNodeSlotAlt(NodeAllocatorAlt* allocator, TreeNodeSlot** target, TreeNodeSlot** source)
	{
		TreeNodeSlot** ptr = target;
		bool flag = false;
		try
		{
			if (target == null)
			{
				flag = true;
			}
			else
			{
				*target = *source;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, target);
			}
		}
	}

	/// <summary>
	/// Always frees the handle at value + 4; bit 0 of flags also deletes the storage. The same
	/// address is returned either way, so after deletion it must not be read.
	/// </summary>
	internal static unsafe void* ReleaseAndMaybeDelete(NodeValueSlot* value, uint flags)
	{
		FreeHandle((fq*)((nint)value + 4));
		if ((flags & 1u) != 0)
		{
			delete(value);
		}
		return value;
	}

	internal static unsafe void ReleaseNodeValueOnly(NodeValueSlot* value)
	{
		FreeHandle((fq*)((nint)value + 4));
	}

	/// <summary>
	/// Reports the same 178956970 element limit that the allocators enforce.
	/// </summary>
	internal static unsafe uint GetMaxSize(AllocatorHeadSlot* tree)
	{
		return 178956970u;
	}

	internal static unsafe IteratorSlot* ClearIteratorGs(IteratorSlot* iterator)
	{
		bik((NodeIteratorSlot*)iterator);
		return iterator;
	}

	internal static unsafe uint GetMaxSizeGa(NodeAllocator* allocator)
	{
		return 178956970u;
	}

	internal static unsafe uint GetMaxSizeGe(NodeAllocatorAlt* allocator)
	{
		return 178956970u;
	}

	internal static unsafe uint GetMaxSizeGeAlt(NodeAllocatorAlt* allocator)
	{
		return 178956970u;
	}

	/// <summary>
	/// Same guarded pair construction as ConstructPairAt, for the other allocator type.
	/// </summary>
	internal static unsafe void ConstructPairAlloc(NodeAllocatorAlt* allocator, NodeValueSlot* target, PairSlot* source)
	{
		NodeValueSlot* ptr = target;
		bool flag = false;
		try
		{
			if (target == null)
			{
				flag = true;
			}
			else
			{
				*(int*)target = *(int*)source;
				CloneHandle((fq*)((nint)target + 4), (fq*)((nint)source + 4));
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, target);
			}
		}
	}

	/// <summary>
	/// Returns node unchanged; tree and value are not read.
	/// </summary>
	internal static unsafe TreeNodeSlot* ReturnNodeIdentity(AllocatorHeadSlot* tree, TreeNodeSlot* node, NodeValueSlot* value)
	{
		return node;
	}

	internal static unsafe void ConstructPairAllocAlt(NodeAllocatorAlt* allocator, NodeValueSlot* target, PairSlot* source)
	{
		NodeValueSlot* ptr = target;
		bool flag = false;
		try
		{
			if (target == null)
			{
				flag = true;
			}
			else
			{
				*(int*)target = *(int*)source;
				CloneHandle((fq*)((nint)target + 4), (fq*)((nint)source + 4));
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, target);
			}
		}
	}

	internal static unsafe IteratorSlot* IdentityIteratorRef(IteratorSlot* iterator)
	{
		return iterator;
	}

	internal static unsafe bool* IdentityBoolPtr(bool* value)
	{
		return value;
	}

	internal static unsafe IteratorSlot* IdentityIteratorPtr(IteratorSlot* iterator)
	{
		return iterator;
	}

	/// <summary>
	/// Copies the key address and clones the handle, like BuildPairValue but into node value
	/// storage.
	/// </summary>
	internal static unsafe NodeValueSlot* CopyPairValue(NodeValueSlot* target, PairSlot* source, void** unused)
	{
		*(int*)target = *(int*)source;
		CloneHandle((fq*)((nint)target + 4), (fq*)((nint)source + 4));
		return target;
	}

	internal static unsafe CAbout** IdentityAboutPtr(CAbout** about)
	{
		return about;
	}

	/// <summary>
	/// The record holds a string at 0, an int at 24 and a second string at 28. The record is less
	/// when bmv reports the first string as less; otherwise the int at 24 decides.
	/// </summary>
	internal static unsafe bool IsAppInfoLess(_AssignAppInfo* left, _AssignAppInfo* right)
	{
		if (bmv((AppInfoStringSlot*)left, (AppInfoStringSlot*)right))
		{
			return true;
		}
		return *(int*)((nint)left + 24) < *(int*)((nint)right + 24);
	}

	/// <summary>
	/// Returns 1 when three conditions hold: the first string's count at offset 16 is nonzero, the
	/// int at 24 is positive, and the second string's count at 28 + 16 = 44 is nonzero. Otherwise
	/// it returns 0. A record with a zero or negative int at 24 is invalid even when both strings
	/// are filled.
	/// </summary>
	internal static unsafe int IsAppInfoValid(_AssignAppInfo* info)
	{
		if ((uint)(*(int*)((nint)info + 16)) > 0u && *(int*)((nint)info + 24) > 0 && (uint)(*(int*)((nint)info + 44)) > 0u)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Copies both strings with cqv and the int at 24 between them. The second string is copied
	/// last.
	/// </summary>
	internal static unsafe _AssignAppInfo* CopyAppInfo(_AssignAppInfo* target, _AssignAppInfo* source)
	{
		cqv((AppInfoStringSlot*)target, (AppInfoStringSlot*)source);
		*(int*)((nint)target + 24) = *(int*)((nint)source + 24);
		cqv((AppInfoStringSlot*)((nint)target + 28), (AppInfoStringSlot*)((nint)source + 28));
		return target;
	}

	/// <summary>
	/// Works only on the part at offset 104: it calls bki on it, then DestroyIterator.
	/// </summary>
	internal static unsafe void ResetAppInfoBlock(std.gn* block)
	{
		std.gn* ptr = (std.gn*)((nint)block + 104);
		bki(ptr);
		DestroyIterator((StreamBaseSlot*)ptr);
	}

	/// <summary>
	/// Counts UTF-16 units up to the zero terminator, then passes text and that count to bkt. For
	/// "ab" the pointer moves 4 bytes, and 4 &gt;&gt; 1 gives a length of 2. An empty string gives
	/// 0 without a scan.
	/// </summary>
	internal static unsafe AppInfoStringSlot* SetAppInfoString(AppInfoStringSlot* target, char* text)
	{
		uint length;
		if (*(short*)text == 0)
		{
			length = 0u;
		}
		else
		{
			char* ptr = text;
			do
			{
				ptr = (char*)((nint)ptr + 2);
			}
			while (*(short*)ptr != 0);
			length = (uint)(int)((nint)ptr - (nint)text >> 1);
		}
		return bkt(target, text, length);
	}

	/// <summary>
	/// The count sits at offset 16 of a string slot. IsAppInfoValid reads the same field.
	/// </summary>
	internal static unsafe uint GetAppInfoCount(AppInfoStringSlot* target)
	{
		return (uint)(*(int*)((nint)target + 16));
	}

	internal static unsafe AppInfoSetSlot* InitAppInfoSet(AppInfoSetSlot* set)
	{
		*(int*)set = 0;
		*(int*)((nint)set + 4) = 0;
		*(int*)set = bmr((MapAllocatorHa*)set);
		return set;
	}

	/// <summary>
	/// Both variants copy the map's head address into a const iterator.
	/// </summary>
	internal static unsafe ConstIteratorSlot* CopyIteratorFromGp(AppInfoMapSlot* map, ConstIteratorSlot* result)
	{
		*(int*)result = *(int*)map;
		return result;
	}

	internal static unsafe ConstIteratorSlot* CopyIteratorFromGpAlt(AppInfoMapSlot* map, ConstIteratorSlot* result)
	{
		*(int*)result = *(int*)map;
		return result;
	}

	internal static unsafe uint GetGpSize(AppInfoMapSlot* map)
	{
		return (uint)(*(int*)((nint)map + 4));
	}

	/// <summary>
	/// App-info tree nodes also keep their value at offset 16.
	/// </summary>
	internal static unsafe _AssignAppInfo* GetAppInfoFromGk(ConstIteratorSlot* iterator)
	{
		return (_AssignAppInfo*)(*(int*)iterator + 16);
	}

	/// <summary>
	/// True when the two node addresses differ.
	/// </summary>
	internal static unsafe bool IsGkEqual(ConstIteratorSlot* left, ConstIteratorSlot* right)
	{
		return *(int*)left != *(int*)right;
	}

	/// <summary>
	/// 65535 marks "no character". Nothing is done and 65535 is returned unless the read position
	/// is non-null and past the buffer start. When meta is a real character that differs from the
	/// one just before the position, and bit 2 of the flags at offset 60 is set, 65535 is returned.
	/// Otherwise SetStringCapacity runs with -1 and meta is written at the new position. The result
	/// is meta, or 0 when meta was 65535.
	/// </summary>
	internal static unsafe ushort TakeNextChar(CharStreamSlot* stream, ushort meta)
	{
		StdString* ptr = (StdString*)stream;
		if (GetStringDataEnd(ptr) != null && (nuint)GetStringDataEnd(ptr) > (nuint)GetStringChars(ptr))
		{
			if (65535 != meta)
			{
				ushort* ptr2 = (ushort*)((nint)GetStringDataEnd(ptr) - 2);
				if (meta != *ptr2 && (*(int*)((nint)stream + 60) & 2) != 0)
				{
					return ushort.MaxValue;
				}
			}
			SetStringCapacity(ptr, -1);
			if (65535 != meta)
			{
				*(ushort*)GetStringDataEnd(ptr) = meta;
			}
			int num;
			if (meta != 65535)
			{
				num = meta;
			}
			else
			{
				num = 0;
			}
			return (ushort)num;
		}
		return ushort.MaxValue;
	}

	/// <summary>
	/// Returns the character at the read position while it is below the end. At the end, with bit 4
	/// of the flags clear and a begin pointer present, it may refill. The refill needs begin past
	/// the position, or the high mark at offset 56 past it. The mark is first raised to begin, then
	/// InsertStringRange runs from chars through the position to the mark.
	/// </summary>
	internal static unsafe ushort PeekChar(CharStreamSlot* stream)
	{
		StdString* ptr = (StdString*)stream;
		if (GetStringDataEnd(ptr) == null)
		{
			return ushort.MaxValue;
		}
		if ((nuint)GetStringDataEnd(ptr) < (nuint)GetStringEnd(ptr))
		{
			return *(ushort*)GetStringDataEnd(ptr);
		}
		if ((*(int*)((nint)stream + 60) & 4) == 0 && GetStringDataBegin(ptr) != null)
		{
			if ((nuint)GetStringDataBegin(ptr) > (nuint)GetStringDataEnd(ptr) || (uint)(*(int*)((nint)stream + 56)) > (nuint)GetStringDataEnd(ptr))
			{
				if ((uint)(*(int*)((nint)stream + 56)) < (nuint)GetStringDataBegin(ptr))
				{
					*(int*)((nint)stream + 56) = (int)GetStringDataBegin(ptr);
				}
				InsertStringRange(ptr, GetStringChars(ptr), GetStringDataEnd(ptr), (char*)(*(int*)((nint)stream + 56)));
				return *(ushort*)GetStringDataEnd(ptr);
			}
		}
		return ushort.MaxValue;
	}

	internal static unsafe void DeleteGs(GsSlot* slot)
	{
		delete(*(int*)slot);
	}

	internal static unsafe void DeleteGt(GtSlot* slot)
	{
		delete(*(int*)slot);
	}

	/// <summary>
	/// Same length scan and bkt call as SetAppInfoString.
	/// </summary>
	internal static unsafe AppInfoStringSlot* SetAppInfoStringPtr(AppInfoStringSlot* target, char* text)
	{
		uint length;
		if (*(short*)text == 0)
		{
			length = 0u;
		}
		else
		{
			char* ptr = text;
			do
			{
				ptr = (char*)((nint)ptr + 2);
			}
			while (*(short*)ptr != 0);
			length = (uint)(int)((nint)ptr - (nint)text >> 1);
		}
		return bkt(target, text, length);
	}

	/// <summary>
	/// Adds the 64-bit values at offsets 8 and 0.
	/// </summary>
	internal static unsafe long GetLongSum(LongPairSlot* pair)
	{
		return *(long*)((nint)pair + 8) + *(long*)pair;
	}

	/// <summary>
	/// The comparer and allocator are ignored; the header gets count 0 and a head word from bmr.
	/// </summary>
	internal static unsafe AppInfoMapSlot* InitGpMap(AppInfoMapSlot* map, NodeAllocatorGx* comparer, AllocatorGy* allocator)
	{
		*(int*)map = 0;
		*(int*)((nint)map + 4) = 0;
		*(int*)map = bmr((MapAllocatorHa*)map);
		return map;
	}

	/// <summary>
	/// Stores bma's result for key as the iterator's node address.
	/// </summary>
	internal static unsafe ConstIteratorSlot* MakeGkFromGp(AppInfoMapSlot* map, ConstIteratorSlot* result, _AssignAppInfo* key)
	{
		*(int*)result = bma(map, key);
		return result;
	}

	internal static unsafe TreeNodeGz** GetGzHeadRef(AppInfoMapSlot* map)
	{
		return (TreeNodeGz**)(*(int*)map);
	}

	internal static unsafe TreeNodeGz** GetGzEndRef(AppInfoMapSlot* map)
	{
		return (TreeNodeGz**)(*(int*)map + 8);
	}

	internal static unsafe TreeNodeGz** GetGzRootRef(AppInfoMapSlot* map)
	{
		return (TreeNodeGz**)(*(int*)map + 4);
	}

	internal static unsafe _AssignAppInfo* GetAppInfoFromNode(AppInfoMapSlot* map, TreeNodeGz* node)
	{
		return (_AssignAppInfo*)((nint)node + 16);
	}

	/// <summary>
	/// Same ordering as IsAppInfoLess, taking a comparer argument that it does not read.
	/// </summary>
	internal static unsafe bool IsAppInfoLessNode(NodeAllocatorGx* comparer, _AssignAppInfo* left, _AssignAppInfo* right)
	{
		if (bmv((AppInfoStringSlot*)left, (AppInfoStringSlot*)right))
		{
			return true;
		}
		return *(int*)((nint)left + 24) < *(int*)((nint)right + 24);
	}

	internal static unsafe NodeAllocatorGx* IdentityGxRef(GsSlot* slot, NodeAllocatorGx* comparer)
	{
		return comparer;
	}

	internal static unsafe AllocatorGy* IdentityGyRef(AllocatorGy* allocator)
	{
		return allocator;
	}

	internal static unsafe void DeleteHa(MapAllocatorHa* map)
	{
		delete(*(int*)map);
	}

	internal static unsafe NodeAllocatorHb* IdentityHbRef(MapAllocatorHa* map, NodeAllocatorHb* allocator)
	{
		return allocator;
	}

	internal static unsafe void DeleteNodeArrayHb(NodeAllocatorHb* allocator, TreeNodeGz* nodes, uint count)
	{
		delete(nodes);
	}

	/// <summary>
	/// TreeNodeGz uses the same layout as TreeNodeSlot: links at 0, 4 and 8, flag bytes at 12 and
	/// 13, and the value at 16.
	/// </summary>
	internal static unsafe sbyte* GetNodeColorPtrGz(TreeNodeGz* node)
	{
		return (sbyte*)((nint)node + 12);
	}

	internal static unsafe sbyte* GetNodeIsNilPtrGz(TreeNodeGz* node)
	{
		return (sbyte*)((nint)node + 13);
	}

	internal static unsafe TreeNodeGz** GetLeftChildGz(TreeNodeGz* node)
	{
		return (TreeNodeGz**)node;
	}

	internal static unsafe TreeNodeGz** GetRightChildGz(TreeNodeGz* node)
	{
		return (TreeNodeGz**)((nint)node + 4);
	}

	internal static unsafe TreeNodeGz** GetParentGz(TreeNodeGz* node)
	{
		return (TreeNodeGz**)((nint)node + 8);
	}

	internal static unsafe _AssignAppInfo* GetAppInfoFromGz(TreeNodeGz* node)
	{
		return (_AssignAppInfo*)((nint)node + 16);
	}

	internal static unsafe ConstIteratorSlot* MakeGkFromNode(ConstIteratorSlot* iterator, TreeNodeGz* node, NodeListHc* list)
	{
		*(int*)iterator = (int)node;
		return iterator;
	}

	internal static unsafe ConstIteratorSlot* ClearGkIterator(ConstIteratorSlot* iterator)
	{
		bmh((IteratorHd*)iterator);
		return iterator;
	}

	internal static unsafe bool IsGkSame(ConstIteratorSlot* left, ConstIteratorSlot* right)
	{
		return (*(int*)left == *(int*)right) ? true : false;
	}

	internal static unsafe TreeNodeGz* GetGzFromHd(IteratorHd* iterator)
	{
		return (TreeNodeGz*)(*(int*)iterator);
	}

	/// <summary>
	/// When bit 1 of the flags is set, the buffer from GetStringChars is deleted; the begin and end
	/// lookups before it discard their results. The insert and replace ranges are then set to null,
	/// the mark at 56 is zeroed, and bit 1 is cleared with &amp; -2. Every other flag bit is kept.
	/// </summary>
	internal static unsafe void ResetCharStream(CharStreamSlot* stream)
	{
		StdString* ptr = (StdString*)stream;
		if ((*(int*)((nint)stream + 60) & 1) != 0)
		{
			if (GetStringDataBegin(ptr) != null)
			{
				GetStringBegin(ptr);
			}
			else
			{
				GetStringEnd(ptr);
			}
			GetStringChars(ptr);
			delete(GetStringChars(ptr));
		}
		InsertStringRange(ptr, null, null, null);
		ReplaceStringRange(ptr, null, null);
		*(int*)((nint)stream + 56) = 0;
		*(int*)((nint)stream + 60) = *(int*)((nint)stream + 60) & -2;
	}

	/// <summary>
	/// Swaps the container bases, the head addresses and the counts. After the call each header
	/// describes the other tree.
	/// </summary>
	internal static unsafe void SwapGpContents(AppInfoMapSlot* left, AppInfoMapSlot* right)
	{
		SwapContainerBase((std._Container_base0*)left, (std._Container_base0*)right);
		TreeNodeGz* ptr = (TreeNodeGz*)(*(int*)left);
		*(int*)left = *(int*)right;
		*(int*)right = (int)ptr;
		uint num = (uint)(*(int*)((nint)left + 4));
		int num2 = (int)num;
		*(int*)((nint)left + 4) = *(int*)((nint)right + 4);
		*(int*)((nint)right + 4) = num2;
	}

	internal static unsafe NodeAllocatorGx* IdentityGxPtr(AppInfoMapSlot* map, NodeAllocatorGx* comparer)
	{
		return comparer;
	}

	internal static unsafe _AssignAppInfo* IdentityAppInfoRef(AppInfoMapSlot* map, _AssignAppInfo* value)
	{
		return value;
	}

	internal static unsafe GsSlot* InitGsMap(GsSlot* slot, NodeAllocatorGx* comparer, AllocatorGy* allocator)
	{
		*(int*)slot = 0;
		*(int*)((nint)slot + 4) = 0;
		*(int*)slot = bmr((MapAllocatorHa*)slot);
		return slot;
	}

	internal static unsafe void DeallocateHaNode(MapAllocatorHa* map, TreeNodeGz* node)
	{
		delete(node);
	}

	internal static unsafe NodeAllocatorHb* IdentityHbPtr(NodeAllocatorHb* allocator)
	{
		return allocator;
	}

	internal static unsafe void DeallocateHgNodes(NodeAllocatorHg* allocator, TreeNodeGz* nodes, uint count)
	{
		delete(nodes);
	}

	internal static unsafe IteratorHd* SetHdNode(IteratorHd* iterator, TreeNodeGz* node, NodeListHc* list)
	{
		*(int*)iterator = (int)node;
		return iterator;
	}

	/// <summary>
	/// Maps mode bits to stream bits. Bit 1 clear adds 4, bit 2 clear adds 2, bit 8 adds 8 and bit
	/// 4 adds 16. For example, mode 12 gives 4 | 2 | 8 | 16 = 30, mode 0 gives 6, and mode 3 gives
	/// 0.
	/// </summary>
	internal static unsafe int ComputeStreamMode(CharStreamSlot* stream, int mode)
	{
		int num = 0;
		int num2;
		if ((mode & 1) != 0)
		{
			num2 = num;
		}
		else
		{
			num2 = 4;
		}
		num = num2;
		if ((mode & 2) == 0)
		{
			num |= 2;
		}
		if ((mode & 8) != 0)
		{
			num |= 8;
		}
		if ((mode & 4) != 0)
		{
			num |= 16;
		}
		return num;
	}

	internal static unsafe _AssignAppInfo* IdentityAppInfoPtr(_AssignAppInfo* value)
	{
		return value;
	}

	internal static unsafe void NoOpGsDeallocate(GsSlot* slot, NodeAllocatorGx* comparer)
	{
	}

	internal static unsafe GtSlot* InitGtMap(GtSlot* slot, AllocatorGy* allocator)
	{
		*(int*)slot = 0;
		*(int*)((nint)slot + 4) = 0;
		*(int*)slot = bmr((MapAllocatorHa*)slot);
		return slot;
	}

	internal static unsafe NodeAllocatorHg* IdentityHgRef(NodeAllocatorHg* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Follows the same walk as DestroySubtree, but each value is released through bov with 0
	/// instead of freeing a handle. The node is deleted after that.
	/// </summary>
	internal static unsafe void DestroyGpSubtree(AppInfoMapSlot* map, TreeNodeGz* root)
	{
		TreeNodeGz* ptr = root;
		if (*(sbyte*)((nint)root + 13) == 0)
		{
			do
			{
				DestroyGpSubtree(map, (TreeNodeGz*)(*(int*)((nint)ptr + 8)));
				ptr = (TreeNodeGz*)(*(int*)ptr);
				_AssignAppInfo* value = (_AssignAppInfo*)((nint)root + 16);
				bov(value, 0u);
				delete(root);
				root = ptr;
			}
			while (*(sbyte*)((nint)ptr + 13) == 0);
		}
	}

	/// <summary>
	/// Head word from bmr and count 0, as in InitGpMap.
	/// </summary>
	internal static unsafe MapAllocatorHa* InitHaMap(MapAllocatorHa* map, AllocatorGy* allocator)
	{
		*(int*)map = 0;
		*(int*)((nint)map + 4) = 0;
		*(int*)map = bmr(map);
		return map;
	}
}
