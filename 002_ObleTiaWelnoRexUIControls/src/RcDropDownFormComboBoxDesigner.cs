/*
 * Design-time support for RcDoropDownFormComboBox: after the base class filters the property list,
 * it removes the ten ComboBox properties that the control re-declares as hidden, so they do not
 * appear in the designer.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace ObleTia.WelnoRex.UI.Controls
{
    class RcDoropDownFormComboBoxDesigner : System.Windows.Forms.Design.ParentControlDesigner
    {
        protected override void PreFilterProperties(System.Collections.IDictionary properties)
        {
            base.PreFilterProperties(properties);

            properties.Remove("DropDownStyle");
            properties.Remove("Items");
            properties.Remove("ItemHeight");
            properties.Remove("MaxDropDownItems");
            properties.Remove("DisplayMember");
            properties.Remove("ValueMember");
            properties.Remove("DropDownWidth");
            properties.Remove("DropDownHeight");
            properties.Remove("IntegralHeight");
            properties.Remove("Sorted");
        }
    }
}
