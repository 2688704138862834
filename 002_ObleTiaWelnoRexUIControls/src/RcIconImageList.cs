/*
 * Supplies state icons for layers, papers and parts drawings, and draws them on request. Six
 * WinForms ImageLists, created by InitializeComponent and owned by the component's container, each
 * hold eleven images in the order of ShapeStateIconImageType, in a normal form and a wide form. A
 * caller first runs the Update...SizeScale method for a list. That method sizes the list from a
 * default size times a scale and fills it from the resources. The Draw methods then map a Layer,
 * Drawing or Layout to an enum value through GetIconImageType and pass that value as the image
 * index. Button images are drawn straight from the resources and do not go through any list.
 */
using ObleTia.WelnoRex.UI;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ObleTia.WelnoRex.UI.Controls
{
    /// <summary>
    /// Derives from Component so the toolbox can offer it and a form's container can dispose it; it
    /// has no visual of its own and only draws onto a Graphics it is given.
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ImageList))]
    [Description("ObleTia CAD Icon Image List")]
    public class RcIconImageList : Component
    {
        #region ### レイヤ状態アイコンデフォルトサイズ ###
        /// <summary>
        /// Base size of the normal layer list before scaling. UpdateLayerStateImageListSizeScale
        /// multiplies both sides by its scale, so scale 1.0 gives 22x22.
        /// </summary>
        public Size LayerStateImageListDefaultSize { get { return layerStateImageListDefaultSize; } }
        private Size layerStateImageListDefaultSize = new Size(22, 22);

        /// <summary>
        /// The wide form is twice as wide as it is high; scale 1.5 turns it into 66x33.
        /// </summary>
        public Size LayerStateImageWideListDefaultSize { get { return layerStateImageWideListDefaultSize; } }
        private Size layerStateImageWideListDefaultSize = new Size(44, 22);
        #endregion ### レイヤ状態アイコンデフォルトサイズ ###

        #region ### 用紙状態アイコンデフォルトサイズ ###
        /// <summary>
        /// Base size of the normal paper list, scaled by UpdatePaperStateImageListSizeScale in the
        /// same way as the layer list.
        /// </summary>
        public Size PaperStateImageListDefaultSize { get { return paperStateImageListDefaultSize; } }
        private Size paperStateImageListDefaultSize = new System.Drawing.Size(22, 22);

        /// <summary>
        /// Base size of the wide paper list, scaled by UpdatePaperStateImageWideListSizeScale.
        /// </summary>
        public Size PaperStateImageWideListDefaultSize { get { return paperStateImageWideListDefaultSize; } }
        private Size paperStateImageWideListDefaultSize = new Size(44, 22);
        #endregion ### 用紙状態アイコンデフォルトサイズ ###

        #region ### パーツ図面状態アイコンデフォルトサイズ ###
        /// <summary>
        /// Base size of the normal parts drawing list, scaled by
        /// UpdatePartsDrawingStateImageListSizeScale.
        /// </summary>
        public System.Drawing.Size PartsDrawingStateImageListDefaultSize { get { return partsDrawingStateImageListDefaultSize; } }
        private Size partsDrawingStateImageListDefaultSize = new Size(22, 22);

        /// <summary>
        /// Base size of the wide parts drawing list, scaled by
        /// UpdatePartsDrawingStateImageWideListSizeScale.
        /// </summary>
        public Size PartsDrawingStateImageWideListDefaultSize { get { return partsDrawingStateImageWideListDefaultSize; } }
        private Size partsDrawingStateImageWideListDefaultSize = new Size(44, 22);
        #endregion ### パーツ図面状態アイコンデフォルトサイズ ###

        /// <summary>
        /// 状態アイコンの数
        /// </summary>
        public const int stateIconImageCount = 11;

        #region ### imageListの定義 ###
        /// <summary>
        /// Each of the six lists is constructed with this container as its owner, so disposing the
        /// container in Dispose also disposes the lists.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// All six lists are empty after InitializeComponent. Each one holds images only after its
        /// Update...SizeScale method has run.
        /// </summary>
        private System.Windows.Forms.ImageList layerStateImageWideList;
        private System.Windows.Forms.ImageList paperStateImageList;
        private System.Windows.Forms.ImageList partsDrawingStateImageList;
        private System.Windows.Forms.ImageList paperStateImageWideList;
        private System.Windows.Forms.ImageList partsDrawingStateImageWideList;
        private System.Windows.Forms.ImageList layerStateImageList;
        #endregion ### imageListの定義 ###

        /// <summary>
        /// Backing arrays for the images put into each list. Each array is allocated with
        /// stateIconImageCount slots on the first Update call for its list, and its slots are
        /// refilled on every later call.
        /// </summary>
        private System.Drawing.Image[] layerStateIconImage;
        private System.Drawing.Image[] layerStateIconImageWide;
        private System.Drawing.Image[] paperStateIconImage;
        private System.Drawing.Image[] paperStateIconImageWide;
        private System.Drawing.Image[] partsDrawingStateIconImage;
        private System.Drawing.Image[] partsDrawingStateIconImageWide;

        /// <summary>
        /// The order of the members is the image index in every state list. A value cast to int
        /// goes straight to ImageList.Draw, and the Update methods add images in this same order,
        /// so inserting or moving a member shifts every icon.
        /// </summary>
        public enum ShapeStateIconImageType
        {
            /// <summary>
            /// Value 0. GetLayerStateImageType returns it for any group layer.
            /// </summary>
            GroupClose,
            /// <summary>
            /// Value 1. No method here returns it; it is drawn only when a caller passes it to a
            /// Draw method directly.
            /// </summary>
            GroupOpen,
            StateEdit,
            StateLock,
            StateUndisplay,
            /// <summary>
            /// Current variants take precedence over Hide variants in GetIconImageType.
            /// </summary>
            StateEdit_Current,
            StateLock_Current,
            StateUndisplay_Current,
            /// <summary>
            /// Hide variants are chosen only for layers, because the drawing methods always pass
            /// hideLayer as false.
            /// </summary>
            StateEdit_Hide,
            StateLock_Hide,
            /// <summary>
            /// The last member has value 10, one less than stateIconImageCount (11), so every
            /// member is a valid index into a filled list.
            /// </summary>
            StateUndisplay_Hide,
        };

        /// <summary>
        /// These values select a resource in DrawButtonImage; they are not image-list indexes.
        /// </summary>
        public enum ButtonIconImageType
        {
            UpOneLevel = 0,
            AutoExpandGroup = 1,
            /// <summary>
            /// This member shares the value 1 with AutoExpandGroup, so DrawButtonImage draws the
            /// AutoExpandGroup image for either one.
            /// </summary>
            ButtonIconImageType_LAST = 1,
        };

        /// <summary>
        /// Constructor
        /// </summary>
        public RcIconImageList()
        {
            // Builds the six lists at their designer sizes. The lists stay empty until the Update
            // methods are called.
            InitializeComponent();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public RcIconImageList(System.ComponentModel.IContainer container)
        {
            // Registering with the container makes the container dispose this component when it is
            // disposed, and through Dispose the six lists as well.
            container.Add(this);
            InitializeComponent();
        }
        #region ### レイヤ状態アイコン ###
        /// <summary>
        /// Resizes the normal layer list to the default size times scale, truncating each side to
        /// int, then loads the eleven layer icons. If scale is below 0.01 it returns false and
        /// leaves the list untouched. Example: scale 1.25 gives 22 * 1.25 = 27.5, truncated to 27,
        /// so the list becomes 27x27.
        /// </summary>
        public bool UpdateLayerStateImageListSizeScale(double scale)
        {
            if (scale < 0.01)
            {
                return false;
            }

            layerStateImageList.ImageSize = new System.Drawing.Size(
                (int)(layerStateImageListDefaultSize.Width * scale), 
                (int)(layerStateImageListDefaultSize.Height * scale));

            // Re-applies 32-bit depth, the same value InitializeComponent sets.
            layerStateImageList.ColorDepth = ColorDepth.Depth32Bit;

            // The array is created only once and then reused; later calls overwrite its slots.
            if (layerStateIconImage == null)
            {
                layerStateIconImage = new Image[stateIconImageCount];
            }
            // Slot i must hold the icon for ShapeStateIconImageType value i. For example, slot 3
            // is StateLock and slot 9 is StateLock_Hide.
            layerStateIconImage[0] = Properties.Resources.Rc60_LayerGroupClose;
            layerStateIconImage[1] = Properties.Resources.Rc61_LayerGroupOpen;
            layerStateIconImage[2] = Properties.Resources.Rc62_LayerStateEdit;
            layerStateIconImage[3] = Properties.Resources.Rc63_LayerStateLock;
            layerStateIconImage[4] = Properties.Resources.Rc64_LayerStateUndisplay;
            layerStateIconImage[5] = Properties.Resources.Rc65_LayerStateEditCurrent;
            layerStateIconImage[6] = Properties.Resources.Rc66_LayerStateLockCurrent;
            layerStateIconImage[7] = Properties.Resources.Rc67_LayerStateUndisplayCurrent;
            layerStateIconImage[8] = Properties.Resources.Rc68_LayerStateEdit_Hide;
            layerStateIconImage[9] = Properties.Resources.Rc69_LayerStateLock_Hide;
            layerStateIconImage[10] = Properties.Resources.Rc70_LayerStateUndisplay_Hide;
            // Each image gets its own index as a string key, "0" to "10", so the key and the index
            // refer to the same icon.
            for (int i = 0; i < stateIconImageCount; ++i)
            {
                layerStateImageList.Images.Add(i.ToString(), layerStateIconImage[i]);
            }
            // true means the list was resized and filled.
            return true;
        }
        /// <summary>
        /// Returns the list object this component owns. Callers share that object, and it is
        /// disposed together with this component.
        /// </summary>
        public System.Windows.Forms.ImageList LayerStateImageList { get { return layerStateImageList; } }

        //-----------------------------

        public bool UpdateLayerStateImageWideListSizeScale(double scale)
        {
            // Same rule as the normal list: below 0.01 nothing changes. With scale 1.25 the wide
            // size is 55x27, since 44 * 1.25 = 55 and 22 * 1.25 = 27.5 truncates to 27.
            if (scale < 0.01)
            {
                return false;
            }

            layerStateImageWideList.ImageSize = new System.Drawing.Size(
                (int)(layerStateImageWideListDefaultSize.Width * scale), 
                (int)(layerStateImageWideListDefaultSize.Height * scale));

            layerStateImageWideList.ColorDepth = ColorDepth.Depth32Bit;

            if (layerStateIconImageWide == null)
            {
                layerStateIconImageWide = new Image[stateIconImageCount];
            }
            // The wide icons follow the same slot order as the normal layer icons, so one enum
            // value indexes both lists.
            layerStateIconImageWide[0] = Properties.Resources.Rc00_LayerGroupClose_Wide;
            layerStateIconImageWide[1] = Properties.Resources.Rc01_LayerGroupOpen_Wide;
            layerStateIconImageWide[2] = Properties.Resources.Rc02_LayerStateEdit_Wide;
            layerStateIconImageWide[3] = Properties.Resources.Rc03_LayerStateLock_Wide;
            layerStateIconImageWide[4] = Properties.Resources.Rc04_LayerStateUndisplay_Wide;
            layerStateIconImageWide[5] = Properties.Resources.Rc05_LayerStateEditCurrent_Wide;
            layerStateIconImageWide[6] = Properties.Resources.Rc06_LayerStateLockCurrent_Wide;
            layerStateIconImageWide[7] = Properties.Resources.Rc07_LayerStateUndisplayCurrent_Wide;
            layerStateIconImageWide[8] = Properties.Resources.Rc08_LayerStateEdit_Hide_Wide;
            layerStateIconImageWide[9] = Properties.Resources.Rc09_LayerStateLock_Hide_Wide;
            layerStateIconImageWide[10] = Properties.Resources.Rc10_LayerStateUndisplay_Hide_Wide;
            for (int i = 0; i < stateIconImageCount; ++i)
            {
                layerStateImageWideList.Images.Add(i.ToString(), layerStateIconImageWide[i]);
            }
            return true;
        }
        /// <summary>
        /// Returns the wide layer list, which DrawLayerStateImage uses when wideImage is true.
        /// </summary>
        public System.Windows.Forms.ImageList LayerStateImageWideList { get { return layerStateImageWideList; } }
        #endregion ### レイヤ状態アイコン ###

        #region ### 用紙状態アイコン ###
        /// <summary>
        /// Same steps as the layer list. Only indexes 2 to 7 (Edit, Lock and Undisplay, plain and
        /// Current) get paper icons; the other slots are filled with Dummy resources so the list
        /// still has eleven entries.
        /// </summary>
        public bool UpdatePaperStateImageListSizeScale(double scale)
        {
            if (scale < 0.01)
            {
                return false;
            }

            paperStateImageList.ImageSize = new System.Drawing.Size(
                (int)(paperStateImageListDefaultSize.Width * scale), 
                (int)(paperStateImageListDefaultSize.Height * scale));

            paperStateImageList.ColorDepth = ColorDepth.Depth32Bit;

            if (paperStateIconImage == null)
            {
                paperStateIconImage = new Image[stateIconImageCount];
            }
            // Slots 0, 1 and 8 to 10 take PaperState_Dummy. This keeps the count at
            // stateIconImageCount so that slot 2 onward lines up with the enum.
            paperStateIconImage[0] = Properties.Resources.PaperState_Dummy;
            paperStateIconImage[1] = Properties.Resources.PaperState_Dummy;
            paperStateIconImage[2] = Properties.Resources.Rc20_PaperStateEdit;
            paperStateIconImage[3] = Properties.Resources.Rc21_PaperStateLock;
            paperStateIconImage[4] = Properties.Resources.Rc22_PaperStateUndisplay;
            paperStateIconImage[5] = Properties.Resources.Rc23_PaperStateEditCurrent;
            paperStateIconImage[6] = Properties.Resources.Rc24_PaperStateLockCurrent;
            paperStateIconImage[7] = Properties.Resources.Rc25_PaperStateUndisplayCurrent;
            paperStateIconImage[8] = Properties.Resources.PaperState_Dummy;
            paperStateIconImage[9] = Properties.Resources.PaperState_Dummy;
            paperStateIconImage[10] = Properties.Resources.PaperState_Dummy;
            for (int i = 0; i < stateIconImageCount; ++i)
            {
                paperStateImageList.Images.Add(i.ToString(), paperStateIconImage[i]);
            }
            return true;
        }
        /// <summary>
        /// Returns the normal paper list, which DrawDrawingStateImage uses for a Paper when
        /// wideImage is false.
        /// </summary>
        public System.Windows.Forms.ImageList PaperStateImageList { get { return paperStateImageList; } }

        //-----------------------------

        public bool UpdatePaperStateImageWideListSizeScale(double scale)
        {
            // A scale below 0.01 returns false before anything is changed; otherwise 44x22 is
            // scaled and truncated as in the other wide lists.
            if (scale < 0.01)
            {
                return false;
            }

            paperStateImageWideList.ImageSize = new System.Drawing.Size(
                (int)(paperStateImageWideListDefaultSize.Width * scale), 
                (int)(paperStateImageWideListDefaultSize.Height * scale));

            paperStateImageWideList.ColorDepth = ColorDepth.Depth32Bit;

            if (paperStateIconImageWide == null)
            {
                paperStateIconImageWide = new Image[stateIconImageCount];
            }
            // Slots 0, 1 and 8 to 10 hold Dummy resources; indexes 2 to 7 carry the wide paper
            // icons.
            paperStateIconImageWide[0] = Properties.Resources.PaperState_Dummy_Wide;
            paperStateIconImageWide[1] = Properties.Resources.PaperState_Dummy_Wide;
            paperStateIconImageWide[2] = Properties.Resources.Rc40_PaperStateEdit_Wide;
            paperStateIconImageWide[3] = Properties.Resources.Rc41_PaperStateLock_Wide;
            paperStateIconImageWide[4] = Properties.Resources.Rc42_PaperStateUndisplay_Wide;
            paperStateIconImageWide[5] = Properties.Resources.Rc43_PaperStateEditCurrent_Wide;
            paperStateIconImageWide[6] = Properties.Resources.Rc44_PaperStateLockCurrent_Wide;
            paperStateIconImageWide[7] = Properties.Resources.Rc45_PaperStateUndisplayCurrent_Wide;
            paperStateIconImageWide[8] = Properties.Resources.PaperState_Dummy;
            paperStateIconImageWide[9] = Properties.Resources.PaperState_Dummy;
            paperStateIconImageWide[10] = Properties.Resources.PaperState_Dummy;
            for (int i = 0; i < stateIconImageCount; ++i)
            {
                paperStateImageWideList.Images.Add(i.ToString(), paperStateIconImageWide[i]);
            }
            return true;
        }
        /// <summary>
        /// Returns the wide paper list, which DrawDrawingStateImage uses for a Paper when wideImage
        /// is true.
        /// </summary>
        public System.Windows.Forms.ImageList PaperStateImageWideList { get { return paperStateImageWideList; } }
        #endregion ### 用紙状態アイコン ###

        #region ### パーツ図面状態アイコン ###
        /// <summary>
        /// Same sizing and threshold as the other normal lists; it fills the list that
        /// DrawDrawingStateImage uses for drawings that are not Paper.
        /// </summary>
        public bool UpdatePartsDrawingStateImageListSizeScale(double scale)
        {
            if (scale < 0.01)
            {
                return false;
            }

            partsDrawingStateImageList.ImageSize = new System.Drawing.Size(
                (int)(partsDrawingStateImageListDefaultSize.Width * scale), 
                (int)(partsDrawingStateImageListDefaultSize.Height * scale));

            partsDrawingStateImageList.ColorDepth = ColorDepth.Depth32Bit;

            if (partsDrawingStateIconImage == null)
            {
                partsDrawingStateIconImage = new Image[stateIconImageCount];
            }
            // As with paper, only indexes 2 to 7 carry real icons; the group slots and Hide slots
            // get PartsDrawingState_Dummy to keep eleven entries.
            partsDrawingStateIconImage[0] = Properties.Resources.PartsDrawingState_Dummy;
            partsDrawingStateIconImage[1] = Properties.Resources.PartsDrawingState_Dummy;
            partsDrawingStateIconImage[2] = Properties.Resources.Rc30_PartsDrawingStateEdit;
            partsDrawingStateIconImage[3] = Properties.Resources.Rc31_PartsDrawingStateLock;
            partsDrawingStateIconImage[4] = Properties.Resources.Rc32_PartsDrawingStateUndisplay;
            partsDrawingStateIconImage[5] = Properties.Resources.Rc33_PartsDrawingStateEditCurrent;
            partsDrawingStateIconImage[6] = Properties.Resources.Rc34_PartsDrawingStateLockCurrent;
            partsDrawingStateIconImage[7] = Properties.Resources.Rc35_PartsDrawingStateUndisplayCurrent;
            partsDrawingStateIconImage[8] = Properties.Resources.PartsDrawingState_Dummy;
            partsDrawingStateIconImage[9] = Properties.Resources.PartsDrawingState_Dummy;
            partsDrawingStateIconImage[10] = Properties.Resources.PartsDrawingState_Dummy;
            for (int i = 0; i < stateIconImageCount; ++i)
            {
                partsDrawingStateImageList.Images.Add(i.ToString(), partsDrawingStateIconImage[i]);
            }
            return true;
        }
        /// <summary>
        /// Returns the normal parts drawing list.
        /// </summary>
        public System.Windows.Forms.ImageList PartsDrawingStateImageList { get { return partsDrawingStateImageList; } }

        //-----------------------------

        public bool UpdatePartsDrawingStateImageWideListSizeScale(double scale)
        {
            // A scale below 0.01 leaves the wide parts drawing list unchanged and reports false.
            if (scale < 0.01)
            {
                return false;
            }

            partsDrawingStateImageWideList.ImageSize = new System.Drawing.Size(
                (int)(partsDrawingStateImageWideListDefaultSize.Width * scale), 
                (int)(partsDrawingStateImageWideListDefaultSize.Height * scale));

            partsDrawingStateImageWideList.ColorDepth = ColorDepth.Depth32Bit;

            if (partsDrawingStateIconImageWide == null)
            {
                partsDrawingStateIconImageWide = new Image[stateIconImageCount];
            }
            // Slots 0, 1 and 8 to 10 use PartsDrawingState_Dummy_Wide; indexes 2 to 7 carry the
            // wide parts drawing icons.
            partsDrawingStateIconImageWide[0] = Properties.Resources.PartsDrawingState_Dummy_Wide;
            partsDrawingStateIconImageWide[1] = Properties.Resources.PartsDrawingState_Dummy_Wide;
            partsDrawingStateIconImageWide[2] = Properties.Resources.Rc50_PartsDrawingStateEdit_Wide;
            partsDrawingStateIconImageWide[3] = Properties.Resources.Rc51_PartsDrawingStateLock_Wide;
            partsDrawingStateIconImageWide[4] = Properties.Resources.Rc52_PartsDrawingStateUndisplay_Wide;
            partsDrawingStateIconImageWide[5] = Properties.Resources.Rc53_PartsDrawingStateEditCurrent_Wide;
            partsDrawingStateIconImageWide[6] = Properties.Resources.Rc54_PartsDrawingStateLockCurrent_Wide;
            partsDrawingStateIconImageWide[7] = Properties.Resources.Rc55_PartsDrawingStateUndisplayCurrent_Wide;
            partsDrawingStateIconImageWide[8] = Properties.Resources.PartsDrawingState_Dummy_Wide;
            partsDrawingStateIconImageWide[9] = Properties.Resources.PartsDrawingState_Dummy_Wide;
            partsDrawingStateIconImageWide[10] = Properties.Resources.PartsDrawingState_Dummy_Wide;
            for (int i = 0; i < stateIconImageCount; ++i)
            {
                partsDrawingStateImageWideList.Images.Add(i.ToString(), partsDrawingStateIconImageWide[i]);
            }
            return true;
        }
        /// <summary>
        /// Returns the wide parts drawing list.
        /// </summary>
        public System.Windows.Forms.ImageList PartsDrawingStateImageWideList { get { return partsDrawingStateImageWideList; } }
        #endregion ### パーツ図面状態アイコン ###

        /// <summary>
        /// レイヤ状態ImageListのサイズを返す。
        /// </summary>
        public System.Drawing.Size LayerStateImageSize()
        {
            // Returns the list's current size. This is the designer size of 24x24 until
            // UpdateLayerStateImageListSizeScale changes it to 22x22 times the scale.
            return layerStateImageList.ImageSize;
        }
        /// <summary>
        /// レイヤ状態ImageListのワイドサイズを返す。
        /// </summary>
        public System.Drawing.Size LayerStateImageWideSize()
        {
            // Returns 48x24 before the wide update runs, and 44x22 times the scale afterwards.
            return layerStateImageWideList.ImageSize;
        }
        /// <summary>
        /// 用紙状態ImageListのサイズを返す。
        /// </summary>
        public System.Drawing.Size PaperStateImageSize()
        {
            // Returns the designer size of 24x24 until the paper update rescales the list.
            return paperStateImageList.ImageSize;
        }
        /// <summary>
        /// 用紙状態ImageListのワイドサイズを返す。
        /// </summary>
        public System.Drawing.Size PaperStateImageWideSize()
        {
            // Returns 48x24 until the wide paper update rescales the list.
            return paperStateImageWideList.ImageSize;
        }
        /// <summary>
        /// パーツ図面状態ImageListのサイズを返す。
        /// </summary>
        public System.Drawing.Size PartsDrawingStateImageSize()
        {
            // Returns 24x24 until the parts drawing update rescales the list.
            return partsDrawingStateImageList.ImageSize;
        }
        /// <summary>
        /// パーツ図面状態ImageListのワイドサイズを返す。
        /// </summary>
        public System.Drawing.Size PartsDrawingStateImageWideSize()
        {
            // Returns 48x24 until the wide parts drawing update rescales the list.
            return partsDrawingStateImageWideList.ImageSize;
        }

        /// <summary>
        /// Maps a shape state and two flags to an enum value. isCurrent is tested before hideLayer,
        /// so a current item never gets a Hide icon. Example: Lock, not current, hidden gives
        /// StateLock_Hide, which is index 9; the same state with isCurrent true gives
        /// StateLock_Current, index 6.
        /// </summary>
        private Controls.RcIconImageList.ShapeStateIconImageType GetIconImageType(
            ObleTia.WelnoRex.ShapeState shapeState, bool isCurrent, bool hideLayer = false)
        {
            // Fallback returned when shapeState matches none of Edit, Lock or Undisplay.
            Controls.RcIconImageList.ShapeStateIconImageType iconImageType =
                Controls.RcIconImageList.ShapeStateIconImageType.StateEdit_Hide;
            if (shapeState == ShapeState.Edit)
            {
                if (isCurrent)
                {
                    iconImageType = Controls.RcIconImageList.ShapeStateIconImageType.StateEdit_Current;
                }
                else if (hideLayer)
                {
                    iconImageType = Controls.RcIconImageList.ShapeStateIconImageType.StateEdit_Hide;
                }
                else
                {
                    iconImageType = Controls.RcIconImageList.ShapeStateIconImageType.StateEdit;
                }
            }
            else if (shapeState == ShapeState.Lock)
            {
                if (isCurrent)
                {
                    iconImageType = Controls.RcIconImageList.ShapeStateIconImageType.StateLock_Current;
                }
                else if (hideLayer)
                {
                    iconImageType = Controls.RcIconImageList.ShapeStateIconImageType.StateLock_Hide;
                }
                else
                {
                    iconImageType = Controls.RcIconImageList.ShapeStateIconImageType.StateLock;
                }
            }
            else if (shapeState == ShapeState.Undisplay)
            {
                if (isCurrent)
                {
                    iconImageType = Controls.RcIconImageList.ShapeStateIconImageType.StateUndisplay_Current;
                }
                else if (hideLayer)
                {
                    iconImageType = Controls.RcIconImageList.ShapeStateIconImageType.StateUndisplay_Hide;
                }
                else
                {
                    iconImageType = Controls.RcIconImageList.ShapeStateIconImageType.StateUndisplay;
                }
            }
            return iconImageType;
        }

        /// <summary>
        /// レイヤのImageIndexを返す
        /// </summary>
        /// <param name="layer">対象レイヤ</param>
        /// <param name="considerCurrent">カレント図面も考慮する場合はtrue</param>
        public int GetLayerStateImageIndex(ObleTia.WelnoRex.Layer layer, bool considerCurrent = true)
        {
            // The enum value doubles as the image index. For example, a current layer in Edit
            // state gives 5.
            return (int)GetLayerStateImageType(layer, considerCurrent);
        }
        /// <summary>
        /// レイヤのImageTypeを返す
        /// </summary>
        /// <param name="layer">対象レイヤ</param>
        /// <param name="considerCurrent">カレント図面も考慮する場合はtrue</param>
        public Controls.RcIconImageList.ShapeStateIconImageType GetLayerStateImageType(ObleTia.WelnoRex.Layer layer, bool considerCurrent = true)
        {
            // A group layer always maps to GroupClose, whatever its state, current flag or Hide
            // flag.
            if (layer.IsGroup)
            {
                return Controls.RcIconImageList.ShapeStateIconImageType.GroupClose;
            }
            else
            {
                // The current flag counts only when considerCurrent is true. Passing false gives a
                // current layer its plain or Hide icon instead of its Current icon.
                return GetIconImageType(layer.State, considerCurrent && layer.IsCurrent, layer.Hide);
            }
        }
        /// <summary>
        /// 図面の状態 ImageIndexを返す
        /// </summary>
        /// <param name="drawing">対象図面</param>
        /// <param name="considerCurrent">カレント図面も考慮する場合はtrue</param>
        public int GetDrawingStateImageIndex(ObleTia.WelnoRex.Drawing drawing, bool considerCurrent = true)
        {
            // Uses the same index rule as GetLayerStateImageIndex.
            return (int)GetDrawingStateImageType(drawing, considerCurrent);
        }
        /// <summary>
        /// 図面のImageTypeを返す
        /// </summary>
        /// <param name="drawing">対象図面</param>
        /// <param name="considerCurrent">カレント図面も考慮する場合はtrue</param>
        public Controls.RcIconImageList.ShapeStateIconImageType GetDrawingStateImageType(ObleTia.WelnoRex.Drawing drawing, bool considerCurrent = true)
        {
            // Drawings pass hideLayer as false, so they get a plain or Current icon (indexes 2 to
            // 7), or the StateEdit_Hide fallback for any other state.
            return GetIconImageType(drawing.State, considerCurrent && drawing.IsCurrent, false);
        }
        /// <summary>
        /// レイヤ状態アイコンの描画
        /// </summary>
        /// <param name="g">描画先Graphics</param>
        /// <param name="x">描画先矩形X左座標</param>
        /// <param name="y">描画先矩形Y左座標</param>
        /// <param name="width">描画先矩形幅</param>
        /// <param name="height">描画先矩形高さ</param>
        /// <param name="shapeStateIconImageType">ShapeStateアイコン種別</param>
        /// <param name="wideImage">タイプ名の入ったワイドタイプを描画する場合はtrue</param>
        public void DrawLayerStateImage(System.Drawing.Graphics g, int x, int y, int width, int height,
            Controls.RcIconImageList.ShapeStateIconImageType shapeStateIconImageType, bool wideImage = false)
        {
            // The enum cast to int picks the image. The list must already have been filled by its
            // Update method so that the index exists.
            int imageIndex = (int)(shapeStateIconImageType);
            if (wideImage)
            {
                // ImageList.Draw scales the image into width by height, so the rectangle does not
                // need to match the list's ImageSize.
                layerStateImageWideList.Draw(g, x, y, width, height, imageIndex);
            }
            else
            {
                layerStateImageList.Draw(g, x, y, width, height, imageIndex);
            }
        }
        /// <summary>
        /// レイヤ状態アイコンの描画
        /// </summary>
        /// <param name="g">描画先Graphics</param>
        /// <param name="x">描画先矩形X左座標</param>
        /// <param name="y">描画先矩形Y左座標</param>
        /// <param name="width">描画先矩形幅</param>
        /// <param name="height">描画先矩形高さ</param>
        /// <param name="layer">レイヤ</param>
        /// <param name="considerCurrent">カレント図面も考慮する場合はtrue</param>
        /// <param name="wideImage">タイプ名の入ったワイドタイプを描画する場合はtrue</param>
        public void DrawLayerStateImage(System.Drawing.Graphics g, int x, int y, int width, int height,
            ObleTia.WelnoRex.Layer layer, bool considerCurrent = true, bool wideImage = false)
        {
            // Resolves the layer to an enum value first, then reuses the overload above, so list
            // selection stays in one place.
            Controls.RcIconImageList.ShapeStateIconImageType iconImageType = GetLayerStateImageType(layer, considerCurrent);
            DrawLayerStateImage(g, x, y, width, height, iconImageType, wideImage);
        }
        /// <summary>
        /// 図面状態アイコンの描画
        /// </summary>
        /// <param name="g">描画先Graphics</param>
        /// <param name="x">描画先矩形X左座標</param>
        /// <param name="y">描画先矩形Y左座標</param>
        /// <param name="width">描画先矩形幅</param>
        /// <param name="height">描画先矩形高さ</param>
        /// <param name="isPaper">用紙の場合はtrue、パーツ図面の場合はfalse</param>
        /// <param name="shapeStateIconImageType">ShapeStateアイコン種別</param>
        /// <param name="wideImage">タイプ名の入ったワイドタイプを描画する場合はtrue</param>
        public void DrawDrawingStateImage(System.Drawing.Graphics g, int x, int y, int width, int height,
            bool isPaper, Controls.RcIconImageList.ShapeStateIconImageType shapeStateIconImageType, bool wideImage = false)
        {
            // The enum value picks the image, just as for layers.
            int imageIndex = (int)(shapeStateIconImageType);
            // isPaper selects the paper lists, otherwise the parts drawing lists; wideImage then
            // selects the normal or wide form.
            if (isPaper)
            {
                // 用紙
                if (wideImage)
                {
                    paperStateImageWideList.Draw(g, x, y, width, height, imageIndex);
                }
                else
                {
                    paperStateImageList.Draw(g, x, y, width, height, imageIndex);
                }
            }
            else
            {
                // パーツ図面
                if (wideImage)
                {
                    partsDrawingStateImageWideList.Draw(g, x, y, width, height, imageIndex);
                }
                else
                {
                    partsDrawingStateImageList.Draw(g, x, y, width, height, imageIndex);
                }
            }
        }
        /// <summary>
        /// 図面状態アイコンの描画
        /// </summary>
        /// <param name="g">描画先Graphics</param>
        /// <param name="x">描画先矩形X左座標</param>
        /// <param name="y">描画先矩形Y左座標</param>
        /// <param name="width">描画先矩形幅</param>
        /// <param name="height">描画先矩形高さ</param>
        /// <param name="drawing">図面</param>
        /// <param name="considerCurrent">カレント図面も考慮する場合はtrue</param>
        /// <param name="wideImage">タイプ名の入ったワイドタイプを描画する場合はtrue</param>
        public void DrawDrawingStateImage(System.Drawing.Graphics g, int x, int y, int width, int height,
            ObleTia.WelnoRex.Drawing drawing, bool considerCurrent = true, bool wideImage = false)
        {
            // Works out the icon type before choosing which list to use, since the type does not
            // depend on whether the drawing is a Paper.
            Controls.RcIconImageList.ShapeStateIconImageType iconImageType = GetDrawingStateImageType(drawing, considerCurrent);
            bool isPaper = false;
            // Any Drawing that is a Paper, including a subtype of Paper, uses the paper lists;
            // every other Drawing uses the parts drawing lists.
            if (drawing is ObleTia.WelnoRex.Paper)
            {
                isPaper = true;
            }
            DrawDrawingStateImage(g, x, y, width, height, isPaper, iconImageType, wideImage);
        }

        //-----------------------------

        /// <summary>
        /// 図面レイアウト状態アイコンの描画
        /// </summary>
        /// <param name="g">描画先Graphics</param>
        /// <param name="x">描画先矩形X左座標</param>
        /// <param name="y">描画先矩形Y左座標</param>
        /// <param name="width">描画先矩形幅</param>
        /// <param name="height">描画先矩形高さ</param>
        /// <param name="isPaper">用紙の場合はtrue、パーツ図面の場合はfalse</param>
        /// <param name="shapeStateIconImageType">ShapeStateアイコン種別</param>
        /// <param name="wideImage">タイプ名の入ったワイドタイプを描画する場合はtrue</param>
        public void DrawDrawingLayoutStateImage(System.Drawing.Graphics g, int x, int y, int width, int height,
            bool isPaper, Controls.RcIconImageList.ShapeStateIconImageType shapeStateIconImageType, bool wideImage = false)
        {
            // Layout icons share the drawing lists, so this overload only forwards its arguments.
            DrawDrawingStateImage(g, x, y, width, height, isPaper, shapeStateIconImageType, wideImage);
        }
        /// <summary>
        /// 図面レイアウト状態アイコンの描画
        /// </summary>
        /// <param name="g">描画先Graphics</param>
        /// <param name="x">描画先矩形X左座標</param>
        /// <param name="y">描画先矩形Y左座標</param>
        /// <param name="width">描画先矩形幅</param>
        /// <param name="height">描画先矩形高さ</param>
        /// <param name="layout">図面レイアウト型</param>
        /// <param name="considerCurrent">カレント図面も考慮する場合はtrue</param>
        /// <param name="wideImage">タイプ名の入ったワイドタイプを描画する場合はtrue</param>
        public void DrawDrawingLayoutStateImage(System.Drawing.Graphics g, int x, int y, int width, int height,
            ObleTia.WelnoRex.Layout layout, bool considerCurrent = true, bool wideImage = false)
        {
            // Uses the drawing attached to the layout, so the icon shows that drawing's state and
            // its Paper or parts type.
            ObleTia.WelnoRex.Drawing drawing = layout.Drawing;
            DrawDrawingStateImage(g, x, y, width, height, drawing, considerCurrent, wideImage);
        }

        /// <summary>
        /// ボタンイメージの描画
        /// </summary>
        /// <param name="g">描画先Graphics</param>
        /// <param name="drawRect">描画先矩形</param>
        /// <param name="iconImageType">ボタンイメージ種別</param>
        public void DrawButtonImage(System.Drawing.Graphics g, System.Drawing.Rectangle drawRect, ButtonIconImageType iconImageType)
        {
            // Images come straight from the resources and Graphics.DrawImage scales them to
            // drawRect. No ImageList is involved, so no Update call is needed first.
            System.Drawing.Image image = null;
            switch (iconImageType)
            {
                case ButtonIconImageType.UpOneLevel:
                    image = Properties.Resources.Btn000_UpOneLevel;
                    break;
                case ButtonIconImageType.AutoExpandGroup:
                    image = Properties.Resources.Btn001_AutoexpandLayerGroup;
                    break;
            }
            // A value outside the switch leaves image null, and nothing is drawn.
            if (image != null)
            {
                g.DrawImage(image, drawRect);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposing the container releases the six lists created in InitializeComponent;
        /// base.Dispose runs in either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates each list on the components container with 32-bit depth, a transparent
        /// TransparentColor and a designer size: 24x24 for normal lists and 48x24 for wide lists.
        /// The Update methods later replace these sizes with 22x22 and 44x22 times their scale.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layerStateImageWideList = new System.Windows.Forms.ImageList(this.components);
            this.paperStateImageList = new System.Windows.Forms.ImageList(this.components);
            this.partsDrawingStateImageList = new System.Windows.Forms.ImageList(this.components);
            this.paperStateImageWideList = new System.Windows.Forms.ImageList(this.components);
            this.partsDrawingStateImageWideList = new System.Windows.Forms.ImageList(this.components);
            this.layerStateImageList = new System.Windows.Forms.ImageList(this.components);

            // 
            // layerStateImageWideList
            // 
            this.layerStateImageWideList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.layerStateImageWideList.ImageSize = new System.Drawing.Size(48, 24);
            this.layerStateImageWideList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // paperStateImageList
            // 
            this.paperStateImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.paperStateImageList.ImageSize = new System.Drawing.Size(24, 24);
            this.paperStateImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // partsDrawingStateImageList
            // 
            this.partsDrawingStateImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.partsDrawingStateImageList.ImageSize = new System.Drawing.Size(24, 24);
            this.partsDrawingStateImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // paperStateImageWideList
            // 
            this.paperStateImageWideList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.paperStateImageWideList.ImageSize = new System.Drawing.Size(48, 24);
            this.paperStateImageWideList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // partsDrawingStateImageWideList
            // 
            this.partsDrawingStateImageWideList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.partsDrawingStateImageWideList.ImageSize = new System.Drawing.Size(48, 24);
            this.partsDrawingStateImageWideList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // layerStateImageList
            // 
            this.layerStateImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.layerStateImageList.ImageSize = new System.Drawing.Size(24, 24);
            this.layerStateImageList.TransparentColor = System.Drawing.Color.Transparent;

        }
        #endregion
    }
}
