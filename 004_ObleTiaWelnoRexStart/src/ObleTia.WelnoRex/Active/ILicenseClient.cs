using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading.Tasks;

namespace ObleTia.WelnoRex.Active
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://ObleTia.WelnoRex13.LicenseClientManager", ConfigurationName = "ILicenseClient")]
    public interface ILicenseClient
    {
        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetUserInfo", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetUserInfoResponse")]
        obletia.welnorex13.licenseclientmanager.UserInfo GetUserInfo();

        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetUserInfo", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetUserInfoResponse")]
        Task<obletia.welnorex13.licenseclientmanager.UserInfo> GetUserInfoAsync();

        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetLicenseInfo", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetLicenseInfoResponse")]
        obletia.welnorex13.licenseclientmanager.LicenseInfo GetLicenseInfo();

        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetLicenseInfo", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetLicenseInfoResponse")]
        Task<obletia.welnorex13.licenseclientmanager.LicenseInfo> GetLicenseInfoAsync();

        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/SetUserInfo", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/SetUserInfoResponse")]
        [FaultContract(typeof(obletia.welnorex13.licenseclientmanager.LicenseClientFault), Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/SetUserInfoLicenseClientFaultFault", Name = "LicenseClientFault")]
        void SetUserInfo(string userName, string companyName, [MarshalAs(UnmanagedType.U1)] bool networkLicense, string userID, string password);

        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/SetUserInfo", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/SetUserInfoResponse")]
        Task SetUserInfoAsync(string userName, string companyName, [MarshalAs(UnmanagedType.U1)] bool networkLicense, string userID, string password);

        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetNetworkLicense", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetNetworkLicenseResponse")]
        [FaultContract(typeof(obletia.welnorex13.licenseclientmanager.LicenseClientFault), Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetNetworkLicenseLicenseClientFaultFault", Name = "LicenseClientFault")]
        obletia.welnorex13.licenseclientmanager.LicenseInfo GetNetworkLicense(string version, string ipaddress, string computerName, string domainUserName, int processID, [MarshalAs(UnmanagedType.U1)] bool always);

        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetNetworkLicense", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetNetworkLicenseResponse")]
        Task<obletia.welnorex13.licenseclientmanager.LicenseInfo> GetNetworkLicenseAsync(string version, string ipaddress, string computerName, string domainUserName, int processID, [MarshalAs(UnmanagedType.U1)] bool always);

        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetLicenseStatus", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetLicenseStatusResponse")]
        obletia.welnorex13.licenseclientmanager.LicenseStatus GetLicenseStatus();

        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetLicenseStatus", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/GetLicenseStatusResponse")]
        Task<obletia.welnorex13.licenseclientmanager.LicenseStatus> GetLicenseStatusAsync();

        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/ReleaseLicense", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/ReleaseLicenseResponse")]
        void ReleaseLicense();

        [OperationContract(Action = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/ReleaseLicense", ReplyAction = "http://ObleTia.WelnoRex13.LicenseClientManager/ILicenseClient/ReleaseLicenseResponse")]
        Task ReleaseLicenseAsync();
    }
}
