[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://ObleTia.WelnoRex.LicenseServerManager", ConfigurationName="ILicenseServerManager")]
public interface ILicenseServerManager {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetLicenseList", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetLicenseListResponse")]
    obletia.welnorex.licenseservermanager.LicenseInfo[] GetLicenseList();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetLicenseList", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetLicenseListResponse")]
    System.Threading.Tasks.Task<obletia.welnorex.licenseservermanager.LicenseInfo[]> GetLicenseListAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetLicenseResponse")]
    obletia.welnorex.licenseservermanager.LicenseInfo GetLicense(string userId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetLicenseResponse")]
    System.Threading.Tasks.Task<obletia.welnorex.licenseservermanager.LicenseInfo> GetLicenseAsync(string userId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/AddLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/AddLicenseResponse")]
    void AddLicense(string userId, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/AddLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/AddLicenseResponse")]
    System.Threading.Tasks.Task AddLicenseAsync(string userId, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/RemoveLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/RemoveLicenseResponse")]
    bool RemoveLicense(string userId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/RemoveLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/RemoveLicenseResponse")]
    System.Threading.Tasks.Task<bool> RemoveLicenseAsync(string userId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/ForceReleaseLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/ForceReleaseLicenseResponse")]
    bool ForceReleaseLicense(string userId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/ForceReleaseLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/ForceReleaseLicenseResponse")]
    System.Threading.Tasks.Task<bool> ForceReleaseLicenseAsync(string userId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetPortNumber", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetPortNumberResponse")]
    string GetPortNumber();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetPortNumber", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetPortNumberResponse")]
    System.Threading.Tasks.Task<string> GetPortNumberAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/SetPortNumber", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/SetPortNumberResponse")]
    bool SetPortNumber(string portNumber);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/SetPortNumber", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/SetPortNumberResponse")]
    System.Threading.Tasks.Task<bool> SetPortNumberAsync(string portNumber);
}
