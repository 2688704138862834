/*
 * Overrides only ToolStripBackground with another fixed Win32 colour; all other colours come from
 * ProfessionalColorTable.
 */
using System;
using System.Drawing;
using ObleTia.WelnoRex.Library;

public class RcProfessionalColorTableOffice2010Blue : RcProfessionalColorTable
{
    public override Color ToolStripBackground
    {
        get
        {
            Color result = ColorTranslator.FromWin32(15126203);
            GC.KeepAlive(this);
            return result;
        }
    }
}
