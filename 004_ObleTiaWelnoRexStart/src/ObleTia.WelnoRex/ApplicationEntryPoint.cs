namespace ObleTia.WelnoRex
{
    /// <summary>The base of an add-in's entry point: the program creates it, hands it the application and calls it as it loads and unloads the add-in.</summary>
    public abstract class ApplicationEntryPoint : IEntryPoint
    {
        public Application RemoteObject { get; set; }

        public string AddInFullPath { get; set; }

        public virtual void Initialize(System.IServiceProvider hostContext)
        {
        }

        public virtual void InitializeDataBindings()
        {
        }

        public virtual void FinishInitialization()
        {
        }

        public virtual void OnShutdown()
        {
        }
    }
}
