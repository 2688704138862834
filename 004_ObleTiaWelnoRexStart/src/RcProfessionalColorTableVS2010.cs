/*
 * Changes only the toolstrip background to another fixed Win32 colour, leaving the inherited
 * ProfessionalColorTable colours in place.
 */
using System;
using System.Drawing;
using ObleTia.WelnoRex.Library;

public class RcProfessionalColorTableVS2010 : RcProfessionalColorTable
{
    public override Color ToolStripBackground
    {
        get
        {
            Color result = ColorTranslator.FromWin32(14009273);
            GC.KeepAlive(this);
            return result;
        }
    }
}
