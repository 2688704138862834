using VallaTra;

// What the shape settings classes offer to the other classes.
internal interface IShapeSettingsClassAdaptor
{
    void EnsureObject();

    FeatureSettingType GetSettingType();

    unsafe FeatureSettingBase* GetNativeSetting();

    unsafe void UpdateNativeSetting(FeatureSettingBase* setting, Draw2dDocument* document);
}
