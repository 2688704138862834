/*
 * Creates the document the program holds and turns the core's change callbacks into the API's
 * events. The constructor asks Module1.CreateDocument for a native document with a callback, wraps
 * it in a DocumentClass and makes that the active document with a new window. Each later core
 * change calls OnCoreChange, which raises the matching event with args naming that document and,
 * for layer, drawing and layout changes, the item found by the id; other changes go on to
 * OnShapeCoreChange. The command manager, docking bars and add-in manager are made on first read
 * and kept in fields.
 */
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
        /// <summary>
        /// These are set in the constructor and read by ActiveDocument, ActiveWindow and
        /// ActiveTabView.
        /// </summary>
        protected DocumentClass activeDocument;
        protected WindowClass activeWindow;
        protected JwLoadConverterSettingsClass jwLoadConverterSettings = new JwLoadConverterSettingsClass();
        protected JwSaveConverterSettingsClass jwSaveConverterSettings = new JwSaveConverterSettingsClass();
        protected NumericTextConverterClass numericTextConverter = new NumericTextConverterClass();
        /// <summary>
        /// These three start null and are created on the first read of CommandManager, DockingBars
        /// and AddInManager, then reused.
        /// </summary>
        protected CommandManagerClass commandManager;
        protected DockingBarCollectionClass dockingBars;
        protected AddInManagerClass addInManager;

        public unsafe ApplicationClass()
        {
            // The lambda captures the variable, not its value, so when the core calls back it
            // passes the DocumentClass assigned after CreateDocument returns.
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

        public override JwLoadConverterSettings JwLoadConverterSettings
        {
            get { return jwLoadConverterSettings; }
        }

        public override JwSaveConverterSettings JwSaveConverterSettings
        {
            get { return jwSaveConverterSettings; }
        }

        public override NumericTextConverter NumericTextConverter
        {
            get { return numericTextConverter; }
        }

        public override TabView ActiveTabView
        {
            get { return activeWindow.ActiveTabView; }
        }

        public override DrawingView ActiveDrawingView
        {
            // The as cast gives null when the active tab is not a DrawingView.
            get { return ActiveTabView as DrawingView; }
        }

        public override nint WindowHandle
        {
            // No native window handle is given here: the value is always zero.
            get { return 0; }
        }

        public override string ProductVersion
        {
            // The version comes from the assembly that defines Application.
            get { return typeof(Application).Assembly.GetName().Version.ToString(); }
        }

        public override bool ShowDxfConverterSettingsDialog { get; set; }
        public override bool ShowSxfConverterSettingsDialog { get; set; }
        public override bool ShowPdfConverterSettingsDialog { get; set; }
        public override bool ShowJwConverterSettingsDialog { get; set; }
        public override bool ViewerMode { get; set; }
        public override bool FullScreen { get; set; }

        // Their classes are absent from the source (the documents, windows, bars and managers of the absent
        // native frame, the settings and shape tools of other parts of the API).
        public override DocumentCollection Documents { get { return null; } }
        /// <summary>
        /// Created on first read with this application and then returned on every later read.
        /// </summary>
        public override CommandManager CommandManager { get { return commandManager ?? (commandManager = new CommandManagerClass(this)); } }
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
        public override LayerBar LayerBar { get { return null; } }
        public override DrawingBar DrawingBar { get { return null; } }
        public override DrawComponentBar DrawComponentBar { get { return null; } }
        public override StatusBar StatusBar { get { return null; } }
        public override DockingBarCollection DockingBars { get { return dockingBars ?? (dockingBars = new DockingBarCollectionClass()); } }
        /// <summary>
        /// Each bar property casts DockingBars to DockingBarCollectionClass and looks its bar up by
        /// a fixed id. A null result passes through the cast as null, while an entry of another
        /// type makes the cast throw InvalidCastException.
        /// </summary>
        public override PropertiesBar PropertiesBar { get { return (PropertiesBar)((DockingBarCollectionClass)DockingBars).GetBarByID(DockingBarCollectionClass.PropertiesBarId); } }
        public override CommandBar CommandBar { get { return (CommandBar)((DockingBarCollectionClass)DockingBars).GetBarByID(DockingBarCollectionClass.CommandBarId); } }
        public override ViewControllerBar ViewControllerBar { get { return (ViewControllerBar)((DockingBarCollectionClass)DockingBars).GetBarByID(DockingBarCollectionClass.ViewControllerBarId); } }
        public override ScriptBar ScriptBar { get { return (ScriptBar)((DockingBarCollectionClass)DockingBars).GetBarByID(DockingBarCollectionClass.ScriptBarId); } }
        public override SearchBar SearchBar { get { return (SearchBar)((DockingBarCollectionClass)DockingBars).GetBarByID(DockingBarCollectionClass.SearchBarId); } }
        public override ShapeFillet ShapeFillet { get { return null; } }
        /// <summary>
        /// Geometry and ShapeChamfer are created with the application, and the same instance is
        /// returned on each read.
        /// </summary>
        public override ShapeChamfer ShapeChamfer { get; } = new ShapeChamferClass();
        public override AddInManager AddInManager { get { return addInManager ?? (addInManager = new AddInManagerClass()); } }
        public override ScriptManager ScriptManager { get { return null; } }

        public bool HasQuit { get; private set; }

        // Ends the program unless a handler of ApplicationQuit (an event script) cancels it.
        public override void Quit()
        {
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            ApplicationQuit?.Invoke(this, e);
            // HasQuit is set on each call: a handler that sets Cancel leaves it false, and with no
            // handlers it becomes true.
            HasQuit = !e.Cancel;
        }

        // The program's window brings its document to the front, as the absent frame does when the window is activated.
        internal void ActivateDocument()
        {
            DocumentActivated?.Invoke(this, new DocumentEventArgs(activeDocument));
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

        /// <summary>
        /// Each CoreChange maps to one event. The id names the layer, drawing or layout concerned,
        /// and colour, linetype, linewidth and drawing-order changes ignore it. Events are raised
        /// with ?.Invoke, so with no subscribers only the two deleting cases still do work.
        /// </summary>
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
                    // The three layer cases look the layer up by id in the document's layer table
                    // at the moment of the change.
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
                    // DrawingDeleting handlers run first, while the drawing is still in
                    // doc.Drawings and GetDrawingByID can find it. Only after they return is it
                    // removed from the collection by the same id.
                    DrawingDeleting?.Invoke(this, new DrawingDeletingEventArgs(doc, doc.GetDrawingByID(id)));
                    ((DrawingCollectionClass)doc.Drawings).RemoveDrawing(id);
                    break;
                case CoreChange.Layout:
                    LayoutChanged?.Invoke(this, new LayoutChangedEventArgs(doc, doc.GetLayoutByID(id)));
                    break;
                case CoreChange.LayoutOrder:
                    // For LayoutOrder the id names the drawing whose layouts were reordered, so it
                    // is looked up with GetDrawingByID, not GetLayoutByID.
                    LayoutOrderChanged?.Invoke(this, new LayoutOrderChangedEventArgs(doc, doc.GetDrawingByID(id)));
                    break;
                case CoreChange.LayoutDeleting:
                    // The layout is fetched once, before the handlers run. The same object reaches
                    // the handlers and, through ParentDrawing, gives the collection it is then
                    // removed from by id.
                    Layout layout = doc.GetLayoutByID(id);
                    LayoutDeleting?.Invoke(this, new LayoutDeletingEventArgs(doc, layout));
                    ((LayoutCollectionClass)layout.ParentDrawing.Layouts).RemoveLayout(id);
                    break;
                default:
                    // Any other change kind is passed on to OnShapeCoreChange with the same
                    // document and id.
                    OnShapeCoreChange(doc, change, id);
                    break;
            }
        }
    }
}
