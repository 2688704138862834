/// <summary>
/// Typed WCF client for the remote license server's ILicenseServer contract. Each operation
/// forwards to the channel that ClientBase creates, and each has a Task-returning twin. The service
/// builds one per request through the binding-and-address constructor, calls AcquireLicense2,
/// NotifyClient or ReleaseLicense, and closes it afterwards.
/// </summary>
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class LicenseServerClient : System.ServiceModel.ClientBase<ILicenseServer>, ILicenseServer {
    
    /// <summary>
    /// Uses the one endpoint configured for ILicenseServer in the application configuration.
    /// </summary>
    public LicenseServerClient() {
    }
    
    public LicenseServerClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public LicenseServerClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public LicenseServerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    /// <summary>
    /// The constructor GetLicenseServerClient uses: the binding and the address come from code
    /// instead of an endpoint entry.
    /// </summary>
    public LicenseServerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public obletia.welnorex.licenseservermanager.LicenseInfo AcquireLicense(string ipaddress, string computerName, string domainUserName, string userName, string companyName) {
        return base.Channel.AcquireLicense(ipaddress, computerName, domainUserName, userName, companyName);
    }
    
    public System.Threading.Tasks.Task<obletia.welnorex.licenseservermanager.LicenseInfo> AcquireLicenseAsync(string ipaddress, string computerName, string domainUserName, string userName, string companyName) {
        return base.Channel.AcquireLicenseAsync(ipaddress, computerName, domainUserName, userName, companyName);
    }
    
    /// <summary>
    /// The service ignores the returned bool and swallows failures of this call.
    /// </summary>
    public bool ReleaseLicense(string guid) {
        return base.Channel.ReleaseLicense(guid);
    }
    
    public System.Threading.Tasks.Task<bool> ReleaseLicenseAsync(string guid) {
        return base.Channel.ReleaseLicenseAsync(guid);
    }
    
    /// <summary>
    /// Keep-alive for the license with this guid. The service casts the returned status to the
    /// local LicenseStatus by value.
    /// </summary>
    public obletia.welnorex.licenseservermanager.LicenseStatus NotifyClient(string guid) {
        return base.Channel.NotifyClient(guid);
    }
    
    public System.Threading.Tasks.Task<obletia.welnorex.licenseservermanager.LicenseStatus> NotifyClientAsync(string guid) {
        return base.Channel.NotifyClientAsync(guid);
    }
    
    /// <summary>
    /// Like AcquireLicense but also sends a version string; this is the call GetNetworkLicense
    /// makes.
    /// </summary>
    public obletia.welnorex.licenseservermanager.LicenseInfo AcquireLicense2(string version, string ipaddress, string computerName, string domainUserName, string userName, string companyName) {
        return base.Channel.AcquireLicense2(version, ipaddress, computerName, domainUserName, userName, companyName);
    }
    
    public System.Threading.Tasks.Task<obletia.welnorex.licenseservermanager.LicenseInfo> AcquireLicense2Async(string version, string ipaddress, string computerName, string domainUserName, string userName, string companyName) {
        return base.Channel.AcquireLicense2Async(version, ipaddress, computerName, domainUserName, userName, companyName);
    }
}
