[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://ObleTia.WelnoRex.LicenseServerManager", ConfigurationName="ILicenseServer")]
public interface ILicenseServer {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicenseResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(obletia.welnorex.licenseservermanager.LicenseServerFault), Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicenseLicenseServerFaultFault", Name="LicenseServerFault")]
    obletia.welnorex.licenseservermanager.LicenseInfo AcquireLicense(string ipaddress, string computerName, string domainUserName, string userName, string companyName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicenseResponse")]
    System.Threading.Tasks.Task<obletia.welnorex.licenseservermanager.LicenseInfo> AcquireLicenseAsync(string ipaddress, string computerName, string domainUserName, string userName, string companyName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/ReleaseLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/ReleaseLicenseResponse")]
    bool ReleaseLicense(string guid);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/ReleaseLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/ReleaseLicenseResponse")]
    System.Threading.Tasks.Task<bool> ReleaseLicenseAsync(string guid);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/NotifyClient", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/NotifyClientResponse")]
    obletia.welnorex.licenseservermanager.LicenseStatus NotifyClient(string guid);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/NotifyClient", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/NotifyClientResponse")]
    System.Threading.Tasks.Task<obletia.welnorex.licenseservermanager.LicenseStatus> NotifyClientAsync(string guid);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicense2", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicense2Response")]
    [System.ServiceModel.FaultContractAttribute(typeof(obletia.welnorex.licenseservermanager.LicenseServerFault), Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicense2LicenseServerFaultFault", Name="LicenseServerFault")]
    obletia.welnorex.licenseservermanager.LicenseInfo AcquireLicense2(string version, string ipaddress, string computerName, string domainUserName, string userName, string companyName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicense2", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicense2Response")]
    System.Threading.Tasks.Task<obletia.welnorex.licenseservermanager.LicenseInfo> AcquireLicense2Async(string version, string ipaddress, string computerName, string domainUserName, string userName, string companyName);
}
