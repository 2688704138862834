using ObleTia.WelnoRex;
namespace VallaTra
{
// The settings of balloons. What a balloon's settings hold comes with the balloon shapes.
internal class BalloonSettingsClass : ShapeSettingsBase2
{
public unsafe BalloonSettingsClass(DocumentClass doc, FeatureSettingBase* setting) : base(doc)
{
this.temporarySetting = Module1.byrf(setting);
}

public BalloonSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style) : base(doc)
{
this.style = style;
}

public override FeatureSettingType GetSettingType()
{
return FeatureSettingType.Balloon;
}
}
}
