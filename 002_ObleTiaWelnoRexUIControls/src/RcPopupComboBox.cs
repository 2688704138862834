/*
 * Shows any control in the drop-down of an RcDoropDownFormComboBox by putting it on a borderless
 * form that becomes the DropDownControl. SetPopupDropDownControl must run before ShowDropDown, and
 * each call makes a new host form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObleTia.WelnoRex.UI.Controls
{
    /// <summary>
    /// コントロールをドロップダウンに表示するコンボボックス
    /// </summary>
    public class RcPopupComboBox : RcDoropDownFormComboBox
    {
        /// <summary>
        /// ドロップダウンに表示するコントロール
        /// </summary>
        private Control popupControl;

        /// <summary>
        /// ドロップダウン表示時にコントロールへフォーカスを移す
        /// </summary>
        protected bool focusHostControlDropDown = true;

        /// <summary>
        /// ドロップダウンに表示するコントロールを設定
        /// </summary>
        public void SetPopupDropDownControl(Control control)
        {
            popupControl = control;
            Form popupForm = new Form();
            popupForm.FormBorderStyle = FormBorderStyle.None;
            popupForm.Controls.Add(control);
            DropDownControl = popupForm;
        }

        public override void ShowDropDown()
        {
            // The host form is fitted to the control's current size on every show, so the
            // drop-down follows any resizing of the control since the last show.
            popupControl.Location = Point.Empty;
            DropDownControl.ClientSize = popupControl.Size;
            base.ShowDropDown();
            // The control takes focus only after the base class has shown the form.
            if (focusHostControlDropDown)
                popupControl.Focus();
        }
    }
}
