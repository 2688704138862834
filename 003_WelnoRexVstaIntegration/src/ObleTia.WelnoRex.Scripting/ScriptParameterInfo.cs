using System.Collections.Generic;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;

namespace ObleTia.WelnoRex.Scripting
{
    /// <summary>
    /// Contains parameter information for runtime scripts.  
    /// This class can be used to read arguments that are passed to the runtime script.
    /// </summary>
    public class ScriptParameterInfo
    {
        /// <summary>
        /// Gets the currently running WelnoRex application instance.
        /// </summary>
        public Application Application
        {
            // Assigned only in the constructor. Every forwarding member below goes through this
            // value.
            get; private set;
        }

        /// <summary>Redirects to the <see cref="Application.Documents"/> property.</summary>
        public DocumentCollection Documents
        {
            // Each forwarding getter reads the application at the moment of access. Values such as
            // ActiveDocument or ActiveWindow therefore reflect the current state, not the state
            // when this object was created, so copy one to a local when it must stay stable across
            // several steps.
            get { return Application.Documents; }
        }

        /// <summary>Redirects to the <see cref="Application.ActiveDocument"/> property.</summary>
        public Document ActiveDocument
        {
            get { return Application.ActiveDocument; }
        }

        /// <summary>Redirects to the <see cref="Application.CommandManager"/> property.</summary>
        public CommandManager CommandManager
        {
            get { return Application.CommandManager; }
        }

        /// <summary>Redirects to the <see cref="Application.Geometry"/> property.</summary>
        public Geometry.Geometry Geometry
        {
            // A bare Geometry in this position names the ObleTia.WelnoRex.Geometry namespace, so
            // the type has to be written as Geometry.Geometry.
            get { return Application.Geometry; }
        }

        /// <summary>Redirects to the <see cref="Application.Windows"/> property.</summary>
        public WindowCollection Windows
        {
            get { return Application.Windows; }
        }

        /// <summary>Redirects to the <see cref="Application.ToolBars"/> property.</summary>
        public ToolBarCollection ToolBars
        {
            get { return Application.ToolBars; }
        }

        /// <summary>Redirects to the <see cref="Application.ActiveWindow"/> property.</summary>
        public Window ActiveWindow
        {
            get { return Application.ActiveWindow; }
        }

        /// <summary>Redirects to the <see cref="Application.ActiveTabView"/> property.</summary>
        public TabView ActiveTabView
        {
            get { return Application.ActiveTabView; }
        }

        /// <summary>Redirects to the <see cref="Application.ActiveDrawingView"/> property.</summary>
        public DrawingView ActiveDrawingView
        {
            get { return Application.ActiveDrawingView; }
        }

        /// <summary>Redirects to the <see cref="Application.WindowHandle"/> property.</summary>
        public nint WindowHandle
        {
            // nint is pointer-sized, so the handle is 32 bits in a 32-bit process and 64 bits in a
            // 64-bit one.
            get { return Application.WindowHandle; }
        }

        /// <summary>Redirects to the <see cref="Application.ProductVersion"/> property.</summary>
        public string ProductVersion
        {
            get { return Application.ProductVersion; }
        }

