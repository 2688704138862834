/*
 * Manages the named settings styles held natively, caching one managed style per name so that
 * repeated lookups return the same instance. Add creates the style natively, then fetches it back
 * by name through the indexer. RemoveAt drops both the native style and its cache entry.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;
namespace VallaTra {
internal partial class ShapeSettingsStyleCollectionClass {

public override ShapeSettingsStyle this[int index] {
get {
if (index < 0 || index >= this.Count) {
throw new ArgumentOutOfRangeException();
}
string name;
unsafe {
// The name, not the index, keys the cache, so a style keeps its wrapper when indices shift after a
// removal.
name = NativeMethods.GetStyleName(this.GetNativeSettingsStyle(), index);
}
if (this.styleList == null) {
this.styleList = new Dictionary<string, ShapeSettingsStyle>();
}
ShapeSettingsStyle style;
if (!this.styleList.TryGetValue(name, out style)) {
style = new ShapeSettingsStyleClass(this, name);
this.styleList.Add(name, style);
}
return style;
}
}

// A new style holding a copy of settings (of this collection's type); a name in use is refused.
public override ShapeSettingsStyle Add(string name, ShapeSettings settings) {
this.EnsureShapeSettingsStyleCollection();
if (name == null || settings == null) {
throw new ArgumentNullException();
}
((IShapeSettingsClassAdaptor)settings).EnsureObject();
unsafe {
// A zero result from AddStyle, for example when the name is already in use, becomes an
// ArgumentException.
if (NativeMethods.AddStyle(this.GetNativeSettingsStyle(), name, ((IShapeSettingsClassAdaptor)settings).GetNativeSetting()) == 0) {
throw new ArgumentException();
}
}
// Fetching the new style through the indexer also puts its wrapper in the cache.
return this[this.IndexOfName(name)];
}

public override int IndexOfName(string name) {
this.EnsureShapeSettingsStyleCollection();
if (name == null) {
throw new ArgumentNullException();
}
unsafe {
return NativeMethods.GetStyleIndex(this.GetNativeSettingsStyle(), name);
}
}

public override void RemoveAt(int index) {
// The indexer range-checks the index and creates styleList if needed, so the Remove below never
// meets a null dictionary.
string name = this[index].Name;
unsafe {
NativeMethods.RemoveStyle(this.GetNativeSettingsStyle(), index);
}
this.styleList.Remove(name);
}

public unsafe Draw2dDocument* GetNativeDrawDocument() {
return this.doc.GetNativeDrawDocument();
}
}
}
