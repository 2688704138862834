namespace VallaTra
{
    internal partial class JwLoadConverterSettingsClass
    {
        // The program's JW_CAD settings (one for reading and writing).
        private unsafe JWSetting* GetNativeJwSetting()
        {
            // Nothing is cached here. Each call fetches the pointer from NativeMethods.
            return NativeMethods.GetJwSetting();
        }
    }
}
