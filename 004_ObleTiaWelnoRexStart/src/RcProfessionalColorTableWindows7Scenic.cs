using System;
using System.Drawing;
using ObleTia.WelnoRex.Library;

public class RcProfessionalColorTableWindows7Scenic : RcProfessionalColorTable
{
    public override Color ToolStripBackground
    {
        get
        {
            Color result = ColorTranslator.FromWin32(15921906);
            GC.KeepAlive(this);
            return result;
        }
    }
}
