/*
 * Selects or deselects shapes through the document's native selection manager. The public
 * overloads check their arguments and build one layout id per shape. A shared helper then turns
 * the shapes into native features and makes a single native call.
 */
using ObleTia.WelnoRex;

namespace VallaTra;

using System;

using MFCMIFC80;

internal partial class SelectionManagerClass
{
	public override void SelectShapes(Shape[] shapes, Layout[] layouts, SelectionCombineMode mode)
	{
		EnsureObject();
		if (shapes == null || layouts == null)
		{
			throw new ArgumentNullException();
		}
		if (shapes.Length != layouts.Length)
		{
			// Shapes and layouts pair up by index: for example, 3 shapes with 2 layouts throw.
			throw new ArgumentException();
		}
		int[] layoutIds = new int[layouts.Length];
		for (int i = 0; i < layouts.Length; i++)
		{
			// A null layout gives id 0, the same id that the overload without layouts uses for
			// every shape.
			layoutIds[i] = layouts[i] == null ? 0 : layouts[i].ID;
		}
		SelectFeatures(shapes, layoutIds, mode);
	}

	public override void SelectShapes(Shape[] shapes, SelectionCombineMode mode)
	{
		EnsureObject();
		if (shapes == null)
		{
			throw new ArgumentNullException();
		}
		// new int[n] is all zeros, so each shape gets layout id 0.
		SelectFeatures(shapes, new int[shapes.Length], mode);
	}

	public override void ClearSelection(Shape[] shapes)
	{
		SelectShapes(shapes, SelectionCombineMode.Remove);
	}

	public unsafe SelectionManager* GetNativeSelectionManager()
	{
		SelectionManager* selectionManager = NativeMethods.DocumentGetSelectionManager(doc.GetNativeDrawDocument());
		// Keeps this object reachable until the native pointer has been fetched.
		GC.KeepAlive(this);
		return selectionManager;
	}

	private unsafe void SelectFeatures(Shape[] shapes, int[] layoutIds, SelectionCombineMode mode)
	{
		Feature2dBase*[] features = new Feature2dBase*[shapes.Length];
		for (int i = 0; i < shapes.Length; i++)
		{
			// A null shape throws before the native call, while the feature array is still being
			// filled.
			if (shapes[i] == null)
			{
				throw new ArgumentNullException();
			}
			((IShapeClassAdaptor)shapes[i]).EnsureObject();
			features[i] = ((IShapeClassAdaptor)shapes[i]).GetNativeFeature();
		}
		NativeMethods.SelectFeatures(GetNativeSelectionManager(), features, layoutIds, mode);
		GC.KeepAlive(this);
	}
}
