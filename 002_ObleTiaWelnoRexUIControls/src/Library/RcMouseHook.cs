/*
 * Reports left button presses in this process's windows by acting as a WinForms message filter.
 * Hook adds the filter and UnHook removes it. PreFilterMessage raises LButtonDownEvent for client
 * and non-client presses and always returns false, so each message still reaches its window.
 */
using System.Windows.Forms;

namespace ObleTia.WelnoRex.Library
{
    /// <summary>
    /// マウスフック: このプロセスのウィンドウで押された左ボタンを知らせる
    /// </summary>
    public class RcMouseHook : IMessageFilter
    {
        public const int WM_NCLBUTTONDOWN = 0x00A1;
        public const int WM_LBUTTONDOWN = 0x0201;

        public delegate void MouseEventHandler(object sender, MouseEventArg e);

        /// <summary>
        /// 左ボタン押下イベント
        /// </summary>
        public event MouseEventHandler LButtonDownEvent;

        public void Hook()
        {
            System.Windows.Forms.Application.AddMessageFilter(this);
        }

        public void UnHook()
        {
            System.Windows.Forms.Application.RemoveMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // The position comes from Control.MousePosition when the filter runs, not from the
            // message's own coordinates.
            if ((m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN) && LButtonDownEvent != null)
                LButtonDownEvent(this, new MouseEventArg(Control.MousePosition));
            return false;
        }
    }
}
