// Stand-in for the native CAD core of ObleTia WelnoRex (the C++ part of the program, absent here):
// the records it keeps for a document. A native pointer handed to the managed code is the handle
// of one of these records; getters read what setters stored, and every change is reported.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal enum CoreChange
{
    Colors,
    Linetypes,
    Linewidths,
    Layer,
    LayerOrder,
    CurrentLayer,
    DrawingOrder,
    DrawingDeleting,
    Layout,
    LayoutOrder,
    LayoutDeleting,
    Shape,
    ShapeGrouped,
    ShapeUngrouped
}

internal delegate void CoreChangeHandler(CoreChange change, int id);

internal abstract class CoreRecord
{
    private static readonly Dictionary<IntPtr, CoreRecord> records = new Dictionary<IntPtr, CoreRecord>();

    internal readonly IntPtr Handle = Marshal.AllocHGlobal(IntPtr.Size);

    protected CoreRecord()
    {
        lock (records)
        {
            records.Add(Handle, this);
        }
    }

    internal unsafe T* Ptr<T>() where T : unmanaged
    {
        return (T*)Handle;
    }

    internal static unsafe T Of<T>(void* p) where T : CoreRecord
    {
        lock (records)
        {
            return p == null ? null : (T)records[(IntPtr)p];
        }
    }
}

internal class CorePoint : CoreRecord
{
    internal double X, Y;
}

internal class CoreColor : CoreRecord
{
    internal uint Rgb;
}

internal class CoreLinetype : CoreRecord
{
    internal short Id;
    internal string Name;
    internal double[] Pitches;
}

internal class CoreLayer : CoreRecord
{
    internal CoreDocument Doc;
    internal int Id, ParentId;
    internal bool IsGroup, Hide, Printable = true;
    internal List<int> Children = new List<int>();
    internal string Name;
    internal short Color = 1, Linetype = 1, Linewidth = 1, PrintColor = 1;
    internal int State = 0, PrintColorMode = 0;
}

internal class CoreLayout : CoreRecord
{
    internal int Id, ParentDrawingId, DrawingId;
    internal string Name;
    internal double ScaleXNumerator = 1, ScaleXDenominator = 1, ScaleYNumerator = 1, ScaleYDenominator = 1, Angle;
    internal int EnableScaleY;
    internal CorePoint BasePoint = new CorePoint(), PlacementPoint = new CorePoint();
    internal short RegionColor = 1, RegionLinetype = 1, RegionLinewidth = 1;
    internal bool RegionVisible = true, Visible = true;
    internal CoreRecord Region;

    internal double ScaleX { get { return ScaleXNumerator / ScaleXDenominator; } }

    internal double ScaleY { get { return EnableScaleY != 0 ? ScaleYNumerator / ScaleYDenominator : ScaleX; } }
}

internal partial class CoreFeature : CoreRecord
{
    internal long RecordId;
    internal int Layer;
    internal short Color, Linetype, Linewidth;
}

internal partial class CoreLead : CoreFeature
{
    internal CorePoint TextPoint = new CorePoint();
    internal bool TextPositionFree, UsePointedArrowUserAngle, ArrowSizeEqualTextHeight, UseTextColor, Bold, TextUnderline;
    internal int ArrowType, PointedArrowSizePosition, TextVerticalPosition, TextAngleType;
    internal short TextColor;
    internal double ArrowSize, PointedArrowUserAngle, Slant, FontHeight, WidthScale = 1, TextVerticalDistance, TextLastpointDistance, TextAngle, TextUnderlineExtension;
}

internal class CoreDrawing : CoreRecord
{
    internal int Id, Type, State, PaperSize, PaperOrient;
    internal bool Editable = true, Visible = true, Printable = true;
    internal double PrintScale = 1;
    internal List<CoreLayout> Layouts = new List<CoreLayout>();
    internal List<CoreFeature> Features = new List<CoreFeature>();
}

// The tables: one record each, so that a table pointer leads back to its document.
internal class CoreTable : CoreRecord
{
    internal CoreDocument Doc;
}

internal partial class CoreDocument : CoreRecord
{
    internal CoreColor[] Colors = new CoreColor[257];
    internal List<CoreLinetype> Linetypes = new List<CoreLinetype>();
    internal double[] Linewidths = new double[16];
    internal Dictionary<int, CoreLayer> Layers = new Dictionary<int, CoreLayer>();
    internal List<CoreDrawing> Drawings = new List<CoreDrawing>();
    internal CoreTable ColorTable = new CoreTable(), LinetypeTable = new CoreTable(), LinewidthTable = new CoreTable(), LayerTable = new CoreTable();
    internal int CurrentLayerId, CurrentDrawingId, CurrentLayoutId, NextId = 1;
    internal CoreChangeHandler Changed;
    internal Dictionary<FeatureSettingType, CoreSetting> Settings = new Dictionary<FeatureSettingType, CoreSetting>();
    internal Dictionary<FeatureSettingType, CoreStyles> Styles = new Dictionary<FeatureSettingType, CoreStyles>();

