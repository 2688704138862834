/*
 * Carries the cursor position in screen coordinates, which RcMouseHook reads when a left button
 * press reaches its filter.
 */
using System;
using System.Drawing;

namespace ObleTia.WelnoRex.Library
{
    /// <summary>
    /// マウスフックのイベント引数
    /// </summary>
    public class MouseEventArg : EventArgs
    {
        public MouseEventArg(Point point)
        {
            Point = point;
        }

        /// <summary>
        /// マウスの位置(スクリーン座標系)
        /// </summary>
        public Point Point { get; }
    }
}
