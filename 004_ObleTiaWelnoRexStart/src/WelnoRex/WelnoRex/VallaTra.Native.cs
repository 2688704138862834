namespace VallaTra
{
    internal partial class AddInManagerClass
    {
        private unsafe SystemEnvironment* GetNativeSystemEnvironment()
        {
            return NativeMethods.GetSystemEnvironment();
        }
    }
}
