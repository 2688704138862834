using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading.Tasks;

namespace ObleTia.WelnoRex.Active
{
    [ServiceContract(Namespace = "http://ObleTia.WelnoRex13.LicenseClientManager", ConfigurationName = "ILicenseClientSettings")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface ILicenseClientSettings
    {
        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClientSettings/GetSettings", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClientSettings/GetSettingsResponse")]
        obletia.welnorex13.licenseclientmanager.LicenseServerInfo GetSettings();

        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClientSettings/GetSettings", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClientSettings/GetSettingsResponse")]
        Task<obletia.welnorex13.licenseclientmanager.LicenseServerInfo> GetSettingsAsync();

        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClientSettings/SetSettings", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClientSettings/SetSettingsResponse")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetSettings(obletia.welnorex13.licenseclientmanager.LicenseServerInfo serverInfo);

        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClientSettings/SetSettings", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClientSettings/SetSettingsResponse")]
        Task<bool> SetSettingsAsync(obletia.welnorex13.licenseclientmanager.LicenseServerInfo serverInfo);
    }
}
