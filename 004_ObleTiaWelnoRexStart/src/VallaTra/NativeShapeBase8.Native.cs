/*
 * CopyFromSettings and Transform run EnsureObject before any native call, while the copy and
 * update helpers call GetNativeFeature and GetNativeDrawDocument without it. The document pointer
 * is read from doc each time, and SetTemporaryShape points the shape at a caller-supplied feature.
 */
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	// The template's part that the decompiled copy lacks: the native release, the transform, the
	// feature copy and update, the temporary shape, the native document.
	partial class NativeShapeBase8
	{
		/// <summary>
		/// settings must implement IShapeSettingsClassAdaptor or the cast throws
		/// InvalidCastException; null settings fails at GetNativeSetting.
		/// </summary>
		public unsafe void CopyFromSettings(ObleTia.WelnoRex.ShapeSettings settings)
		{
			EnsureObject();
			NativeMethods.CopySettingToFeature(GetNativeFeature(), ((IShapeSettingsClassAdaptor)settings).GetNativeSetting());
		}

		private void cgin()
		{
		}

		public override unsafe void Transform(Point2d point, double scaleX, double scaleY, double angle, Point2d basePoint)
		{
			EnsureObject();
			// Points are split into X and Y for the native call, in the order point, scales,
			// angle, base point.
			NativeMethods.TransformFeature(GetNativeDrawDocument(), GetNativeFeature(), point.X, point.Y, scaleX, scaleY, angle, basePoint.X, basePoint.Y);
		}

		/// <summary>
		/// Neither this copy nor the update below runs EnsureObject; the update also passes the
		/// document.
		/// </summary>
		public virtual unsafe Feature2dBase* CopyNativeFeature(ushort mask) => NativeMethods.CopyFeature(GetNativeFeature());

		public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature, ushort mask) => NativeMethods.UpdateFeature(GetNativeDrawDocument(), GetNativeFeature(), feature);

		/// <summary>
		/// Stores the caller's pointer unchanged and sets the shape type to temporary.
		/// </summary>
		public virtual unsafe void SetTemporaryShape(Feature2dBase* feature)
		{
			shapeClassType = IShapeClassAdaptor.ShapeClassType.Temporary;
			temporaryFeature = feature;
		}

		/// <summary>
		/// Null when no document is attached.
		/// </summary>
		public unsafe Draw2dDocument* GetNativeDrawDocument() => doc == null ? null : doc.GetNativeDrawDocument();
	}
}
