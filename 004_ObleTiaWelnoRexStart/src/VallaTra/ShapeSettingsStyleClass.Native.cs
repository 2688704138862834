namespace VallaTra {
internal partial class ShapeSettingsStyleClass {

// The style's setting: null once the style is removed.
public unsafe FeatureSettingBase* GetNativeSetting() {
return NativeMethods.GetStyleSetting(this.styles.GetNativeSettingsStyle(), this.styleName);
}
}
}
