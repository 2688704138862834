/*
 * Overrides ToolStripBackground with the same Win32 value the base RcProfessionalColorTable
 * returns, so the background matches the base table; other colours are inherited.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Media;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Versioning;
using System.Windows.Forms.Layout;
using ObleTia.WelnoRex.Library;

public class RcProfessionalColorTableOffice2007ObsidianBlack : RcProfessionalColorTable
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
