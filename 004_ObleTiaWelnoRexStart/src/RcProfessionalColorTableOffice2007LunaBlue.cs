/*
 * Overrides ToolStripBackground alone, returning a fixed value converted by
 * ColorTranslator.FromWin32; the other ProfessionalColorTable colours come from the base classes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Media;
using System.Resources;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Versioning;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Xml.Serialization;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Library;

public class RcProfessionalColorTableOffice2007LunaBlue : RcProfessionalColorTable
{
    public override Color ToolStripBackground
    {
        get
        {
            Color result = ColorTranslator.FromWin32(16767935);
            // GC.KeepAlive keeps this instance reachable until the colour has been computed and
            // does not change the returned value.
            GC.KeepAlive(this);
            return result;
        }
    }
}
