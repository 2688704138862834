using ObleTia.WelnoRex.UI;

namespace ObleTia.WelnoRex
{
    /// <summary>The running CAD program: its documents and its events.</summary>
    public abstract class Application
    {
        public abstract Document ActiveDocument { get; }

        public abstract Window ActiveWindow { get; }

        public abstract JwLoadConverterSettings JwLoadConverterSettings { get; }

        public abstract JwSaveConverterSettings JwSaveConverterSettings { get; }

        public abstract NumericTextConverter NumericTextConverter { get; }

        public abstract event DocumentEventHandler NewDocument;
        public abstract event DocumentEventHandler DocumentOpened;
        public abstract event DocumentEventHandler DocumentActivated;
        public abstract event System.EventHandler ApplicationQuit;
        public abstract event TabViewEventHandler TabViewActivated;
        public abstract event LayerEventHandler LayerAdded;
        public abstract event LayerDeletingEventHandler LayerDeleting;
        public abstract event CurrentDrawingChangedEventHandler CurrentDrawingChanged;
        public abstract event LayoutEventHandler LayoutAdded;

        public abstract event ColorsChangedEventHandler ColorsChanged;
        public abstract event LinetypesChangedEventHandler LinetypesChanged;
        public abstract event LinewidthsChangedEventHandler LinewidthsChanged;
        public abstract event LayerChangedEventHandler LayerChanged;
        public abstract event LayerOrderChangedEventHandler LayerOrderChanged;
        public abstract event CurrentLayerChangedEventHandler CurrentLayerChanged;
        public abstract event DrawingChangedEventHandler DrawingChanged;
        public abstract event DrawingOrderChangedEventHandler DrawingOrderChanged;
        public abstract event DrawingDeletingEventHandler DrawingDeleting;
        public abstract event LayoutChangedEventHandler LayoutChanged;
        public abstract event LayoutOrderChangedEventHandler LayoutOrderChanged;
        public abstract event LayoutDeletingEventHandler LayoutDeleting;
    }
}
