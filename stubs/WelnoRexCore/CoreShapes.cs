// Stand-in for the native CAD core of ObleTia WelnoRex: the shape records (features of a drawing,
// their geometry and attributes), master draw components, and the native shape types, opaque as the
// managed code sees them. Geometry is stored as points, lengths and angles, so that moving, rotating
// and scaling a feature act on all kinds alike.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

internal partial class CoreFeature
{
    internal FeatureType Type;
    internal int Number, DrawingId;
    internal long DrawGroupId;
    // Points are transformed; lengths scale with the x scale (an OLE frame's height with the y one); angles (degrees) turn with a rotation.
    internal List<CorePoint> Points = new List<CorePoint>();
    // Values stay as they are (an arc's start and end angles and direction).
    internal List<double> Lengths = new List<double>(), Angles = new List<double>(), Values = new List<double>();
    internal List<CoreFeature> Children = new List<CoreFeature>();
    internal CoreAttributes Attributes = new CoreAttributes();

    internal CoreFeature Copy()
    {
        CoreFeature copy = (CoreFeature)Activator.CreateInstance(GetType(), true);
        for (Type t = GetType(); t != typeof(CoreRecord); t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                f.SetValue(copy, f.GetValue(this) is CoreSetting s ? s.Clone() : f.GetValue(this));
            }
        }
        copy.Points = Points.ConvertAll(p => new CorePoint { X = p.X, Y = p.Y });
        // A point field that is one of the points (a lead's text point) is the copy's own.
        for (Type t = GetType(); t != typeof(CoreRecord); t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (f.GetValue(this) is CorePoint p && Points.Contains(p))
                {
                    f.SetValue(copy, copy.Points[Points.IndexOf(p)]);
                }
            }
        }
        copy.Lengths = new List<double>(Lengths);
        copy.Angles = new List<double>(Angles);
        copy.Values = new List<double>(Values);
        copy.Children = Children.ConvertAll(c => c.Copy());
        copy.Attributes = new CoreAttributes();
        Attributes.Items.ForEach(a => copy.Attributes.Add(a.Name, a.Value));
        return copy;
    }

    // Scales by (sx, sy) and turns by angle (degrees) about p, then moves p to b.
    internal void Transform(double px, double py, double sx, double sy, double angle, double bx, double by)
    {
        double c = Math.Cos(angle * Math.PI / 180), s = Math.Sin(angle * Math.PI / 180);
        foreach (CorePoint q in Points)
        {
            double x = (q.X - px) * sx, y = (q.Y - py) * sy;
            q.X = bx + x * c - y * s;
            q.Y = by + x * s + y * c;
        }
        for (int i = 0; i < Lengths.Count; i++) Lengths[i] *= Math.Abs(Type == FeatureType.OleFrame && i == 1 ? sy : sx);
        for (int i = 0; i < Angles.Count; i++) Angles[i] += angle;
        Children.ForEach(f => f.Transform(px, py, sx, sy, angle, bx, by));
    }
}

internal partial class CoreLead
{
    internal double Spacing;
}

internal class CoreAttributes : CoreRecord
{
    internal List<CoreAttribute> Items = new List<CoreAttribute>();
    private int nextId = 1;

    internal CoreAttribute Add(string name, string value)
    {
        CoreAttribute item = new CoreAttribute { Id = nextId++, Name = name, Value = value };
        Items.Add(item);
        return item;
    }
}

internal class CoreAttribute : CoreRecord
{
    internal int Id;
    internal string Name, Value;
}

// A master draw component: a drawing of its own holding the shapes, placed by draw components.
internal class CoreMaster : CoreDrawing
{
    internal int MasterId;
    internal bool AttributePrompt, Editing;
    internal string Name;
    internal CoreAttributes Attributes = new CoreAttributes();
}

internal partial class CoreDocument
{
    internal long NextRecordId = 1;
    internal List<CoreMaster> Masters = new List<CoreMaster>();
    internal CoreTable MasterTable;
    // What the last shape change reported: the feature as it was, the draw group a shape left or joined.
    internal CoreFeature OldFeature;
    internal long ChangedGroupId;

    internal CoreFeature FindFeature(long recordId, out CoreDrawing drawing)
    {
        foreach (CoreDrawing d in Drawings.Concat(Masters))
        {
            CoreFeature feature = d.Features.Find(f => f.RecordId == recordId);
            if (feature != null)
            {
                drawing = d;
                return feature;
            }
        }
        drawing = null;
        return null;
    }
}

partial struct Feature2dBase
{
    public static unsafe FeatureType bwya(Feature2dBase* feature) => Module1.bwya(feature);

    // Whether a feature type passes the filter flags: every kind passes all of them.
    public static int bxik(FeatureType type, uint filters) => filters != 0 ? 1 : 0;
}

[NativeCppClass]
internal struct Circle2dFeature
{
}

[NativeCppClass]
internal struct DrawGroup2dFeature
{
}

[NativeCppClass]
internal struct DrawComponent2dFeature
{
}

[NativeCppClass]
internal struct FeatureAttribute
{
}

[NativeCppClass]
internal struct FeatureAttributeItem
{
}

[NativeCppClass]
internal struct DrawComponent2dFeatureDefineTable
{
}

[NativeCppClass]
internal unsafe struct DrawComponent2dFeatureDefine
{
    public int GetMasterDrawComponentID()
    {
        fixed (DrawComponent2dFeatureDefine* p = &this)
        {
            return CoreRecord.Of<CoreMaster>(p).MasterId;
        }
    }

    // The count of its shapes; the position of the one at an index; the position after pos (-1: the first), -1 at the end.
    public static int cabs(DrawingFeatureBase* define) => CoreRecord.Of<CoreMaster>(define).Features.Count;
    public static long cdlw(DrawingFeatureBase* define, int index, int reserved) => index < cabs(define) ? index : -1;
    public static long cdlv(DrawingFeatureBase* define, long pos, int reserved) => pos + 1 < cabs(define) ? pos + 1 : -1;
    public static Feature2dBase* bxoj(DrawingFeatureBase* define, long pos) => Module1.bxoj(define, pos);
}

[NativeCppClass]
internal struct BSplineCurve2dFeature
{
}

[NativeCppClass]
internal struct EllipseArc2dFeature
{
}

internal enum ArcDirection
{
    Clockwise,
    CounterClockwise
}

[NativeCppClass]
internal struct Ellipse2dFeature
{
}

[NativeCppClass]
internal struct SemiInfiniteLine2dFeature
{
}

[NativeCppClass]
internal struct NativeVector2d
{
}

[NativeCppClass]
internal struct PointMarker2dFeature
{
}

[NativeCppClass]
internal struct Balloon2dFeature
{
}

[NativeCppClass]
internal struct FeatureChamfering
{
}

[NativeCppClass]
internal struct RegionSearcher
{
}
