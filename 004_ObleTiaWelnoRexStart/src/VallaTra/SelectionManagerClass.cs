/*
 * Managed front for a document's selection. It hands out SelectedShapeCollectionClass and
 * SelectionGroupCollectionClass objects that are created on first use and then cached. Its
 * single-shape calls wrap the shape, and the layout when one is given, into one-element arrays and
 * forward them to the array overloads. EnsureObject defers to the document's own check, and the
 * selection group classes call it before touching native state.
 */
using ObleTia.WelnoRex;

namespace VallaTra;

using System;

using MFCMIFC80;

using ObleTia.WelnoRex.VstaIntegration;

using Module1 = Library.Module1;

internal partial class SelectionManagerClass : ObleTia.WelnoRex.SelectionManager
{
	protected DocumentClass doc;

	protected SelectedShapeCollectionClass selectedShapes;

	protected SelectionGroupCollectionClass selectionGroups;

	public override SelectedShapeCollection SelectedShapes
	{
		get
		{
			EnsureObject();
			if (selectedShapes == null)
			{
				selectedShapes = new SelectedShapeCollectionClass(this);
			}
			return selectedShapes;
		}
	}

	public override SelectionGroupCollection SelectionGroups
	{
		get
		{
			EnsureObject();
			if (selectionGroups == null)
			{
				selectionGroups = new SelectionGroupCollectionClass(this);
			}
			return selectionGroups;
		}
	}

	public override Document Document
	{
		get
		{
			EnsureObject();
			return doc;
		}
	}

	public SelectionManagerClass(DocumentClass doc)
	{
		this.doc = doc;
	}

	/// <summary>
	/// The two arrays pair by position, so shapes[0] goes with layouts[0].
	/// </summary>
	public override void SelectShape(Shape shape, Layout layout, SelectionCombineMode mode)
	{
		Shape[] shapes = new Shape[1] { shape };
		Layout[] layouts = new Layout[1] { layout };
		SelectShapes(shapes, layouts, mode);
	}

	public override void SelectShape(Shape shape, SelectionCombineMode mode)
	{
		Shape[] shapes = new Shape[1] { shape };
		SelectShapes(shapes, mode);
	}

	public override void ClearSelection(Shape shape)
	{
		Shape[] shapes = new Shape[1] { shape };
		ClearSelection(shapes);
	}

	public override SelectionFilter CreateSelectionFilter()
	{
		EnsureObject();
		return new SelectionFilterClass(doc, true);
	}

	/// <summary>
	/// Throws ObjectDisposedException once doc is null; otherwise the document's own EnsureObject
	/// decides.
	/// </summary>
	public void EnsureObject()
	{
		if (doc == null)
		{
			throw new ObjectDisposedException("");
		}
		doc.EnsureObject();
		GC.KeepAlive(this);
	}
}
