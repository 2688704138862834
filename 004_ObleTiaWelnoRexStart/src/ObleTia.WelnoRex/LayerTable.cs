namespace ObleTia.WelnoRex
{
    /// <summary>The layer tree of a document.</summary>
    public abstract class LayerTable
    {
        public abstract Layer RootLayer { get; }

        public abstract Layer CurrentLayer { get; set; }

        public abstract Layer GetLayerByID(int id);
    }
}
