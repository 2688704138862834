/*
 * Collection of named shape-settings styles for one setting type, read from the document's native
 * style list. The owning ShapeSettings object supplies the type that selects the native styles,
 * and every query first checks that the document is still present.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ObleTia.WelnoRex;
namespace VallaTra {
internal partial class ShapeSettingsStyleCollectionClass : ShapeSettingsStyleCollection {

protected DocumentClass doc;
/// <summary>
/// Owning settings object; its GetSettingType decides which native style list is used.
/// </summary>
protected ShapeSettings setting;
/// <summary>
/// Cache of styles keyed by name.
/// </summary>
protected Dictionary<string, ShapeSettingsStyle> styleList;

public ShapeSettingsStyleCollectionClass(DocumentClass doc, ShapeSettings setting) {
this.doc = doc;
this.setting = setting;
}

public override int Count {
get {
this.EnsureShapeSettingsStyleCollection();
int ret;
unsafe {
ret = NativeMethods.GetStyleCount(this.GetNativeSettingsStyle());
}
GC.KeepAlive(this);
return ret;
}
}

public override void Clear() {
throw new Exception("The method or operation is not implemented.");
}

public override int IndexOf(ShapeSettingsStyle style) {
this.EnsureShapeSettingsStyleCollection();
if (style == null) {
throw new ArgumentNullException();
}
// Matching is done by name, so any style with the same name gives the same index.
int ret = this.IndexOfName(style.Name);
GC.KeepAlive(this);
return ret;
}

public override void Remove(string name) {
int index = this.IndexOfName(name);
// IndexOfName returns -1 when the name is not found, which becomes ArgumentException instead of a
// call to RemoveAt.
if (index == -1) {
throw new ArgumentException();
}
this.RemoveAt(index);
}

public unsafe FeatureSettingStylesBase* GetNativeSettingsStyle() {
this.EnsureShapeSettingsStyleCollection();
Draw2dDocument* drawDoc = this.GetNativeDrawDocument();
// The native styles are looked up by the owning setting's type, so Count and lookups always refer
// to that type's list.
FeatureSettingType type = ((IShapeSettingsClassAdaptor)this.setting).GetSettingType();
FeatureSettingStylesBase* ret = NativeMethods.GetFeatureSettingStyles(drawDoc, type);
GC.KeepAlive(this);
return ret;
}

public void EnsureShapeSettingsStyleCollection() {
DocumentClass document = this.doc;
if (document != default(DocumentClass)) {
// A null document throws ObjectDisposedException; otherwise the document's own EnsureObject
// decides whether it is still usable.
document.EnsureObject();
GC.KeepAlive(this);
}
else {
throw new ObjectDisposedException("");
}
}

public DocumentClass Document {
get {
return this.doc;
}
}
}
}
