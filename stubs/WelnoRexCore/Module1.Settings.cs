// Stand-in for the native CAD core of ObleTia WelnoRex: the settings functions the managed code calls
// as Module1.xxxx (obfuscated names; the meaning, read off the callers, is in the comment above each).
// They read and write the records of CoreSettings.cs.
using MFCMIFC80;
using ObleTia.WelnoRex.Start.Active;

internal partial class Module1
{
    private static unsafe CoreJwSetting Jw(JWSetting* setting)
    {
        return CoreRecord.Of<CoreJwSetting>(setting);
    }

    // JW load: ZeroLayerGroupOfScale1ToPaper get, set; CopyTemplateSettingsMode get, set
    internal static unsafe int ccdj(JWSetting* setting) => Jw(setting).ZeroLayerGroupOfScale1ToPaper ? 1 : 0;
    internal static unsafe void ccdi(JWSetting* setting, int value) => Jw(setting).ZeroLayerGroupOfScale1ToPaper = value != 0;
    internal static unsafe int cacy(JWSetting* setting) => Jw(setting).CopyTemplateSettingsMode ? 1 : 0;
    internal static unsafe void ccdk(JWSetting* setting, int value) => Jw(setting).CopyTemplateSettingsMode = value != 0;

    // JW save: PriorityNotConvertPartdrawinglayoutToBlock get, set; BasePointCenter get, set
    internal static unsafe int ccdm(JWSetting* setting) => Jw(setting).PriorityNotConvertPartdrawinglayoutToBlock ? 1 : 0;
    internal static unsafe void ccdl(JWSetting* setting, int value) => Jw(setting).PriorityNotConvertPartdrawinglayoutToBlock = value != 0;
    internal static unsafe int ccdo(JWSetting* setting) => Jw(setting).BasePointCenter ? 1 : 0;
    internal static unsafe void ccdn(JWSetting* setting, int value) => Jw(setting).BasePointCenter = value != 0;

    private static unsafe T Setting<T>(void* setting) where T : CoreSetting
    {
        return CoreRecord.Of<T>(setting);
    }

    // CopySetting: a new setting holding what setting holds
    internal static unsafe FeatureSettingBase* byrf(FeatureSettingBase* setting)
    {
        return Setting<CoreSetting>(setting).Clone().Ptr<FeatureSettingBase>();
    }

    // GetDocumentFeatureSetting(doc, type): the settings new shapes of the type take
    internal static unsafe FeatureSettingBase* bxhq(Draw2dDocument* doc, FeatureSettingType type)
    {
        CoreDocument d = Doc(doc);
        CoreSetting setting;
        if (!d.Settings.TryGetValue(type, out setting))
        {
            setting = CoreSetting.New(type);
            d.Settings.Add(type, setting);
        }
        return setting.Ptr<FeatureSettingBase>();
    }

    // Basic shape settings: colour, linetype, linewidth number
    internal static unsafe int cbar(GeneralFeatureSetting* setting) => Setting<CoreBasicSetting>(setting).Color;
    internal static unsafe int cbas(GeneralFeatureSetting* setting) => Setting<CoreBasicSetting>(setting).Linetype;
    internal static unsafe int cbat(GeneralFeatureSetting* setting) => Setting<CoreBasicSetting>(setting).Linewidth;

    // Text settings: colour, bold, slant, orientation, font height, alignment, width scale, spacing, line spacing,
    // outline, vertical and horizontal reverse, underline, overline, strikeout, word wrap, background and its colour and transparency
    internal static unsafe int byrl(TextSetting* setting) => Setting<CoreTextSetting>(setting).Color;
    internal static unsafe int byrj(TextSetting* setting) => Setting<CoreTextSetting>(setting).Bold ? 1 : 0;
    internal static unsafe double byrk(TextSetting* setting) => Setting<CoreTextSetting>(setting).Slant;
    internal static unsafe TextOrientType cbbb(TextSetting* setting) => Setting<CoreTextSetting>(setting).Vertical ? TextOrientType.TEXT_ORIENT_VERTICAL : TextOrientType.TEXT_ORIENT_HORIZONTAL;
    internal static unsafe double bzqe(TextSetting* setting) => Setting<CoreTextSetting>(setting).FontHeight;
    internal static unsafe int byja(TextSetting* setting) => Setting<CoreTextSetting>(setting).Alignment;
    internal static unsafe double bzsh(TextSetting* setting) => Setting<CoreTextSetting>(setting).WidthScale;
    internal static unsafe double bzsi(TextSetting* setting) => Setting<CoreTextSetting>(setting).Spacing;
    internal static unsafe double cbba(TextSetting* setting) => Setting<CoreTextSetting>(setting).LineSpacing;
    internal static unsafe int ccnz(TextSetting* setting) => Setting<CoreTextSetting>(setting).Outline ? 1 : 0;
    internal static unsafe int ccoa(TextSetting* setting) => Setting<CoreTextSetting>(setting).VerticalReverse ? 1 : 0;
    internal static unsafe int ccob(TextSetting* setting) => Setting<CoreTextSetting>(setting).HorizontalReverse ? 1 : 0;
    internal static unsafe int ccod(TextSetting* setting) => Setting<CoreTextSetting>(setting).Underline ? 1 : 0;
    internal static unsafe int ccof(TextSetting* setting) => Setting<CoreTextSetting>(setting).Overline ? 1 : 0;
    internal static unsafe int ccoh(TextSetting* setting) => Setting<CoreTextSetting>(setting).Strikeout ? 1 : 0;
    internal static unsafe int ccoj(TextSetting* setting) => Setting<CoreTextSetting>(setting).WordWrap ? 1 : 0;
    internal static unsafe int ccol(TextSetting* setting) => Setting<CoreTextSetting>(setting).ShowBackground ? 1 : 0;
    internal static unsafe int ccom(TextSetting* setting) => Setting<CoreTextSetting>(setting).BackgroundColor;
    internal static unsafe float ccon(TextSetting* setting) => Setting<CoreTextSetting>(setting).BackgroundTransparency;

