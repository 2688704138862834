/*
 * Represents one selection group of a selection manager by its index and resolves the native group
 * afresh on each access instead of holding a pointer. EnsureObject checks the manager and then
 * checks that the index is still below the count Module1.bwyh reports, throwing
 * ObjectDisposedException otherwise. A group whose index falls out of range therefore behaves as
 * disposed. Items creates one SelectedShapeCollectionClass tied to this group on first use and
 * then caches it.
 */
using ObleTia.WelnoRex;

namespace VallaTra;

using System;

using MFCMIFC80;

using Module1 = Library.Module1;

internal unsafe class SelectionGroupClass : ObleTia.WelnoRex.SelectionGroup
{
	protected SelectionManagerClass selectMgr;

	protected int index;

	protected SelectedShapeCollectionClass selectedShapes;

	public override SelectionTypes SelectionType
	{
		get
		{
			EnsureObject();
			// The first int of the native group is read as its FeatureSelectShapeMode. Any mode
			// not listed maps to Point.
			return (FeatureSelectShapeMode)(*(int*)GetNativeSelectionGroup()) switch
			{
				FeatureSelectShapeMode.SELECT_SHAPE_USE_POINT => SelectionTypes.Point, 
				FeatureSelectShapeMode.SELECT_SHAPE_USE_REGION => SelectionTypes.Region, 
				FeatureSelectShapeMode.SELECT_SHAPE_USE_SELECT => SelectionTypes.SelectShape, 
				FeatureSelectShapeMode.SELECT_SHAPE_SELECT_ALL => SelectionTypes.SelectAll, 
				FeatureSelectShapeMode.SELECT_SHAPE_USE_SPACE => SelectionTypes.SelectVariableOffset, 
				_ => SelectionTypes.Point, 
			};
		}
	}

	public override SelectedShapeCollection Items
	{
		get
		{
			EnsureObject();
			GetNativeSelectionGroup();
			if (selectedShapes == null)
			{
				selectedShapes = new SelectedShapeCollectionClass(this);
			}
			return selectedShapes;
		}
	}

	public override Document Document
	{
		get
		{
			EnsureObject();
			Document document = selectMgr.Document;
			GC.KeepAlive(this);
			return document;
		}
	}

	public SelectionGroupClass(SelectionManagerClass selectMgr, int index)
	{
		this.selectMgr = selectMgr;
		this.index = index;
	}

	public void EnsureObject()
	{
		if (selectMgr == null)
		{
			throw new ObjectDisposedException("");
		}
		selectMgr.EnsureObject();
		SelectionManager* nativeSelectionManager = selectMgr.GetNativeSelectionManager();
		if (index < 0 || index >= Module1.bwyh(nativeSelectionManager))
		{
			throw new ObjectDisposedException("");
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// This method does not call EnsureObject, so callers validate first, as SelectionType does.
	/// </summary>
	public SelectionGroup* GetNativeSelectionGroup()
	{
		SelectionGroup* selectionGroup = Module1.bymr(selectMgr.GetNativeSelectionManager(), index);
		GC.KeepAlive(this);
		return selectionGroup;
	}
}
