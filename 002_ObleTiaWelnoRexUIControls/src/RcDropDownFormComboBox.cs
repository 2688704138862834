/*
 * Replaces a ComboBox's native drop-down list with a Form that a subclass supplies through
 * DropDownControl, and decides when that form opens and closes. The native list height is forced
 * to 1, and left-button presses and reflected CBN_DROPDOWN notifications go to AutoDropDown, which
 * toggles the form. Changes to the form's visibility drive the rest: showing it starts a 100 ms
 * watch timer and the mouse hook and raises DropDown; hiding it stops both, records the hide time,
 * raises DropDownClosed and starts a focus timer. A press outside the recorded form and sub-form
 * rectangles, or another process taking the foreground, hides the form.
 */
using ObleTia.WelnoRex.Library;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace ObleTia.WelnoRex.UI.Controls
{
    /// <summary>
    /// A subclass must hand a Form to DropDownControl or AssignControl before anything drops down,
    /// because ShowDropDown and HideDropDown do nothing while no form is set. The designer named
    /// here removes the base properties that are re-declared below as hidden.
    /// </summary>
    [Designer(typeof(RcDoropDownFormComboBoxDesigner))]
    public abstract class RcDoropDownFormComboBox : ComboBox
    {
       #region API用の静的関数

       /// <summary>
       /// フォアグウィンドウのハンドルを取得
       /// </summary>
       /// <returns></returns>
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// プロセスIDを取得
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="lpdwProcessId"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        private static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        #endregion

        #region メンバ変数

        /// <summary>
        /// 自身のプロセスID
        /// </summary>
        private int welnoRexProcessId;

        /// <summary>
        /// マウスフック
        /// </summary>
        private RcMouseHook mouseHook;

        /// <summary>
        /// コンボボックス表示用タイマ
        /// </summary>
        private System.Windows.Forms.Timer comboBoxDropDownTimer;

        /// <summary>
        /// 自動で閉じていた時のエラーレを防止
        /// </summary>
        private System.Windows.Forms.Timer closeDropDownTimer;

        /// <summary>
        /// フォームの矩形領域(スクリーン座標系)
        /// </summary>
        private Rectangle doropDownFormScreenRect; // フォームの矩形領域(スクリーン座標系)

        /// <summary>
        /// フォームのサブコントロールの矩形領域(スクリーン座標系)
        /// </summary>
        private Rectangle doropDownSubFormScreenRect; // フォームのサブコントロールの矩形領域(スクリーン座標系)
        
        /// <summary>
        /// Message and notification values compared in WndProc and PreProcessMessage. WM_REFLECT
        /// plus WM_COMMAND gives the 0x2111 value those methods test.
        /// </summary>
        public const uint WM_COMMAND = 0x0111;
        public const uint WM_USER = 0x400;
        public const uint WM_REFLECT = 0x2000;
        /// <summary>
        /// WndProc takes over left-button presses on the combo box, so they never reach the base
        /// class.
        /// </summary>
        public const uint WM_LBUTTONDOWN = 0x0201;

        // ComboBox は WM_REFLECT、WM_COMMANDの２重メッセージを受けるので
        // それを除去。
        public const uint CBN_DROPDOWN = 7;
        /// <summary>
        /// CBN_CLOSEUP arrives when the native list closes. WndProc hides the form on it only after
        /// the form has been shown for more than a second.
        /// </summary>
        public const uint CBN_CLOSEUP = 8;


        /// <summary>
        /// ドロップダウンフォーム
        /// </summary>
        private Form dropDownForm;

        /// <summary>
        /// Comboのサイズ
        /// </summary>
        private Size m_sizeCombo;

        /// <summary>
        /// 隠れていた時間
        /// </summary>
        private DateTime m_lastHideTime = DateTime.Now;

        /// <summary>
        /// オリジナルサイズ
        /// </summary>
        private Size m_sizeOriginal = new Size(1, 1);

        #endregion

        #region コンストラクタ

        public RcDoropDownFormComboBox()
           : base()
        {
            // Captures the drop-down size before the native height is reduced below.
            m_sizeCombo = new Size(DropDownWidth, DropDownHeight);

            // With a height of 1 the native list shows essentially nothing, and the form takes its
            // place. Subclasses change the height only through SetDropDownHeight, because the
            // DropDownHeight setter ignores values.
            base.DropDownHeight = 1;

            // The control's own process ID, compared in IsActiveWelnoRex with the process that
            // owns the foreground window.
            welnoRexProcessId = Process.GetCurrentProcess().Id;
            mouseHook = new RcMouseHook();
            // Subscribed once here; the hook itself is installed only while the form is visible.
            mouseHook.LButtonDownEvent += new RcMouseHook.MouseEventHandler(MouseHook_LButtonDownEvent);

            // Empty rectangles make the click handler ignore presses until ShowDropDown records
            // the form's bounds.
            doropDownFormScreenRect = Rectangle.Empty;
            doropDownSubFormScreenRect = Rectangle.Empty;

            comboBoxDropDownTimer = new System.Windows.Forms.Timer();
            // Polls every 100 ms while the form is visible.
            comboBoxDropDownTimer.Interval = 100;
            comboBoxDropDownTimer.Tick += new EventHandler(comboBoxDropDownTimer_Tick);

            closeDropDownTimer = new System.Windows.Forms.Timer();
            // After a hide, polls every 100 ms until more than 200 ms have passed.
            closeDropDownTimer.Interval = 100;
            closeDropDownTimer.Tick += new EventHandler(closeDropDownTimer_Tick);
        }

        /// <summary>
        /// Writes through base because this class's DropDownHeight setter discards values.
        /// </summary>
        protected void SetDropDownHeight(int heigth)
        {
            base.DropDownHeight = heigth;
        }

        /// <summary>
        /// Disposes both timers and sets their fields to null before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (comboBoxDropDownTimer != null)
                {
                    comboBoxDropDownTimer.Dispose();
                    comboBoxDropDownTimer = null;
                }

                if (closeDropDownTimer != null)
                {
                    closeDropDownTimer.Dispose();
                    closeDropDownTimer = null;
                }


            }
            base.Dispose(disposing);
        }        

        #endregion        

        #region タイマーイベント

        /// <summary>
        /// Runs only while the form is visible, so dropDownForm is set here. It keeps the native
        /// list closed and hides the form once a window of another process is in the foreground.
        /// </summary>
        private void comboBoxDropDownTimer_Tick(object sender, System.EventArgs e)
        {
            if (this.DroppedDown == true)
                this.DroppedDown = false;

            if (IsActiveWelnoRex() == false && dropDownForm.Visible == true)
            {
                HideDropDown();
            }
        }

        /// <summary>
        /// Gives focus back to the combo box while the form is hidden and this process is in front.
        /// It stops on the first tick more than 200 ms after the last hide: if the form is hidden
        /// at 0 ms, ticks at about 100 and 200 ms may refocus, and the tick near 300 ms stops the
        /// timer.
        /// </summary>
        private void closeDropDownTimer_Tick(object sender, System.EventArgs e)
        {
            if (dropDownForm != null)
            {
                if (dropDownForm.Visible == false && IsActiveWelnoRex() == true && this.Focused == false)
                    this.Focus();
            }
            if (System.DateTime.Now - m_lastHideTime > TimeSpan.FromMilliseconds(200))
            {
                closeDropDownTimer.Stop();
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// ドロップダウンイベントデリゲート
        /// </summary>
        public new event System.EventHandler DropDown;

        /// <summary>
        /// ドロップダウンクローズイベントデリゲート
        /// </summary>
        public new event System.EventHandler DropDownClosed;

        /// <summary>
        /// ドロップダウンイベントを生成
        /// </summary>
        public void RaiseDropDownEvent()
        {
            // Raised from dropDownForm_VisibleChanged when the form appears. These new events hide
            // the base ComboBox events, so handlers attached through a ComboBox-typed reference go
            // to the base events instead.
            if (this.DropDown != null)
                this.DropDown(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// ドロップダウンクローズイベントを生成
        /// </summary>
        public void RaiseDropDownClosedEvent()
        {
            // Raised whenever the form becomes hidden, whatever hid it.
            if (this.DropDownClosed != null)
                this.DropDownClosed(this, System.EventArgs.Empty);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Shows the form below or above the combo box when a form is set and not already visible.
        /// The combo box takes focus first, and the form's bounds are recorded before Show for the
        /// click handler. The sub-form rectangle is reset, so a subclass has to set it again after
        /// each show.
        /// </summary>
        public virtual void ShowDropDown()
        {
            if (this.dropDownForm != null)
            {
                if(this.IsDroppedDown == false)
                {
                    this.Focus();

                    this.dropDownForm.Location = GetFormLocation();
                    this.dropDownForm.StartPosition = FormStartPosition.Manual;
                    this.dropDownForm.ShowInTaskbar = false;

                    this.dropDownForm.MinimumSize = new Size(1, 1);

                    doropDownFormScreenRect = dropDownForm.RestoreBounds;
                    doropDownSubFormScreenRect = Rectangle.Empty;

                    this.dropDownForm.Show();
                }
            }
        }

        /// <summary>
        /// Hides only a visible form; the cleanup runs in dropDownForm_VisibleChanged.
        /// </summary>
        public virtual void HideDropDown()
        {
            if (this.dropDownForm != null)
            {
                if (this.dropDownForm.Visible == true)
                {
                    this.dropDownForm.Hide();
                }
            }
        }

        /// <summary>
        /// True when the foreground window belongs to this process, judged by comparing its owner
        /// process ID with the one stored at construction.
        /// </summary>
        private bool IsActiveWelnoRex()
        {
            int processId;
            GetWindowThreadProcessId(GetForegroundWindow(), out processId);

            if (this.welnoRexProcessId == processId)
                return true;

            return false;
        }

        /// <summary>
        /// サブフォームの矩形領域 (スクリーン座標系) を設定
        /// </summary>
        /// <param name="subFormRectangle"></param>
        public void SetDoropDownSubFormScreenRect(Rectangle subFormRectangle)
        {
            // Presses inside this rectangle do not close the form. ShowDropDown resets it to empty
            // on each show.
            doropDownSubFormScreenRect = subFormRectangle;
        }


        /// <summary>
        /// Places the form under the combo box's left edge. It moves the form above the box when it
        /// would pass the working area's bottom, and right-aligns it with the box when it would
        /// pass the right edge. Example: working area ends at y 1000 and x 1920, the box is at
        /// (1800, 900) and 150 by 24, and the form is 300 by 200. Then 924 + 200 &gt; 1000 gives y
        /// = 900 - 200 = 700, and 1800 + 300 &gt; 1920 gives x = 1950 - 300 = 1650.
        /// </summary>
        private Point GetFormLocation()
        {
            Point comboBoxClientLocaltionToScreen = PointToScreen(this.ClientRectangle.Location);            
            Rectangle comboBoxScreenRect = new Rectangle(comboBoxClientLocaltionToScreen, this.Size);

            Point returnLocation = new Point(comboBoxScreenRect.Left, (comboBoxScreenRect.Top + this.Size.Height));
            Size formSize = dropDownForm.Size;

            Rectangle workingArea = Screen.GetWorkingArea(this);

            int y = returnLocation.Y;
            if (comboBoxScreenRect.Bottom + formSize.Height > workingArea.Bottom)
                y = comboBoxScreenRect.Top - formSize.Height;

            int x = returnLocation.X;
            if (comboBoxScreenRect.Left + formSize.Width > workingArea.Right)
                x = comboBoxScreenRect.Right - formSize.Width;

            returnLocation = new Point(x,y);            

            return returnLocation;
        }

       
        /// <summary>
        /// Takes the form only when it differs from the current one, so the same form is not
        /// subscribed twice. control must not be null, because its Size is read; that size is kept
        /// in m_sizeOriginal.
        /// </summary>
        protected virtual void AssignControl(Form control)
        {
            if (control != this.DropDownControl)
            {
                m_sizeOriginal = control.Size;
                dropDownForm = control;
                
                dropDownForm.VisibleChanged += new EventHandler(dropDownForm_VisibleChanged);                
                dropDownForm.FormClosing += dropDownCtrl_FormClosing;

            }
        }

        /// <summary>
        /// Every close request is cancelled, so the form object stays alive for the next
        /// ShowDropDown.
        /// </summary>
        private void dropDownCtrl_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
        }
        /// <summary>
        /// Central switch for opening and closing. Whatever changes the form's visibility,
        /// including Show and Hide in this class, runs this bookkeeping.
        /// </summary>
        private void dropDownForm_VisibleChanged(object sender, EventArgs e)
        {
            if (((Form)sender).Visible == true)
            {
                if (this.comboBoxDropDownTimer.Enabled == false)
                    this.comboBoxDropDownTimer.Start();

                if (this.mouseHook != null)
                    this.mouseHook.Hook();

                // m_sShowTime feeds the one-second guard on CBN_CLOSEUP in WndProc.
                m_sShowTime = DateTime.Now;
                RaiseDropDownEvent();
            }
            else
            {
                this.comboBoxDropDownTimer.Stop();

                if (this.mouseHook != null)
                    this.mouseHook.UnHook();

                // The hide time drives the 250 ms reopen guard in AutoDropDown and the 200 ms
                // focus window of closeDropDownTimer.
                this.m_lastHideTime = System.DateTime.Now;
                this.RaiseDropDownClosedEvent();

                if (this.closeDropDownTimer.Enabled == false)
                    this.closeDropDownTimer.Start();
            }
        }

        #region マウスフックイベント

        /// <summary>
        /// Called by the mouse hook on a left-button press while the hook is installed. The press
        /// point is compared with the screen rectangles recorded for the form and sub-form. A press
        /// outside both hides the form and sets Capture on the combo box.
        /// </summary>
        private void MouseHook_LButtonDownEvent(object sender, MouseEventArg e)
        {
            if (this.doropDownFormScreenRect.IsEmpty == true)
                return;

            Point ptMouseScreen = e.Point;

            bool contains = doropDownFormScreenRect.Contains(ptMouseScreen);
            if (contains == false)
            {
                if (doropDownSubFormScreenRect.IsEmpty == false)
                    contains = doropDownSubFormScreenRect.Contains(ptMouseScreen);
            }

            if (contains == false)
            {
                HideDropDown();
                this.Capture = true;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Returns the upper 16 bits of n, where a WM_COMMAND wParam carries the notification code;
        /// for 0x00070000 it gives 7, which is CBN_DROPDOWN.
        /// </summary>
        public static uint HIWORD(int n)
        {
            return (uint)(n >> 16) & 0xffff;
        }

        public override bool PreProcessMessage(ref Message m)
        {
            // A reflected CBN_DROPDOWN returns false here without reaching the base method.
            if (m.Msg == 0x2111 && HIWORD((int)m.WParam) == CBN_DROPDOWN)
            {
                // CBN_DROPDOWN をここで隠蔽する
                return false;
            }

            return base.PreProcessMessage(ref m);
        }

        /// <summary>
        /// Toggles the form: a visible form is hidden, and a hidden one is shown only if more than
        /// 250 ms have passed since the last hide. If the form was hidden at 0 ms, a press at 100
        /// ms does nothing and one at 300 ms shows it. This way a press that the mouse hook has
        /// just used to hide the form does not reopen it at once.
        /// </summary>
        private void AutoDropDown()
        {
            if (dropDownForm != null)
            {
                if (dropDownForm.Visible == true)
                {
                    HideDropDown();
                    return;
                }

                if (dropDownForm == null || (dropDownForm != null &&
                   dropDownForm.Visible == false && System.DateTime.Now - m_lastHideTime > TimeSpan.FromMilliseconds(250)))
                {
                    ShowDropDown();
                }
            }
            else
            {
                // With no form set, ShowDropDown does nothing.
                ShowDropDown();
            }
        }
        protected override void WndProc(ref Message m)
        {
            const uint CBN_DROPDOWN = 7;
            const uint CBN_CLOSEUP = 8;

            // Left-button presses are consumed here, so the base class never opens the native list
            // from a click.
            if (m.Msg == WM_LBUTTONDOWN)
            {
                AutoDropDown();
                return;
            }

            // 0x2111 is WM_REFLECT plus WM_COMMAND, the reflected notification the combo box
            // receives. Both handled codes return without calling the base method.
            if (m.Msg == 0x2111)
            {
                switch (HIWORD((int)m.WParam))
                {
                    case CBN_DROPDOWN:
                        AutoDropDown();
                        return;
                    case CBN_CLOSEUP:
                        // The close-up is ignored within a second of the last show: if the form
                        // was shown at 0 ms, a close-up at 400 ms keeps it open and one at 1500 ms
                        // hides it.
                        if (System.DateTime.Now - m_sShowTime > TimeSpan.FromMilliseconds(1000))
                        {
                            HideDropDown();

                        }
                        return;
                }
            }

            // All other messages, including other reflected notifications, go to the base
            // ComboBox.
            base.WndProc(ref m);
        }

        /// <summary>
        /// The field is static, so every instance shares the show time, and the last form shown by
        /// any of these combo boxes sets it.
        /// </summary>
        private static DateTime m_sShowTime = DateTime.Now;

        #region プロパティ

        /// <summary>
        /// ドロップダウンフォームを取得(1番下の)
        /// </summary>
        [Browsable(false)]
        public Form DropDownControl
        {
            get { return dropDownForm; }
            // Assignment goes through AssignControl, which subclasses may override.
            set { AssignControl(value); }
        }

        /// <summary>
        /// ドロップダウンが押下ているかを取得
        /// </summary>
        [Browsable(false)]
        public bool IsDroppedDown
        {
            get {
                // No form counts as not dropped down. Otherwise the form's visibility gives the
                // answer, not the native DroppedDown.
                return (this.dropDownForm == null)? false : this.dropDownForm.Visible;
            }
        }

        /// <summary>
        /// コンボボックスのドロップダウンスタイルを(DropDownList/DropDown)を設定/取得する
        /// </summary>
        [Browsable(false)]
        public bool ComboBoxDropDownListStyle
        {
            get {
                return (this.DropDownStyle == ComboBoxStyle.DropDownList) ? true : false;
            }
            // Writes through base, because this class's DropDownStyle setter ignores values.
            set { base.DropDownStyle = (value == true) ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>
        /// コンボボックスのドロップダウンスタイルを取得する
        /// デザイン時に非表示
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ReadOnly(true)]
        public new ComboBoxStyle DropDownStyle
        {
            get { return base.DropDownStyle; }
            // The setter ignores every value; the style changes only through
            // ComboBoxDropDownListStyle.
            set {  }
        }

        /// <summary>
        /// Itemコレクションを取得する(※CAD図形タイプは非使用)
        /// デザイン時に非表示
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ReadOnly(true)]
        public new ObjectCollection Items
        {
            // Only the property is read-only; the returned collection can still be changed.
            get { return base.Items; }
        }

        /// <summary>
        /// アイテムの高さを取得する。
        /// デザイン時に非表示
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ReadOnly(true)]
        public new int ItemHeight
        {
            get { return base.ItemHeight; }
            // Here and in the properties below, assignments are discarded and the getter returns
            // the base value.
            set { }
        }


        /// <summary>
        /// ドロップダウン表示の最大アイテム数
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ReadOnly(true)]
        public new int MaxDropDownItems
        {
            get { return base.MaxDropDownItems; }
            set { }
        }

        /// <summary>
        /// 表示するメンバを取得する（CAD図形タイプは未使用）
        /// デザイン時に非表示
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ReadOnly(true)]
        public new string DisplayMember
        {
            get { return base.DisplayMember; }
            set { }
        }

        /// <summary>
        /// 参照するメンバを取得する(CAD図形タイプは未使用）
        /// デザイン時に非表示
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ReadOnly(true)]
        public new string ValueMember
        {
            get { return base.ValueMember; }
            set { }
        }

        /// <summary>
        /// ドロップダウンの幅を取得する。
        /// デザイン時に非表示
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ReadOnly(true)]
        public new int DropDownWidth
        {
            get { return base.DropDownWidth; }
            set { }
        }

        /// <summary>
        /// ドロップダウンの高さを取得する。
        /// デザイン時に非表示
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ReadOnly(true)]
        public new int DropDownHeight
        {
            // Returns the native height, which stays at 1 from the constructor unless
            // SetDropDownHeight changes it.
            get { return base.DropDownHeight; }
            set { }
        }

        /// <summary>
        /// ドロップダウンをコンボボックスにぴったりサイズ合わせる高さを取得する。
        /// デザイン時に非表示
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ReadOnly(true)]
        public new bool IntegralHeight
        {
            get { return base.IntegralHeight; }
            set { }
        }

        /// <summary>
        /// Itemをソートする
        /// デザイン時に非表示
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ReadOnly(true)]
        public new bool Sorted
        {
            get { return base.Sorted; }
            set { }
        }
        #endregion
    }
}
