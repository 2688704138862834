/*
 * Replaces just the toolstrip background with a different fixed Win32 value; all remaining
 * ProfessionalColorTable colours stay inherited.
 */
using System;
using System.Drawing;
using ObleTia.WelnoRex.Library;

public class RcProfessionalColorTableOffice2007Aqua : RcProfessionalColorTable
{
    public override Color ToolStripBackground
    {
        get
        {
            Color result = ColorTranslator.FromWin32(14408667);
            GC.KeepAlive(this);
            return result;
        }
    }
}
