using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;

namespace VallaTra
{
    // The running program: it opens the first document on the CAD core and raises the API's events
    // when the core reports a change.
    internal partial class ApplicationClass : Application
    {
        protected DocumentClass activeDocument;
        protected WindowClass activeWindow;

        public unsafe ApplicationClass()
        {
            DocumentClass doc = null;
            Draw2dDocument* document = Module1.CreateDocument((change, id) => OnCoreChange(doc, change, id));
            doc = new DocumentClass(this, document);
            activeDocument = doc;
            activeWindow = new WindowClass(this);
        }

        public override Document ActiveDocument
        {
            get { return activeDocument; }
        }

        public override Window ActiveWindow
        {
            get { return activeWindow; }
        }

        public override TabView ActiveTabView
        {
            get { return activeWindow.ActiveTabView; }
        }

        public override DrawingView ActiveDrawingView
        {
            get { return ActiveTabView as DrawingView; }
        }

        public override nint WindowHandle
        {
            get { return 0; }
        }

        public override string ProductVersion
        {
            get { return typeof(Application).Assembly.GetName().Version.ToString(); }
        }

        public override bool ShowDxfConverterSettingsDialog { get; set; }
        public override bool ShowSxfConverterSettingsDialog { get; set; }
        public override bool ShowPdfConverterSettingsDialog { get; set; }
        public override bool ShowJwConverterSettingsDialog { get; set; }
        public override bool ViewerMode { get; set; }
        public override bool FullScreen { get; set; }

        // Their classes are not in the build yet (the documents, windows, bars and managers of the absent
        // native frame, the settings and shape tools of other parts of the API).
        public override DocumentCollection Documents { get { return null; } }
        public override CommandManager CommandManager { get { return null; } }
        public override Geometry Geometry { get; } = new GeometryClass();
        public override WindowCollection Windows { get { return null; } }
        public override ToolBarCollection ToolBars { get { return null; } }
        public override ShapeFactory ShapeFactory { get { return null; } }
        public override ApplicationSettings Settings { get { return null; } }
        public override DxfLoadConverterSettings DxfLoadConverterSettings { get { return null; } }
        public override DxfSaveConverterSettings DxfSaveConverterSettings { get { return null; } }
        public override SxfLoadConverterSettings SxfLoadConverterSettings { get { return null; } }
        public override SxfSaveConverterSettings SxfSaveConverterSettings { get { return null; } }
        public override PdfSaveConverterSettings PdfSaveConverterSettings { get { return null; } }
        public override JwLoadConverterSettings JwLoadConverterSettings { get { return null; } }
        public override JwSaveConverterSettings JwSaveConverterSettings { get { return null; } }
        public override LayerBar LayerBar { get { return null; } }
        public override DrawingBar DrawingBar { get { return null; } }
        public override DrawComponentBar DrawComponentBar { get { return null; } }
        public override StatusBar StatusBar { get { return null; } }
        public override DockingBarCollection DockingBars { get { return null; } }
        public override PropertiesBar PropertiesBar { get { return null; } }
        public override CommandBar CommandBar { get { return null; } }
        public override ViewControllerBar ViewControllerBar { get { return null; } }
        public override ScriptBar ScriptBar { get { return null; } }
        public override SearchBar SearchBar { get { return null; } }
        public override ShapeFillet ShapeFillet { get { return null; } }
        public override ShapeChamfer ShapeChamfer { get { return new ShapeChamferClass(); } }
        public override NumericTextConverter NumericTextConverter { get { return null; } }
        public override AddInManager AddInManager { get { return null; } }
        public override ScriptManager ScriptManager { get { return null; } }

        public bool HasQuit { get; private set; }

        public override void Quit()
        {
            HasQuit = true;
            ApplicationQuit?.Invoke(this, EventArgs.Empty);
        }

        public override event DocumentEventHandler NewDocument;
        public override event DocumentEventHandler DocumentOpened;
        public override event DocumentEventHandler DocumentActivated;
        public override event EventHandler ApplicationQuit;
        public override event TabViewEventHandler TabViewActivated;
        public override event LayerEventHandler LayerAdded;
        public override event LayerDeletingEventHandler LayerDeleting;
        public override event CurrentDrawingChangedEventHandler CurrentDrawingChanged;
        public override event LayoutEventHandler LayoutAdded;
        public override event ColorsChangedEventHandler ColorsChanged;
        public override event LinetypesChangedEventHandler LinetypesChanged;
        public override event LinewidthsChangedEventHandler LinewidthsChanged;
        public override event LayerChangedEventHandler LayerChanged;
        public override event LayerOrderChangedEventHandler LayerOrderChanged;
        public override event CurrentLayerChangedEventHandler CurrentLayerChanged;
        public override event DrawingChangedEventHandler DrawingChanged;
        public override event DrawingOrderChangedEventHandler DrawingOrderChanged;
        public override event DrawingDeletingEventHandler DrawingDeleting;
        public override event LayoutChangedEventHandler LayoutChanged;
        public override event LayoutOrderChangedEventHandler LayoutOrderChanged;
        public override event LayoutDeletingEventHandler LayoutDeleting;

        private void OnCoreChange(DocumentClass doc, CoreChange change, int id)
        {
            switch (change)
            {
                case CoreChange.Colors:
                    ColorsChanged?.Invoke(this, new ColorsChangedEventArgs(doc));
                    break;
                case CoreChange.Linetypes:
                    LinetypesChanged?.Invoke(this, new LinetypesChangedEventArgs(doc));
                    break;
                case CoreChange.Linewidths:
                    LinewidthsChanged?.Invoke(this, new LinewidthsChangedEventArgs(doc));
                    break;
                case CoreChange.Layer:
                    LayerChanged?.Invoke(this, new LayerChangedEventArgs(doc, doc.LayerTable.GetLayerByID(id)));
                    break;
                case CoreChange.LayerOrder:
                    LayerOrderChanged?.Invoke(this, new LayerOrderChangedEventArgs(doc, doc.LayerTable.GetLayerByID(id)));
                    break;
                case CoreChange.CurrentLayer:
                    CurrentLayerChanged?.Invoke(this, new CurrentLayerChangedEventArgs(doc, doc.LayerTable.GetLayerByID(id)));
                    break;
                case CoreChange.DrawingOrder:
                    DrawingOrderChanged?.Invoke(this, new DrawingOrderChangedEventArgs(doc));
                    break;
                case CoreChange.DrawingDeleting:
                    DrawingDeleting?.Invoke(this, new DrawingDeletingEventArgs(doc, doc.GetDrawingByID(id)));
                    ((DrawingCollectionClass)doc.Drawings).RemoveDrawing(id);
                    break;
                case CoreChange.Layout:
                    LayoutChanged?.Invoke(this, new LayoutChangedEventArgs(doc, doc.GetLayoutByID(id)));
                    break;
                case CoreChange.LayoutOrder:
                    LayoutOrderChanged?.Invoke(this, new LayoutOrderChangedEventArgs(doc, doc.GetDrawingByID(id)));
                    break;
                case CoreChange.LayoutDeleting:
                    Layout layout = doc.GetLayoutByID(id);
                    LayoutDeleting?.Invoke(this, new LayoutDeletingEventArgs(doc, layout));
                    ((LayoutCollectionClass)layout.ParentDrawing.Layouts).RemoveLayout(id);
                    break;
                default:
                    OnShapeCoreChange(doc, change, id);
                    break;
            }
        }
    }
}
