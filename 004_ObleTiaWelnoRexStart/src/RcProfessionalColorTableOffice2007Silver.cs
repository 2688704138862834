/*
 * Overrides only ToolStripBackground, supplying its own fixed Win32 colour; the rest of the colour
 * table is inherited unchanged.
 */
using System;
using System.Drawing;
using ObleTia.WelnoRex.Library;

public class RcProfessionalColorTableOffice2007Silver : RcProfessionalColorTable
{
    public override Color ToolStripBackground
    {
        get
        {
            Color result = ColorTranslator.FromWin32(14537936);
            GC.KeepAlive(this);
            return result;
        }
    }
}
