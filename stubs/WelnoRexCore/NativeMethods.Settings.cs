// Stand-in for the native CAD core of ObleTia WelnoRex: the settings functions the managed code calls
// as NativeMethods.ReadableName. They act on the records of CoreSettings.cs.
using ObleTia.WelnoRex.Start.Active;

internal static partial class NativeMethods
{
    // The program's JW_CAD converter settings.
    internal static unsafe JWSetting* GetJwSetting()
    {
        return CoreJwSetting.Program.Ptr<JWSetting>();
    }

    private static unsafe CoreStyles Styles(FeatureSettingStylesBase* styles)
    {
        return CoreRecord.Of<CoreStyles>(styles);
    }

    internal static unsafe FeatureSettingBase* GetDocumentFeatureSetting(Draw2dDocument* doc, FeatureSettingType type)
    {
        return Module1.bxhq(doc, type);
    }

    internal static unsafe FeatureSettingType GetFeatureSettingType(FeatureSettingBase* setting)
    {
        return CoreRecord.Of<CoreSetting>(setting).Type;
    }

    // Copies from into to: 0 when they are of different types.
    internal static unsafe int CopyFeatureSetting(FeatureSettingBase* to, FeatureSettingBase* from)
    {
        CoreSetting target = CoreRecord.Of<CoreSetting>(to), source = CoreRecord.Of<CoreSetting>(from);
        if (target.Type != source.Type)
        {
            return 0;
        }
        target.CopyFrom(source);
        return 1;
    }

    // The document's setting styles of a type.
    internal static unsafe FeatureSettingStylesBase* GetFeatureSettingStyles(Draw2dDocument* doc, FeatureSettingType type)
    {
        CoreDocument d = Doc(doc);
        CoreStyles styles;
        if (!d.Styles.TryGetValue(type, out styles))
        {
            styles = CoreStyles.New(type);
            d.Styles.Add(type, styles);
        }
        return styles.Ptr<FeatureSettingStylesBase>();
    }

    internal static unsafe FeatureSettingType GetStylesSettingType(FeatureSettingStylesBase* styles) => Styles(styles).Type;
    internal static unsafe int GetStyleCount(FeatureSettingStylesBase* styles) => Styles(styles).Names.Count;
    internal static unsafe string GetStyleName(FeatureSettingStylesBase* styles, int index) => Styles(styles).Names[index];
    internal static unsafe int GetStyleIndex(FeatureSettingStylesBase* styles, string name) => Styles(styles).Names.IndexOf(name);

    // The setting of the style of the name: null when there is none.
    internal static unsafe FeatureSettingBase* GetStyleSetting(FeatureSettingStylesBase* styles, string name)
    {
        CoreStyles s = Styles(styles);
        int index = s.Names.IndexOf(name);
        return index == -1 ? null : s.Settings[index].Ptr<FeatureSettingBase>();
    }

    // Adds a style holding a copy of setting: 0 when the name is in use or the setting of another type.
    internal static unsafe int AddStyle(FeatureSettingStylesBase* styles, string name, FeatureSettingBase* setting)
    {
        CoreStyles s = Styles(styles);
        CoreSetting source = CoreRecord.Of<CoreSetting>(setting);
        if (s.Names.Contains(name) || source.Type != s.Type)
        {
            return 0;
        }
        s.Add(name, source.Clone());
        return 1;
    }

    internal static unsafe void RemoveStyle(FeatureSettingStylesBase* styles, int index)
    {
        Styles(styles).Names.RemoveAt(index);
        Styles(styles).Settings.RemoveAt(index);
    }
}
