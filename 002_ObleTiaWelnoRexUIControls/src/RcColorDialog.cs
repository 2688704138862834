using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System;

namespace ObleTia.WelnoRex.UI.Controls {
	/// <summary>
	/// Class that displays a dialog box to select a color. 
	/// </summary>
	/// <topic>Information on the color dialog control</topic>
	internal class RcColorDialog : ColorDialog {

		/// <summary>The structure to store the coordinates of the rectangle.</summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct RECT {
			/// <summary>
			/// Field order must stay left, top, right, bottom to match the native RECT that
			/// GetWindowRect fills.
			/// </summary>
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		/// <summary>Gets the dimensions of the specified window.</summary>
		/// <param name="hWnd">The window to get the size of.</param>
		/// <param name="lpRect">Variable to store coordinates.</param>
		/// <returns>true if size of specified window is obtained.</returns>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern bool GetWindowRect(IntPtr hWnd, [In, Out] ref RECT lpRect);

		/// <summary>Move the specified window.</summary>
		/// <param name="hWnd">The window to move.</param>
		/// <param name="X">The X of the destination.</param>
		/// <param name="Y">The Y of the destination.</param>
		/// <param name="nWidth">Width to change.</param>
		/// <param name="nHeight">Height to change.</param>
		/// <param name="bRepaint">true to redraw the window after you move it.</param>
		/// <returns>true if to successfully move the window.</returns>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

		/// <summary>Constructor.</summary>
		public RcColorDialog() : base() {
		}

		/// <summary>Hook procedures.</summary>
		/// <param name="hWnd">The window.</param>
		/// <param name="msg">Messages.</param>
		/// <param name="wparam">wparam.</param>
		/// <param name="lparam">lparam.</param>
		/// <returns>Result.</returns>
		protected override IntPtr HookProc(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam) {
			// Skipping the base hook for WM_INITDIALOG keeps the dialog out of the CommonDialog
			// default handling, which centers the dialog on the screen.
			if (msg == 0x110) {  // 0x110 = WM_INITDIALOG
				RECT rect = new RECT();
				GetWindowRect(hWnd, ref rect);
				// GetWindowRect gives screen coordinates, so a rectangle from 100 to 550 across
				// yields a width of 450.
				Size size = new Size(rect.right - rect.left, rect.bottom - rect.top);
				Point location = new Point(rect.left, rect.top);
				// Passes back the same position and size, so the window keeps where the system
				// placed it and is repainted.
				MoveWindow(hWnd, location.X, location.Y, size.Width, size.Height, true);
				return IntPtr.Zero;
			}
			// All other messages keep the default handling.
			return base.HookProc(hWnd, msg, wparam, lparam);
		}
	}
}
