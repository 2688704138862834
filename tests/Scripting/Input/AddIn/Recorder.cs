using System;
using ObleTia.WelnoRex;

// An add-in: it writes each call the program makes on its entry point into the current layer's name.
public class Recorder : ApplicationEntryPoint
{
    public override void Initialize(IServiceProvider hostContext) { Record("Initialize"); }

    public override void InitializeDataBindings() { Record("InitializeDataBindings"); }

    public override void FinishInitialization() { Record("FinishInitialization"); }

    public override void OnShutdown() { Record("OnShutdown"); }

    private void Record(string call)
    {
        // Recorder reaches the document only through RemoteObject.
        Layer layer = RemoteObject.ActiveDocument.LayerTable.CurrentLayer;
        // The space comes first, so the calls read "Layer1 Initialize …" after the starting name.
        layer.Name += " " + call;
    }
}
