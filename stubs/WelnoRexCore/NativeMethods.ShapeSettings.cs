// Stand-in for the native CAD core of ObleTia WelnoRex: a shape takes the values of shape settings
// (CopyToShape): each value of the settings record that the shape's record (a dimension's: its settings)
// holds under the same name.
using System.Reflection;

internal static partial class NativeMethods
{
    internal static unsafe void CopySettingToFeature(Feature2dBase* feature, FeatureSettingBase* setting)
    {
        CoreFeature target = CoreRecord.Of<CoreFeature>(feature);
        CoreRecord to = target is CoreDimension d ? d.Setting : target;
        CoreSetting from = CoreRecord.Of<CoreSetting>(setting);
        foreach (FieldInfo value in from.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
        {
            FieldInfo field = to.GetType().GetField(value.Name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null && !field.IsInitOnly && field.FieldType == value.FieldType)
            {
                field.SetValue(to, value.GetValue(from));
            }
        }
    }
}