        /// <summary>
        /// Redirects to the <see cref="Application.ShapeFactory"/> property.
        /// </summary>
        public ShapeFactory ShapeFactory
        {
            get { return Application.ShapeFactory; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.Settings"/> property.</summary>
        public ApplicationSettings Settings
        {
            get { return Application.Settings; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.DxfLoadConverterSettings"/> property.</summary>
        public DxfLoadConverterSettings DxfLoadConverterSettings
        {
            get { return Application.DxfLoadConverterSettings; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.DxfSaveConverterSettings"/> property.</summary>
        public DxfSaveConverterSettings DxfSaveConverterSettings
        {
            get { return Application.DxfSaveConverterSettings; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.SxfSaveConverterSettings"/> property.</summary>
        public SxfSaveConverterSettings SxfSaveConverterSettings
        {
            get { return Application.SxfSaveConverterSettings; }
        }


        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.PdfSaveConverterSettings"/> property.</summary>
        public PdfSaveConverterSettings PdfSaveConverterSettings
        {
            get { return Application.PdfSaveConverterSettings; }
        }


        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.ShowDxfConverterSettingsDialog"/> property.</summary>
        public bool ShowDxfConverterSettingsDialog
        {
            get { return Application.ShowDxfConverterSettingsDialog; }
            // Setting this writes straight to the application's own flag, not to a copy held for
            // this script, so the change is not scoped to the running script.
            set { Application.ShowDxfConverterSettingsDialog = value; }
        }


        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.ShowSxfConverterSettingsDialog"/> property.</summary>
        public bool ShowSxfConverterSettingsDialog
        {
            get { return Application.ShowSxfConverterSettingsDialog; }
            set { Application.ShowSxfConverterSettingsDialog = value; }
        }


        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.ShowPdfConverterSettingsDialog"/> property.</summary>
        public bool ShowPdfConverterSettingsDialog
        {
            get { return Application.ShowPdfConverterSettingsDialog; }
            set { Application.ShowPdfConverterSettingsDialog = value; }
        }



        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.LayerBar"/> property.</summary>
        public LayerBar LayerBar
        {
            get { return Application.LayerBar; }
        }


        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.DrawingBar"/> property.</summary>
        public DrawingBar DrawingBar
        {
            get { return Application.DrawingBar; }
        }


        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.DrawComponentBar"/> property.</summary>
        public DrawComponentBar DrawComponentBar
        {
            get { return Application.DrawComponentBar; }
        }


        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.StatusBar"/> property.</summary>
        public StatusBar StatusBar
        {
            get { return Application.StatusBar; }
        }


        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.DockingBars"/> property.</summary>
        public DockingBarCollection DockingBars
        {
            get { return Application.DockingBars; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.SxfLoadConverterSettings"/> property.</summary>
        public SxfLoadConverterSettings SxfLoadConverterSettings
        {
            get { return Application.SxfLoadConverterSettings; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.JwLoadConverterSettings"/> property.</summary>
        public JwLoadConverterSettings JwLoadConverterSettings
        {
            get { return Application.JwLoadConverterSettings; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.JwSaveConverterSettings"/> property.</summary>
        public JwSaveConverterSettings JwSaveConverterSettings
        {
            get { return Application.JwSaveConverterSettings; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.ShowJwConverterSettingsDialog"/> property.</summary>
        public bool ShowJwConverterSettingsDialog
        {
            get { return Application.ShowJwConverterSettingsDialog; }
            set { Application.ShowJwConverterSettingsDialog = value; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.ShapeFillet"/> property.</summary>
        public ShapeFillet ShapeFillet
        {
            get { return Application.ShapeFillet; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.ShapeChamfer"/> property.</summary>
        public ShapeChamfer ShapeChamfer
        {
            get { return Application.ShapeChamfer; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.NumericTextConverter"/> property.</summary>
        public Geometry.NumericTextConverter NumericTextConverter
        {
            get { return Application.NumericTextConverter; }
        }


        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.ViewerMode"/> property.</summary>
        public bool ViewerMode
        {
            get { return Application.ViewerMode; }
            // Like the dialog flags, this writes through to the application, so the change affects
            // the whole application and not just this script.
            set { Application.ViewerMode = value; }
        }


        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.FullScreen"/> property.</summary>
        public bool FullScreen
        {
            get { return Application.FullScreen; }
            // Also writes through to the application.
            set { Application.FullScreen = value; }
        }


        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.PropertiesBar"/> property.</summary>
        public PropertiesBar PropertiesBar
        {
            get { return Application.PropertiesBar; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.CommandBar"/> property.</summary>
        public CommandBar CommandBar
        {
            get { return Application.CommandBar; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.ViewControllerBar"/> property.</summary>
        public ViewControllerBar ViewControllerBar
        {
            get { return Application.ViewControllerBar; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.ScriptBar"/> property.</summary>
        public ScriptBar ScriptBar
        {
            get { return Application.ScriptBar; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.SearchBar"/> property.</summary>
        public SearchBar SearchBar
        {
            get { return Application.SearchBar; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.AddInManager"/> property.</summary>
        public AddInManager AddInManager
        {
            get { return Application.AddInManager; }
        }

        /// <summary>Redirects to the <see cref="ObleTia.WelnoRex.Application.ScriptManager"/> property.</summary>
        public ScriptManager ScriptManager
        {
            get { return Application.ScriptManager; }
        }

        public void Quit()
        {
            Application.Quit();
        }

        /// <summary>Gets the event source.</summary>
        public object EventSender
        {
            // Null unless a sender was passed to the constructor.
            get; private set;
        }

        /// <summary>Gets the event arguments.</summary>
        public System.EventArgs EventArgs
        {
            // Declared as the base EventArgs type, so a script must cast it to the concrete type
            // that was passed. It is null unless the constructor received one.
            get; private set;
        }

        /// <summary>Gets the file path of the currently executing script.</summary>
        public string ScriptFilePath
        {
            // Null when the constructor received no file path.
            get; private set;
        }

        public Dictionary<string, object> Variables
        {
            // Null when the constructor received no dictionary. It can only be replaced through
            // the constructor, but its contents can still be changed.
            get; private set;
        }

        /// <summary>
        /// Only application is needed. Every other argument defaults to null and is stored
        /// unchanged, so scripts must null-check ScriptFilePath, Variables, EventSender and
        /// EventArgs before using them.
        /// </summary>
        public ScriptParameterInfo(Application application, string filePath = null, Dictionary<string, object> variables = null, object sender = null, System.EventArgs e = null)
        {
            // No null check is made here. Every forwarding member dereferences Application, so a
            // null application makes each of them throw NullReferenceException on first access
            // rather than at construction.
            Application = application;
            ScriptFilePath = filePath;
            // The caller's dictionary reference is kept, not copied. Entries a script adds or
            // removes are seen by whoever passed it in, and later changes by the caller are seen
            // by the script.
            Variables = variables;
            EventSender = sender;
            EventArgs = e;
        }
    }
}
