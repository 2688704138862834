/*
 * WCF contract in the same namespace that reads and writes the license server settings.
 * SetSettings may fail with a LicenseClientFault.
 */
using System.ServiceModel;

namespace ObleTia.WelnoRex12.LicenseClientManager {
    [ServiceContract(Namespace = "http://ObleTia.WelnoRex12.LicenseClientManager")]
    public interface ILicenseClientSettings {
        [OperationContract]
        LicenseServerInfo GetSettings();
        [OperationContract]
        [FaultContract(typeof(LicenseClientFault))]
        bool SetSettings(LicenseServerInfo serverInfo);
    }
}