    // Point marker settings: colour, marker type, angle, size
    internal static unsafe int ccap(PointMarkerSetting* setting) => Setting<CorePointMarkerSetting>(setting).Color;
    internal static unsafe int ccaq(PointMarkerSetting* setting) => Setting<CorePointMarkerSetting>(setting).MarkerType;
    internal static unsafe double ccan(PointMarkerSetting* setting) => Setting<CorePointMarkerSetting>(setting).Angle;
    internal static unsafe double ccao(PointMarkerSetting* setting) => Setting<CorePointMarkerSetting>(setting).Size;

    // Lead settings: colour, linetype, linewidth, the arrow, the text's colour, position, angle and underline
    internal static unsafe int cbnj(LeadSetting* setting) => Setting<CoreLeadSetting>(setting).Color;
    internal static unsafe int cbni(LeadSetting* setting) => Setting<CoreLeadSetting>(setting).Linetype;
    internal static unsafe int cbnh(LeadSetting* setting) => Setting<CoreLeadSetting>(setting).Linewidth;
    internal static unsafe ObleTia.WelnoRex.ArrowType cbnl(LeadSetting* setting) => (ObleTia.WelnoRex.ArrowType)Setting<CoreLeadSetting>(setting).ArrowType;
    internal static unsafe double cbnk(LeadSetting* setting) => Setting<CoreLeadSetting>(setting).ArrowSize;
    internal static unsafe PointedArrowSizePositionType cbmn(LeadSetting* setting) => (PointedArrowSizePositionType)Setting<CoreLeadSetting>(setting).PointedArrowSizePosition;
    internal static unsafe int cbmo(LeadSetting* setting) => Setting<CoreLeadSetting>(setting).UsePointedArrowUserAngle ? 1 : 0;
    internal static unsafe double cbmp(LeadSetting* setting) => Setting<CoreLeadSetting>(setting).PointedArrowUserAngle;
    internal static unsafe int cbmr(LeadSetting* setting) => Setting<CoreLeadSetting>(setting).ArrowSizeEqualTextHeight ? 1 : 0;
    internal static unsafe int cbmz(LeadSetting* setting) => Setting<CoreLeadSetting>(setting).UseTextColor ? 1 : 0;
    internal static unsafe LeadTextVerticalOrientType cbng(LeadSetting* setting) => (LeadTextVerticalOrientType)Setting<CoreLeadSetting>(setting).TextVerticalPosition;
    internal static unsafe double cbnf(LeadSetting* setting) => Setting<CoreLeadSetting>(setting).TextVerticalDistance;
    internal static unsafe double cbne(LeadSetting* setting) => Setting<CoreLeadSetting>(setting).TextLastpointDistance;
    internal static unsafe ObleTia.WelnoRex.LeadTextAngleType cbnd(LeadSetting* setting) => (ObleTia.WelnoRex.LeadTextAngleType)Setting<CoreLeadSetting>(setting).TextAngleType;
    internal static unsafe double cbnc(LeadSetting* setting) => Setting<CoreLeadSetting>(setting).TextAngle;
    internal static unsafe int cbnb(LeadSetting* setting) => Setting<CoreLeadSetting>(setting).TextUnderline ? 1 : 0;
    internal static unsafe double cbna(LeadSetting* setting) => Setting<CoreLeadSetting>(setting).TextUnderlineExtension;

    // Hatch settings: hatch type, the region line, pattern, colours, transparency, gradient
    internal static unsafe HatchFeatureType bxkt(HatchSetting* setting) => (HatchFeatureType)Setting<CoreHatchSetting>(setting).HatchType;
    internal static unsafe int cbga(HatchSetting* setting) => Setting<CoreHatchSetting>(setting).ShowRegion ? 1 : 0;
    internal static unsafe int cbgb(HatchSetting* setting) => Setting<CoreHatchSetting>(setting).RegionColor;
    internal static unsafe int cbgc(HatchSetting* setting) => Setting<CoreHatchSetting>(setting).RegionLinetype;
    internal static unsafe int cbgd(HatchSetting* setting) => Setting<CoreHatchSetting>(setting).RegionLinewidth;
    internal static unsafe ObleTia.WelnoRex.HatchPatternType bxkv(HatchSetting* setting) => (ObleTia.WelnoRex.HatchPatternType)Setting<CoreHatchSetting>(setting).PatternType;
    internal static unsafe int bxkw(HatchSetting* setting) => Setting<CoreHatchSetting>(setting).ForegroundColor;
    internal static unsafe int bxku(HatchSetting* setting) => Setting<CoreHatchSetting>(setting).BackgroundColor;
    internal static unsafe float bxkx(HatchSetting* setting) => Setting<CoreHatchSetting>(setting).Transparency;
    internal static unsafe int cbfz(HatchSetting* setting) => Setting<CoreHatchSetting>(setting).ReverseColor ? 1 : 0;
    internal static unsafe HatchGradientType bxkz(HatchSetting* setting) => (HatchGradientType)Setting<CoreHatchSetting>(setting).GradientType;
    internal static unsafe float cbge(HatchSetting* setting) => Setting<CoreHatchSetting>(setting).GradientPosition1;
    internal static unsafe float cbgf(HatchSetting* setting) => Setting<CoreHatchSetting>(setting).GradientPosition2;
}
