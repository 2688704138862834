/*
 * Supplies its own fixed ToolStripBackground value through ColorTranslator.FromWin32 and inherits
 * every other colour unchanged.
 */
using System;
using System.Drawing;
using ObleTia.WelnoRex.Library;

public class RcProfessionalColorTableOffice2010Silver : RcProfessionalColorTable
{
    public override Color ToolStripBackground
    {
        get
        {
            Color result = ColorTranslator.FromWin32(15263459);
            GC.KeepAlive(this);
            return result;
        }
    }
}
