// The UI controls (002) bound to the running application: a window showing each of them, with a ToolStrip themed by
// RcToolStripProfessionalRenderer and a colour table. The CAD program's start runs it from the project's root:
//   mono 004_ObleTiaWelnoRexStart/bin/Debug/net48/ObleTia.WelnoRex.Start.exe examples/UIControls.csx
#r "System.Windows.Forms"
#r "System.Drawing"
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

// The script host resolves #r only in the GAC and for absolute paths: the controls are loaded from their build folder
// and called through dynamic.
Assembly controls = Assembly.LoadFrom("002_ObleTiaWelnoRexUIControls/bin/Debug/net48/ObleTia.WelnoRex.UI.Controls.dll");
Form form = new Form { Text = "ObleTia WelnoRex UI controls", ClientSize = new Size(600, 320) };
dynamic Add(Control parent, string name, int x, int y, int width, int height = 21)
{
    Control control = (Control)Activator.CreateInstance(controls.GetType("ObleTia.WelnoRex.UI.Controls." + name));
    control.Bounds = new Rectangle(x, y, width, height);
    parent.Controls.Add(control);
    return control;
}

Document doc = ActiveDocument;
doc.Drawings[0].Name = "Plan";
dynamic colorCombo = Add(form, "RcColorComboBox", 10, 40, 190);
dynamic rgbCombo = Add(form, "RcColorComboBox", 210, 40, 90);
dynamic colorList = Add(form, "RcColorListComboBox", 310, 40, 190);
dynamic lineTypes = Add(form, "RcLineTypeComboBox", 10, 70, 190);
dynamic lineWidths = Add(form, "RcLineWidthComboBox", 210, 70, 140);
dynamic arrows = Add(form, "RcArrowTypeComboBox", 360, 70, 140);
dynamic drawings = Add(form, "RcDrawingComboBox", 10, 100, 190);
dynamic layouts = Add(form, "RcDrawingLayoutComboBox", 210, 100, 190);
dynamic layerCombo = Add(form, "RcLayerTreeComboBox", 410, 100, 180);
Control group = Add(form, "RcGroupBox", 10, 135, 300, 170);
dynamic layerTree = Add(group, "RcLayerTreeView", 10, 20, 280, 140);
dynamic layerColor = Add(form, "RcLayerColorRadioButton", 320, 145, 110, 30);
group.Text = "Layers";

// Each control bound to the application and filled from its document; they follow the application's events.
rgbCombo.ColorRGBMode = true;
rgbCombo.ColorRGBModeValue = Color.Orange;
foreach (dynamic control in new[] { colorCombo, rgbCombo, colorList, lineTypes, lineWidths, drawings, layouts, layerCombo, layerTree, layerColor })
{
    control.SetApplication(Application);
}
colorCombo.UpdateComboBoxItems(doc);
colorCombo.SelectColor(4);
colorList.UpdateComboBoxItems(doc);
colorList.SelectColor(17);
lineTypes.UpdateComboBoxItems(doc);
lineTypes.SelectLineType(5);
lineWidths.UpdateComboBoxItems(doc);
lineWidths.SelectLineWidth(6);
arrows.SelectArrowType(ArrowType.ARROW_CLOSED_FILLED);
drawings.ShowIconInTextBox = true;
drawings.UpdateComboBoxItems(doc);
layouts.UpdateComboBoxItems(doc);
layerCombo.WithRootLayerGroup = true;
layerCombo.SetSelectedLayer(doc.LayerTable.CurrentLayer.ID);
layerTree.WithRootLayerGroup = true;
layerTree.SelectLayer(doc.LayerTable.CurrentLayer.ID);
layerColor.UpdateColors(doc.Colors);

// The theme, and buttons that change the document: the controls follow.
RcToolStripProfessionalRenderer renderer = new RcToolStripProfessionalRenderer(new RcProfessionalColorTableVS2012Dark(), 1, 0);
renderer.SetTextColor(Color.White);
ToolStrip toolStrip = new ToolStrip { Renderer = renderer, BackColor = renderer.GetToolStripBackColor() };
toolStrip.Items.Add("Colour 17 to teal", null, (s, e) => doc.Colors[17].SetRGB(0, 128, 128));
toolStrip.Items.Add("Rename the layer", null, (s, e) => doc.LayerTable.CurrentLayer.Name = "Walls");
form.Controls.Add(toolStrip);
System.Windows.Forms.Application.Run(form);
