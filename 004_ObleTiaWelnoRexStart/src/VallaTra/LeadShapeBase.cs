using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
	// The template's copy for the API type LeadShape (the base of LeadShapeClass in LeadShapeClass.cs).
	// This part holds what LeadShapeClass uses; the rest of the template comes with the shapes.
	internal abstract partial class LeadShapeBase : LeadShape
	{
		protected DocumentClass doc;
		protected IShapeClassAdaptor.ShapeClassType shapeClassType;
		protected long recordId;
		protected unsafe Feature2dBase* temporaryFeature;

		public unsafe LeadShapeBase()
		{
			this.temporaryFeature = null;
		}

		/// <summary>
		/// Document shapes are looked up by record ID on every call, and temporary shapes return
		/// the stored pointer. Any other class type, or a missing document, gives null.
		/// </summary>
		public virtual unsafe Feature2dBase* GetNativeFeature()
		{
			switch (this.shapeClassType)
			{
			case IShapeClassAdaptor.ShapeClassType.Document:
			{
				Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
				if (nativeDrawDocument == null)
				{
					return null;
				}
				Feature2dBase* feature = Module1.bxal(nativeDrawDocument, this.recordId);
				GC.KeepAlive(this);
				return feature;
			}
			case IShapeClassAdaptor.ShapeClassType.Temporary:
				return this.temporaryFeature;
			}
			return null;
		}

		public virtual unsafe void EnsureObject()
		{
			// Temporary shapes have no document, so only the feature is required for them.
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && this.GetNativeDrawDocument() == null)
			{
				throw new ObjectDisposedException("");
			}
			if (this.GetNativeFeature() == null)
			{
				throw new ObjectDisposedException("");
			}
			GC.KeepAlive(this);
		}

		public unsafe Draw2dDocument* GetNativeDrawDocument()
		{
			DocumentClass doc = this.doc;
			return doc == null ? null : doc.GetNativeDrawDocument();
		}
	}
}
