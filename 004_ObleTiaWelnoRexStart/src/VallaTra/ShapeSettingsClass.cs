/*
 * Factory that maps a native feature setting type to the matching concrete settings class. One
 * overload wraps an existing native setting and reads its type from native code. The other builds
 * style-backed settings for a given type. Any type not listed in either switch, including None,
 * gives null.
 */
using ObleTia.WelnoRex;
namespace VallaTra
{
internal class ShapeSettingsClass : ShapeSettingsBase2
{
public ShapeSettingsClass(DocumentClass doc) : base(doc)
{
}

public static unsafe ShapeSettings CreateShapeSettings(DocumentClass doc, FeatureSettingBase* setting)
{
// The native setting's own type selects the class, so the caller does not pass a type here.
switch (NativeMethods.GetFeatureSettingType(setting))
{
case FeatureSettingType.BasicShape:
return new BasicShapeSettingsClass(doc, setting);
case FeatureSettingType.PointMarker:
return new PointMarkerSettingsClass(doc, setting);
case FeatureSettingType.Text:
return new TextSettingsClass(doc, setting);
case FeatureSettingType.Balloon:
return new BalloonSettingsClass(doc, setting);
case FeatureSettingType.Lead:
return new LeadSettingsClass(doc, setting);
case FeatureSettingType.Dimension:
return new DimensionSettingsClass(doc, setting);
case FeatureSettingType.Hatch:
return new HatchSettingsClass(doc, setting);
default:
return null;
}
}

public static ShapeSettings CreateShapeSettings(FeatureSettingType settingType, DocumentClass doc, ShapeSettingsStyleClass style)
{
// The caller supplies the type, which the style class reads from its collection's native styles.
switch (settingType)
{
case FeatureSettingType.BasicShape:
return new BasicShapeSettingsClass(doc, style);
case FeatureSettingType.PointMarker:
return new PointMarkerSettingsClass(doc, style);
case FeatureSettingType.Text:
return new TextSettingsClass(doc, style);
case FeatureSettingType.Balloon:
return new BalloonSettingsClass(doc, style);
case FeatureSettingType.Lead:
return new LeadSettingsClass(doc, style);
case FeatureSettingType.Dimension:
return new DimensionSettingsClass(doc, style);
case FeatureSettingType.Hatch:
return new HatchSettingsClass(doc, style);
default:
return null;
}
}
}
}
