/*
 * Presents a hatch's inner regions as an indexed collection. The count is read live from the
 * owning hatch's native feature. Each region wrapper is created lazily, bound back to the hatch
 * with its index, and cached per index in a dictionary.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class HatchInnerRegionShapeCollectionClass : HatchInnerRegionShapeCollection
	{
		protected HatchShapeClass hatchShape;

		/// <summary>
		/// Created on first valid access; an entry holding null is rebuilt and replaced.
		/// </summary>
		protected Dictionary<int, RegionShape> childShapeList;

		public HatchInnerRegionShapeCollectionClass(HatchShapeClass hatchShape)
		{
			this.hatchShape = hatchShape;
		}

		public unsafe override int Count
		{
			get
			{
				EnsureObject();
				int result = Module1.bwyp((Hatch2dFeature*)hatchShape.GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public override RegionShape this[int index]
		{
			get
			{
				EnsureObject();
				return GetShape(index);
			}
		}

		protected void EnsureObject()
		{
			HatchShapeClass hatchShapeClass = hatchShape;
			if (hatchShapeClass != null)
			{
				((IShapeClassAdaptor)hatchShapeClass).EnsureObject();
				GC.KeepAlive(this);
				return;
			}
			// A collection with no hatch reference is treated as disposed.
			throw new ObjectDisposedException("");
		}

		protected unsafe RegionShape GetShape(int index)
		{
			HatchShapeClass hatchShape = this.hatchShape;
			if (hatchShape == null)
			{
				return null;
			}
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)hatchShape.GetNativeFeature();
			// Bounds are checked against the live native count on every call. For example, index 3
			// throws ArgumentOutOfRangeException once the hatch has only 3 regions.
			if (index >= 0 && index < Module1.bwyp(nativeFeature))
			{
				if (childShapeList == null)
				{
					childShapeList = new Dictionary<int, RegionShape>();
				}
				Region2dFeature* ptr = Module1.bwyq(nativeFeature, index);
				if (ptr == null)
				{
					GC.KeepAlive(this);
					return null;
				}
				if (childShapeList.ContainsKey(index))
				{
					RegionShape regionShape = childShapeList[index];
					if (regionShape != null)
					{
						GC.KeepAlive(this);
						return regionShape;
					}
				}
				RegionShape regionShape2 = (RegionShape)ShapeClass.CreateShape(Module1.bwya((Feature2dBase*)ptr));
				if (regionShape2 == null)
				{
					GC.KeepAlive(this);
					return null;
				}
				((IShapeClassAdaptor)regionShape2).SetHatchInnerRegionShape((DocumentClass)this.hatchShape.Document, this.hatchShape, index);
				childShapeList[index] = regionShape2;
				GC.KeepAlive(this);
				return regionShape2;
			}
			throw new ArgumentOutOfRangeException();
		}
	}
}
