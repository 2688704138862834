/*
 * Returns the same ToolStripBackground value as the base RcProfessionalColorTable and overrides
 * nothing else, so it paints like the base table.
 */
using System;
using System.Drawing;
using ObleTia.WelnoRex.Library;

public class RcProfessionalColorTableOffice2010Black : RcProfessionalColorTable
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
