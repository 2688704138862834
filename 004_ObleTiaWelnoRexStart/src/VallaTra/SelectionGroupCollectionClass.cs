/*
 * Indexes the selection groups of a selection manager. It checks each index against the native
 * count and caches one SelectionGroupClass per index in a dictionary that is created on first use.
 * Count reads the native count on every call, so the value can change between calls.
 */
using ObleTia.WelnoRex;

namespace VallaTra;

using System;
using System.Collections.Generic;

using MFCMIFC80;

using Module1 = Library.Module1;

internal unsafe class SelectionGroupCollectionClass : SelectionGroupCollection
{
	protected SelectionManagerClass selectMgr;

	protected Dictionary<int, ObleTia.WelnoRex.SelectionGroup> selectGroupList;

	public override ObleTia.WelnoRex.SelectionGroup this[int index]
	{
		get
		{
			EnsureObject();
			SelectionManager* nativeSelectionManager = selectMgr.GetNativeSelectionManager();
			if (index < 0 || index >= Module1.bwyh(nativeSelectionManager))
			{
				throw new ArgumentOutOfRangeException();
			}
			// A native slot that is null yields null and is not cached.
			if (Module1.bymr(nativeSelectionManager, index) == null)
			{
				GC.KeepAlive(this);
				return null;
			}
			// When the dictionary is new, or holds no non-null entry for the index, a wrapper is
			// created and stored. For example, asking for index 2 twice returns the same object
			// the second time.
			if (selectGroupList == null)
			{
				selectGroupList = new Dictionary<int, ObleTia.WelnoRex.SelectionGroup>();
			}
			else if (selectGroupList.ContainsKey(index) && selectGroupList[index] != null)
			{
				ObleTia.WelnoRex.SelectionGroup result = selectGroupList[index];
				GC.KeepAlive(this);
				return result;
			}
			SelectionGroupClass selectGroupClass = new SelectionGroupClass(selectMgr, index);
			selectGroupList[index] = selectGroupClass;
			GC.KeepAlive(this);
			return selectGroupClass;
		}
	}

	public override int Count
	{
		get
		{
			EnsureObject();
			int result = Module1.bwyh(selectMgr.GetNativeSelectionManager());
			GC.KeepAlive(this);
			return result;
		}
	}

	public SelectionGroupCollectionClass(SelectionManagerClass selectMgr)
	{
		this.selectMgr = selectMgr;
	}

	public void EnsureObject()
	{
		if (selectMgr == null)
		{
			throw new ObjectDisposedException("");
		}
		selectMgr.EnsureObject();
		GC.KeepAlive(this);
	}
}
