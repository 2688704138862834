/*
 * Base for shape settings objects that read from one of three native sources: the document's
 * default setting for a setting type, a named style's setting, or a temporary native setting. The
 * source follows from which of the style and temporarySetting fields are set, and GetNativeSetting
 * picks the pointer to match. Members call EnsureObject first, which also checks the style when
 * one is set. Both Dispose paths end in FinalizeCore.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using ObleTia.WelnoRex;
namespace VallaTra {
internal abstract partial class ShapeSettingsBase2 : ShapeSettings, IShapeSettingsClassAdaptor, IDisposable {

protected DocumentClass doc;
protected ShapeSettingsStyleClass style;
/// <summary>
/// Native setting used in temporary mode; while it is null and no style is set, the object reads
/// document defaults.
/// </summary>
protected unsafe FeatureSettingBase* temporarySetting = null;

public unsafe ShapeSettingsBase2(DocumentClass doc) {
this.doc = doc;
}

private void DisposeCore() {
this.FinalizeCore();
}

public override Document Document {
get {
this.EnsureObject();
return this.doc;
}
}

public override ShapeSettingsStyleCollection Styles {
get {
this.EnsureObject();
// The styles collection is picked by this object's setting type, so subclasses that override
// GetSettingType get their own styles.
ShapeSettingsStyleCollection ret = this.doc.GetShapeSettingsStyles(this.GetSettingType());
GC.KeepAlive(this);
return ret;
}
}

public override void CopyToShape(ObleTia.WelnoRex.Shape shape) {
this.EnsureObject();
if (shape == null) {
throw new ArgumentNullException();
}
((IShapeClassAdaptor)shape).CopyFromSettings(this);
}

public override void CopyTo(ShapeSettings setting) {
this.EnsureObject();
if (setting == null) {
throw new ArgumentNullException();
}
((IShapeSettingsClassAdaptor)setting).EnsureObject();
unsafe {
((IShapeSettingsClassAdaptor)setting).UpdateNativeSetting(this.GetNativeSetting(), this.GetNativeDrawDocument());
}
GC.KeepAlive(this);
}

public virtual unsafe FeatureSettingBase* GetNativeSetting() {
Draw2dDocument* drawDoc = this.GetNativeDrawDocument();
if (drawDoc == null) {
return null;
}
if (this.IsDocumentSettings()) {
FeatureSettingBase* ret = NativeMethods.GetDocumentFeatureSetting(drawDoc, this.GetSettingType());
GC.KeepAlive(this);
return ret;
}
else if (this.IsStyleSettings()) {
FeatureSettingBase* ret = this.style.GetNativeSetting();
GC.KeepAlive(this);
return ret;
}
else if (this.IsTemporarySettings()) {
return this.temporarySetting;
}
// Returns null when no mode applies or when the document pointer is missing.
return null;
}

public virtual FeatureSettingType GetSettingType() {
// The base type is None; concrete settings classes are expected to override it.
return FeatureSettingType.None;
}

public virtual unsafe bool IsDocumentSettings() {
bool ret;
// Document mode means neither a style nor a temporary setting is attached.
if (this.style == default(global::VallaTra.ShapeSettingsStyleClass) && this.temporarySetting == null) {
ret = true;
}
else {
ret = false;
}
return ret;
}

public virtual bool IsStyleSettings() {
bool ret = this.style != default(global::VallaTra.ShapeSettingsStyleClass);
return ret;
}

public virtual unsafe void EnsureObject() {
Draw2dDocument* drawDoc = this.GetNativeDrawDocument();
if (drawDoc == null) {
throw new ObjectDisposedException("");
}
if (this.IsStyleSettings()) {
this.style.EnsureObject();
}
else if (this.IsTemporarySettings()) {
}
}

public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting) {
// Forwards with a null document pointer to the two-argument overload.
this.UpdateNativeSetting( setting, null);
}

[HandleProcessCorruptedStateExceptions]
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
if (disposing) {
// Both branches reach FinalizeCore; disposing only decides whether it is reached through
// DisposeCore.
this.DisposeCore();
}
else {
this.FinalizeCore();
}
}

public sealed override void Dispose() {
this.Dispose(true);
// Finalization is suppressed once cleanup has run.
GC.SuppressFinalize(this);
GC.KeepAlive(this);
}
}
}
