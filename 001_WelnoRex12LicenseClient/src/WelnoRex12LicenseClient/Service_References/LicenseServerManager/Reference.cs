/// <summary>
/// Typed WCF client for the license server's ILicenseServerManager administration contract. It
/// lists and looks up licenses, adds, removes and force-releases them by user ID, and reads or
/// changes the server's port. Every operation forwards to the ClientBase channel and has a
/// Task-returning twin. The constructors choose between configured endpoints and an explicit
/// binding and address.
/// </summary>
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class LicenseServerManagerClient : System.ServiceModel.ClientBase<ILicenseServerManager>, ILicenseServerManager {
    
    public LicenseServerManagerClient() {
    }
    
    public LicenseServerManagerClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public LicenseServerManagerClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public LicenseServerManagerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public LicenseServerManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    /// <summary>
    /// Returns the server-side LicenseInfo type, which is separate from the local data contract of
    /// the same name.
    /// </summary>
    public obletia.welnorex.licenseservermanager.LicenseInfo[] GetLicenseList() {
        return base.Channel.GetLicenseList();
    }
    
    public System.Threading.Tasks.Task<obletia.welnorex.licenseservermanager.LicenseInfo[]> GetLicenseListAsync() {
        return base.Channel.GetLicenseListAsync();
    }
    
    public obletia.welnorex.licenseservermanager.LicenseInfo GetLicense(string userId) {
        return base.Channel.GetLicense(userId);
    }
    
    public System.Threading.Tasks.Task<obletia.welnorex.licenseservermanager.LicenseInfo> GetLicenseAsync(string userId) {
        return base.Channel.GetLicenseAsync(userId);
    }
    
    /// <summary>
    /// Has no return value, so a failure can reach the caller only as an exception from the
    /// channel.
    /// </summary>
    public void AddLicense(string userId, string password) {
        base.Channel.AddLicense(userId, password);
    }
    
    public System.Threading.Tasks.Task AddLicenseAsync(string userId, string password) {
        return base.Channel.AddLicenseAsync(userId, password);
    }
    
    public bool RemoveLicense(string userId) {
        return base.Channel.RemoveLicense(userId);
    }
    
    public System.Threading.Tasks.Task<bool> RemoveLicenseAsync(string userId) {
        return base.Channel.RemoveLicenseAsync(userId);
    }
    
    /// <summary>
    /// Takes a user ID, whereas ILicenseServer.ReleaseLicense takes the license Guid.
    /// </summary>
    public bool ForceReleaseLicense(string userId) {
        return base.Channel.ForceReleaseLicense(userId);
    }
    
    public System.Threading.Tasks.Task<bool> ForceReleaseLicenseAsync(string userId) {
        return base.Channel.ForceReleaseLicenseAsync(userId);
    }
    
    /// <summary>
    /// The port is passed as a string, as it is in the local settings.
    /// </summary>
    public string GetPortNumber() {
        return base.Channel.GetPortNumber();
    }
    
    public System.Threading.Tasks.Task<string> GetPortNumberAsync() {
        return base.Channel.GetPortNumberAsync();
    }
    
    public bool SetPortNumber(string portNumber) {
        return base.Channel.SetPortNumber(portNumber);
    }
    
    public System.Threading.Tasks.Task<bool> SetPortNumberAsync(string portNumber) {
        return base.Channel.SetPortNumberAsync(portNumber);
    }
}
