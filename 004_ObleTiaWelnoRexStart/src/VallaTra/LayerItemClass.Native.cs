/*
 * Reads and renames a layer through the native layer functions. Id 0 has no name: it reads as null
 * and cannot be renamed.
 */
using System;

namespace VallaTra {
	internal partial class LayerItemClass {
		//プロパティName
		public unsafe override string Name {
			get {
				EnsureObject();
				if(layerId == 0) {
					return null;
				}
				return Module.GetLayerName(GetNativeLayerFeature());
			}
			set {
				EnsureObject();
				if(layerId == 0) {
					throw new NotSupportedException();
				}
				if(value == null) {
					throw new ArgumentNullException();
				}
				// A result of 0 from the native rename means it failed, and this is reported as
				// InvalidOperationException.
				if(Module.SetLayerName(GetNativeDrawDocument(), layerId, value, 1) == 0) {
					throw new System.InvalidOperationException();
				}
			}
		}

		//メソッドGetNativeDrawDocument
		public unsafe Module.Draw2dDocument* GetNativeDrawDocument() {
			if(doc == null) {
				// Returns a null pointer when no document is set.
				return (Module.Draw2dDocument*)0;
			}
			return (Module.Draw2dDocument*)doc.GetNativeDrawDocument();
		}
	}
}
