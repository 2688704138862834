namespace ObleTia.WelnoRex
{
    /// <summary>What the program calls on an add-in's entry point as it loads and unloads the add-in.</summary>
    public interface IEntryPoint
    {
        void Initialize(System.IServiceProvider hostContext);

        void InitializeDataBindings();

        void FinishInitialization();

        void OnShutdown();
    }
}
