/*
 * WCF service contract for the license client: it asks for a network license, reads the license
 * status, license info and user info, sets user info, and releases the license. Only
 * GetNetworkLicense and SetUserInfo declare a LicenseClientFault.
 */
using System.ServiceModel;

namespace ObleTia.WelnoRex12.LicenseClientManager {
    [ServiceContract(Namespace = "http://ObleTia.WelnoRex12.LicenseClientManager")]
    public interface ILicenseClient {
        [OperationContract]
        [FaultContract(typeof(LicenseClientFault))]
        LicenseInfo GetNetworkLicense(string version, string ipaddress, string computerName,
             string domainUserName, int processID, bool always);
        [OperationContract]
        LicenseStatus GetLicenseStatus();
        [OperationContract]
        LicenseInfo GetLicenseInfo();
        [OperationContract]
        UserInfo GetUserInfo();
        [OperationContract]
        [FaultContract(typeof(LicenseClientFault))]
        void SetUserInfo(string userName, string companyName, bool networkLicense, string userID, string password);
        [OperationContract]
        void ReleaseLicense();
    }
}
