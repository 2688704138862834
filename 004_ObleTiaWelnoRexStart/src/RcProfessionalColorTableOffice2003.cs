/*
 * Overrides only ToolStripBackground with its own fixed Win32 colour value; every other colour is
 * inherited from ProfessionalColorTable.
 */
using System;
using System.Drawing;
using ObleTia.WelnoRex.Library;

public class RcProfessionalColorTableOffice2003 : RcProfessionalColorTable
{
    public override Color ToolStripBackground
    {
        get
        {
            Color result = ColorTranslator.FromWin32(15385749);
            GC.KeepAlive(this);
            return result;
        }
    }
}
