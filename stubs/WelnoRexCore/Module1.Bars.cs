// Stand-in for the native CAD core of ObleTia WelnoRex: the MFC functions on the main frame and its bars
// that the managed code calls as Module1.xxxx (obfuscated names; the meaning, read off the callers, is in
// the comment above each). The main frame holds the program's docking bars.
using System;

internal partial class Module1
{
    private static readonly CoreRuntimeClass wndClass = new CoreRuntimeClass { Name = "CWnd" };
    private static readonly CoreRuntimeClass frameClass = new CoreRuntimeClass { Name = "CMainFrame" };
    private static readonly CoreRuntimeClass dockingBarClass = new CoreRuntimeClass { Name = "CBCGPDockingControlBar" };
    private static readonly CoreWnd mainFrame = NewMainFrame();

    // The bars of the program's window: command, script, search, view controller, properties and output bar.
    private static CoreWnd NewMainFrame()
    {
        CoreWnd frame = new CoreWnd { Classes = new[] { "CWnd", "CMainFrame" } };
        foreach (uint id in new uint[] { 0xE901, 0xE902, 0xE903, 0xE904, 0xE905, 0xE906 })
        {
            frame.Bars.Add(new CoreWnd { Id = id, Classes = new[] { "CWnd", "CBCGPDockingControlBar" } });
        }
        return frame;
    }

    // AfxGetMainWnd()
    internal static unsafe CWnd* AfxGetMainWnd()
    {
        return mainFrame.Ptr<CWnd>();
    }

    // RUNTIME_CLASS(CMainFrame)
    internal static unsafe CRuntimeClass* brkj()
    {
        return frameClass.Ptr<CRuntimeClass>();
    }

    // RUNTIME_CLASS(CBCGPDockingControlBar)
    internal static unsafe CRuntimeClass* cbqk()
    {
        return dockingBarClass.Ptr<CRuntimeClass>();
    }

    // AfxDynamicDownCast(runtimeClass, object): null when the object is not of the class
    internal static unsafe void* cgjq(CRuntimeClass* runtimeClass, CObject* obj)
    {
        CoreWnd wnd = CoreRecord.Of<CoreWnd>(obj);
        return wnd != null && Array.IndexOf(wnd.Classes, CoreRecord.Of<CoreRuntimeClass>(runtimeClass).Name) >= 0 ? obj : null;
    }

    // GetPane(frame, id): the frame's bar with the id, null when it has none
    internal static unsafe CBCGPDockingControlBar* bruq(CMainFrame* frame, uint id)
    {
        CoreWnd bar = CoreRecord.Of<CoreWnd>(frame).Bars.Find(b => b.Id == id);
        return bar == null ? null : bar.Ptr<CBCGPDockingControlBar>();
    }

    // GetDlgCtrlID(wnd)
    internal static unsafe int bwxt(CWnd* wnd)
    {
        return (int)CoreRecord.Of<CoreWnd>(wnd).Id;
    }
}
