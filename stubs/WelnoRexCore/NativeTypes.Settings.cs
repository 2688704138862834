// Stand-in for the native CAD core of ObleTia WelnoRex: its settings types, opaque as the managed
// code sees them (a pointer to one is the handle of a record of CoreSettings.cs), and the names under
// which the settings classes reach them: the lead enums unqualified, Module1 as Library.Module1, and
// the namespace MFCMIFC80.
global using LeadTextVerticalOrientType = ObleTia.WelnoRex.Internal.LeadTextVerticalOrientType;
global using PointedArrowSizePositionType = ObleTia.WelnoRex.Internal.PointedArrowSizePositionType;
using System.Runtime.CompilerServices;

// One enum under several spellings.
internal enum FeatureSettingType
{
    None = 0,
    FEATURE_SETTING_TYPE_UNKNOWN = None,
    Basic = 1,
    BasicShape = Basic,
    PointMarker = 2,
    FEATURE_SETTING_POINT_MARKER = PointMarker,
    Text = 3,
    FEATURE_SETTING_TEXT = Text,
    Balloon = 4,
    Lead = 5,
    Dimension = 6,
    寸法設定 = Dimension,
    Hatch = 7
}

internal enum TextOrientType
{
    TEXT_ORIENT_HORIZONTAL,
    TEXT_ORIENT_VERTICAL
}

internal enum HatchFeatureType
{
}

internal enum HatchGradientType
{
}

[NativeCppClass]
internal struct FeatureSettingBase
{
}

[NativeCppClass]
internal struct FeatureSettingStylesBase
{
}

[NativeCppClass]
internal struct DimensionSetting
{
}

namespace MFCMIFC80
{
    [NativeCppClass]
    internal struct TextSetting
    {
    }

    [NativeCppClass]
    internal struct PointMarkerSetting
    {
    }
}
