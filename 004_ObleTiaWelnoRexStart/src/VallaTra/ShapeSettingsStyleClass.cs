/*
 * Named style inside a shape-settings style collection that creates its ShapeSettings on demand.
 * EnsureObject checks the collection, the document behind it and the style's native setting before
 * every access.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ObleTia.WelnoRex;
namespace VallaTra {
internal partial class ShapeSettingsStyleClass : ShapeSettingsStyle {
protected ShapeSettingsStyleCollectionClass styles;
protected string styleName;
/// <summary>
/// Cached settings object, created on the first read of Settings and then reused.
/// </summary>
protected ShapeSettings setting;

public ShapeSettingsStyleClass(ShapeSettingsStyleCollectionClass styles, string styleName) {
this.styles = styles;
this.styleName = styleName;
}

public override string Name {
get {
this.EnsureObject();
return this.styleName;
}
}

public override ShapeSettings Settings {
get {
this.EnsureObject();
if (this.setting == default(ShapeSettings)) {
FeatureSettingType type;
unsafe {
// The type comes from the collection's native styles, so every style in one collection gets the
// same settings class.
type = NativeMethods.GetStylesSettingType(this.styles.GetNativeSettingsStyle());
// A null result for an unknown type is not cached, so later reads try again.
this.setting = ShapeSettingsClass.CreateShapeSettings(type, (DocumentClass)this.Document, this);
}
}
return this.setting;
}
}

public override Document Document {
get {
this.EnsureObject();
DocumentClass ret = this.styles.Document;
GC.KeepAlive(this);
return ret;
}
}

public unsafe void EnsureObject() {
ShapeSettingsStyleCollectionClass collection = this.styles;
// A missing collection means the style has been detached and is treated as disposed.
if (collection == default(ShapeSettingsStyleCollectionClass)) {
throw new ObjectDisposedException("");
}
collection.EnsureShapeSettingsStyleCollection();
// The style is also disposed when its native setting can no longer be found, even if the
// collection is still valid.
if (this.GetNativeSetting() == null) {
throw new ObjectDisposedException("");
}
}
}
}
