/*
 * Abstract root of the CAD object model that add-ins and scripts see. It reaches the documents,
 * windows, tool and docking bars, command manager, geometry helpers, shape factory, per-format
 * converter settings, and the add-in and script managers. It raises events as documents, layers,
 * drawings, layouts and shapes change. Every member is abstract, so the behaviour lives in the
 * concrete class the start program creates. Only six properties have setters, and Quit is the only
 * method.
 */
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.UI;

namespace ObleTia.WelnoRex
{
    /// <summary>The running CAD program: its documents and its events.</summary>
    public abstract class Application
    {
        public abstract DocumentCollection Documents { get; }

        public abstract Document ActiveDocument { get; }

        public abstract CommandManager CommandManager { get; }

        public abstract Geometry.Geometry Geometry { get; }

        public abstract WindowCollection Windows { get; }

        public abstract ToolBarCollection ToolBars { get; }

        public abstract Window ActiveWindow { get; }

        public abstract TabView ActiveTabView { get; }

        public abstract DrawingView ActiveDrawingView { get; }

        public abstract nint WindowHandle { get; }

        public abstract string ProductVersion { get; }

        public abstract ShapeFactory ShapeFactory { get; }

        public abstract ApplicationSettings Settings { get; }

        /// <summary>
        /// Converter settings are split into a load object and a save object per format. Dxf, Sxf
        /// and Jw have both, and Pdf has only a save object. The settings objects are get-only,
        /// while each format's Show...ConverterSettingsDialog flag below can be set.
        /// </summary>
        public abstract DxfLoadConverterSettings DxfLoadConverterSettings { get; }

        public abstract DxfSaveConverterSettings DxfSaveConverterSettings { get; }

        public abstract SxfLoadConverterSettings SxfLoadConverterSettings { get; }

        public abstract SxfSaveConverterSettings SxfSaveConverterSettings { get; }

        public abstract PdfSaveConverterSettings PdfSaveConverterSettings { get; }

        public abstract JwLoadConverterSettings JwLoadConverterSettings { get; }

        public abstract JwSaveConverterSettings JwSaveConverterSettings { get; }

        public abstract bool ShowDxfConverterSettingsDialog { get; set; }

        public abstract bool ShowSxfConverterSettingsDialog { get; set; }

        public abstract bool ShowPdfConverterSettingsDialog { get; set; }

        public abstract bool ShowJwConverterSettingsDialog { get; set; }

        public abstract LayerBar LayerBar { get; }

        public abstract DrawingBar DrawingBar { get; }

        public abstract DrawComponentBar DrawComponentBar { get; }

        public abstract StatusBar StatusBar { get; }

        public abstract DockingBarCollection DockingBars { get; }

        public abstract PropertiesBar PropertiesBar { get; }

        public abstract CommandBar CommandBar { get; }

        public abstract ViewControllerBar ViewControllerBar { get; }

        public abstract ScriptBar ScriptBar { get; }

        public abstract SearchBar SearchBar { get; }

        public abstract ShapeFillet ShapeFillet { get; }

        public abstract ShapeChamfer ShapeChamfer { get; }

        public abstract Geometry.NumericTextConverter NumericTextConverter { get; }

        public abstract bool ViewerMode { get; set; }

        public abstract bool FullScreen { get; set; }

        public abstract AddInManager AddInManager { get; }

        public abstract ScriptManager ScriptManager { get; }

        /// <summary>Ends the program.</summary>
        public abstract void Quit();

        /// <summary>
        /// The start program's Connect walks every event of this type by reflection and attaches a
        /// handler that runs the event script named by the full type name plus the event name, such
        /// as ObleTia.WelnoRex.Application.LayerAdded, so renaming an event renames the script it
        /// triggers. That handler is built from an (object, EventArgs) method with
        /// Delegate.CreateDelegate. Each event's delegate must therefore return void and take an
        /// object and a reference type derived from EventArgs, or CreateDelegate throws at
        /// start-up.
        /// </summary>
        public abstract event DocumentEventHandler NewDocument;
        public abstract event DocumentEventHandler DocumentOpened;
        public abstract event DocumentEventHandler DocumentActivated;
        public abstract event System.EventHandler ApplicationQuit;
        public abstract event TabViewEventHandler TabViewActivated;
        public abstract event LayerEventHandler LayerAdded;
        public abstract event LayerDeletingEventHandler LayerDeleting;
        public abstract event CurrentDrawingChangedEventHandler CurrentDrawingChanged;
        public abstract event LayoutEventHandler LayoutAdded;

        /// <summary>
        /// Each event here has its own handler type. The shown args classes, such as
        /// ColorsChangedEventArgs, derive from System.EventArgs, as the script hookup above
        /// requires.
        /// </summary>
        public abstract event ColorsChangedEventHandler ColorsChanged;
        public abstract event LinetypesChangedEventHandler LinetypesChanged;
        public abstract event LinewidthsChangedEventHandler LinewidthsChanged;
        public abstract event LayerChangedEventHandler LayerChanged;
        public abstract event LayerOrderChangedEventHandler LayerOrderChanged;
        public abstract event CurrentLayerChangedEventHandler CurrentLayerChanged;
        public abstract event DrawingChangedEventHandler DrawingChanged;
        public abstract event DrawingOrderChangedEventHandler DrawingOrderChanged;
        public abstract event DrawingDeletingEventHandler DrawingDeleting;
        public abstract event LayoutChangedEventHandler LayoutChanged;
        public abstract event LayoutOrderChangedEventHandler LayoutOrderChanged;
        public abstract event LayoutDeletingEventHandler LayoutDeleting;

        public abstract event ShapeChangedEventHandler ShapeChanged;

        public abstract event ShapeGroupedEventHandler ShapeGrouped;

        public abstract event ShapeUngroupedEventHandler ShapeUngrouped;
    }
}
