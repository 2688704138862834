/*
 * Overrides just ToolStripBackground with a distinct fixed Win32 value; everything else is the
 * inherited professional colour set.
 */
using System;
using System.Drawing;
using ObleTia.WelnoRex.Library;

public class RcProfessionalColorTableVS2008 : RcProfessionalColorTable
{
    public override Color ToolStripBackground
    {
        get
        {
            Color result = ColorTranslator.FromWin32(16576493);
            GC.KeepAlive(this);
            return result;
        }
    }
}