    // A new document, as the program opens it at start.
    internal CoreDocument()
    {
        ColorTable.Doc = LinetypeTable.Doc = LinewidthTable.Doc = LayerTable.Doc = this;
        // The system colours 1 to 16 (0x00BBGGRR): black, red, green, blue, yellow, magenta, cyan, white,
        // deep pink, brown, orange, light green, light blue, lavender, light gray, dark gray.
        uint[] system = { 0x000000, 0x0000FF, 0x00FF00, 0xFF0000, 0x00FFFF, 0xFF00FF, 0xFFFF00, 0xFFFFFF,
                          0x9314FF, 0x2A2AA5, 0x00A5FF, 0x90EE90, 0xE6D8AD, 0xFAE6E6, 0xD3D3D3, 0xA9A9A9 };
        for (int i = 0; i < Colors.Length; i++)
        {
            Colors[i] = new CoreColor { Rgb = i >= 1 && i <= 16 ? system[i - 1] : 0xFFFFFF };
        }
        string[] names = { "", "Solid", "Dashed", "Dotted", "Dash dot", "Dash dot dot", "Long dash", "Long dash dot", "Long dash dot dot",
                           "Fine dashed", "Fine dotted", "Fine dash dot", "Double dash", "Double dash dot", "Chain", "Border", "User 1", "User 2" };
        for (short i = 0; i < names.Length; i++)
        {
            // Dash and gap lengths in mm, alternating; a solid line has none.
            double[] pitches = i < 2 ? new double[0] : i % 3 == 2 ? new[] { 3.0 + i, 1.5 } : i % 3 == 0 ? new[] { 0.5, 1.0 } : new[] { 3.0 + i, 1.0, 0.5, 1.0 };
            Linetypes.Add(new CoreLinetype { Id = i, Name = names[i], Pitches = pitches });
        }
        double[] widths = { 0, 0.13, 0.18, 0.25, 0.35, 0.5, 0.7, 1.0, 1.4, 2.0, 0.1, 0.3, 0.4, 0.6, 0.8, 1.2 };
        widths.CopyTo(Linewidths, 0);
        Layers.Add(-1, new CoreLayer { Doc = this, Id = -1, ParentId = 0, IsGroup = true, Name = "" });
        CoreLayer layer = AddLayer(-1, "Layer1");
        CurrentLayerId = layer.Id;
        CoreDrawing paper = new CoreDrawing { Id = NextId++, Type = (int)DrawingType.Paper, PaperSize = (int)PaperSizeType.A3, PaperOrient = (int)PaperOrientType.Landscape };
        Drawings.Add(paper);
        CurrentDrawingId = paper.Id;
        CoreLayout layout = new CoreLayout { Id = NextId++, ParentDrawingId = paper.Id, DrawingId = paper.Id, Name = "Layout1" };
        paper.Layouts.Add(layout);
        CurrentLayoutId = layout.Id;
    }

    internal CoreLayer AddLayer(int parentId, string name)
    {
        CoreLayer layer = new CoreLayer { Doc = this, Id = NextId++, ParentId = parentId, Name = name };
        Layers.Add(layer.Id, layer);
        Layers[parentId].Children.Add(layer.Id);
        return layer;
    }

    internal CoreDrawing FindDrawing(int id)
    {
        return Drawings.Find(d => d.Id == id);
    }

    internal CoreLayout FindLayout(int id)
    {
        foreach (CoreDrawing d in Drawings)
        {
            CoreLayout l = d.Layouts.Find(x => x.Id == id);
            if (l != null)
            {
                return l;
            }
        }
        return null;
    }

    // A layer, a layout region or a shape uses the table item whose number each of them reads.
    internal int Uses(Func<CoreLayer, short> layerItem, Func<CoreLayout, short> regionItem, Func<CoreFeature, short> featureItem, short number)
    {
        foreach (CoreLayer layer in Layers.Values)
        {
            if (!layer.IsGroup && layerItem(layer) == number) return 1;
        }
        foreach (CoreDrawing drawing in Drawings)
        {
            if (drawing.Layouts.Exists(l => regionItem(l) == number) || drawing.Features.Exists(f => featureItem(f) == number)) return 1;
        }
        return 0;
    }

    internal void Report(CoreChange change, int id, int notify)
    {
        if (notify != 0)
        {
            Changed?.Invoke(change, id);
        }
    }
}
