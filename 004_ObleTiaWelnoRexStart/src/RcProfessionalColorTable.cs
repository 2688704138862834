/*
 * Defines a ProfessionalColorTable subclass that adds a virtual ToolStripBackground colour. The
 * tables in the other files override it, and RcToolStripProfessionalRenderer.GetToolStripBackColor
 * reads it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Media;
using System.Resources;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Xml.Serialization;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Library;
using ObleTia.WelnoRex.VstaIntegration;

public class RcProfessionalColorTable : ProfessionalColorTable
{
    public virtual Color ToolStripBackground
    {
        get
        {
            // FromWin32 reads the integer as a Win32 colour value, with red in the low byte.
            Color result = ColorTranslator.FromWin32(15921906);
            GC.KeepAlive(this);
            return result;
        }
    }
}
