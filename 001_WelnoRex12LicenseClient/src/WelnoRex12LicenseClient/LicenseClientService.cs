/*
 * Runs a Windows service that holds at most one license for this machine and serves it to local
 * programs over named pipes. On start it reads server settings and user info from the registry,
 * checks a stored standalone license with a native library, opens a WCF host around one
 * LicenseClientService, and starts a ten-second timer. GetNetworkLicense gets a license from the
 * remote server over TCP and records the calling process. The timer and the process exit handler
 * drop ended processes, send keep-alives, and release the license when no process is left or the
 * server rejects it. All state lives in LicenseClientWindowsService, which the WCF object reaches
 * through its service field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Runtime.Serialization;
using Microsoft.Win32;
using System.ComponentModel;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Timers;
using System.Diagnostics;
using System.ServiceModel.Description;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex12.LicenseClientManager {
    /// <summary>
    /// Credentials of the held license as returned to local callers. Guid is the server's handle
    /// for a network license; it is empty for a standalone license set from the registry or from
    /// SetUserInfo.
    /// </summary>
    [DataContract (Namespace="http://ObleTia.WelnoRex12.LicenseClientManager")]
    public class LicenseInfo {
        private string userID = "";
        private string password = "";
        private string guid = "";
        [DataMember]
        public string UserID {
            get { return this.userID; }
            set { this.userID = value; }
        }
        [DataMember]
        public string Password {
            get { return this.password; }
            set { this.password = value; }
        }
        [DataMember]
        public string Guid {
            get { return this.guid; }
            set { this.guid = value; }
        }
    };
    /// <summary>
    /// IsNetworkLicense chooses between a license from the remote server (true) and a locally
    /// checked user ID and password (false). The registry stores it as LicenseType 2 or 1.
    /// </summary>
    [DataContract(Namespace = "http://ObleTia.WelnoRex12.LicenseClientManager")]
    public class UserInfo {
        private string userName = "";
        private string companyName = "";
        private bool isNetworkLicense = false;
        [DataMember]
        public string UserName {
            get { return this.userName; }
            set { this.userName = value; }
        }
        [DataMember]
        public string CompanyName {
            get { return this.companyName; }
            set { this.companyName = value; }
        }
        [DataMember]
        public bool IsNetworkLicense {
            get { return this.isNetworkLicense; }
            set { this.isNetworkLicense = value; }
        }
    };
    /// <summary>
    /// Server host and port, both as text; the port is checked only when it is set through
    /// SetSettings.
    /// </summary>
    [DataContract(Namespace = "http://ObleTia.WelnoRex12.LicenseClientManager")]
    public class LicenseServerInfo {
        private string serverName = "";
        private string portNumber = "";
        [DataMember]
        public string ServerName {
            get { return this.serverName; }
            set { this.serverName = value; }
        }
        [DataMember]
        public string PortNumber {
            get { return this.portNumber; }
            set { this.portNumber = value; }
        }
    };
    /// <summary>
    /// Detail type for faults sent to local callers. Status holds the reason, such as
    /// InvalidLicense, RegistryAccessError, ServerConnectionError, or the server's own status cast
    /// across.
    /// </summary>
    [DataContract(Namespace = "http://ObleTia.WelnoRex12.LicenseClientManager")]
    public class LicenseClientFault {
        private LicenseStatus status;
        [DataMember]
        public LicenseStatus Status {
            get { return this.status; }
            set { this.status = value; }
        }
    }
}

namespace ObleTia.WelnoRex12.LicenseClientManager {
    /// <summary>
    /// Single mode is needed because the host is built around one existing object in
    /// OpenServiceHost, so every caller shares that object and its service reference.
    /// </summary>
    [System.ServiceModel.ServiceBehaviorAttribute(InstanceContextMode = InstanceContextMode.Single)]
    public class LicenseClientService : ILicenseClient, ILicenseClientSettings {

        /// <summary>
        /// Back-reference set by OpenServiceHost before the host opens. While it is null, every
        /// operation returns null, false or GenericError, or does nothing.
        /// </summary>
        public LicenseClientWindowsService service = null;

        /// <summary>
        /// Acquires a network license first when none is held or always is true, then registers
        /// processID so the license stays held while that process runs. IsNetworkLicense is not
        /// checked: with a standalone license loaded and always false, the stored license is
        /// returned and the process is still tracked.
        /// </summary>
        public LicenseInfo GetNetworkLicense(string version, string ipaddress, string computerName,
             string domainUserName, int processID, bool always) {
            if (service == null)
                return null;
            Process process = null;
            try {
                // This throws for a process that is not running, so the request is refused with
                // null before any license work is done.
                process = Process.GetProcessById(processID);
            }
            catch {
                return null;
            }
            // With always set, a held license is returned first (including a server release for a
            // network license) so that a fresh one is acquired below.
            if (always)
                if (service.LicenseInfo != null)
                    service.ReleaseLicense(LicenseStatus.Release);
            if (service.LicenseInfo == null || always) {
                obletia.welnorex.licenseservermanager.LicenseInfo license = null;
                LicenseServerClient client = null;
                try {
                    // The user and company names travel with the request; empty strings are sent
                    // when there is no user info.
                    UserInfo userInfo = GetUserInfo();
                    client = service.GetLicenseServerClient();
                    if (client != null)
                        license = client.AcquireLicense2(version, ipaddress,
                            computerName, domainUserName, userInfo != null ? userInfo.UserName : "",
                            userInfo != null ? userInfo.CompanyName : "");
                }
                catch (FaultException<obletia.welnorex.licenseservermanager.LicenseServerFault> ex) {
                    if (client != null)
                        if (client.State == CommunicationState.Opened)
                            client.Close();
                    // The cast maps by numeric value, so the server's and the local LicenseStatus
                    // enums must keep matching values.
                    obletia.welnorex.licenseservermanager.LicenseStatus status = ex.Detail.Status;
                    var fault_exception = new LicenseClientFault() { Status = (LicenseStatus)status };
                    var reason = new FaultReason("");
                    // The general catch below does not catch this fault, because sibling catch
                    // clauses never handle exceptions thrown from one another.
                    throw new FaultException<LicenseClientFault>(fault_exception, reason);
                }
                catch (Exception ex) {
                    if (client != null)
                        if (client.State == CommunicationState.Opened)
                            client.Close();
                    string msg = ex.Message.ToString();
                    var fault_exception = new LicenseClientFault() {
                        Status = LicenseStatus.ServerConnectionError
                    };
                    // Any other failure, such as an unreachable server or a bad address, becomes
                    // ServerConnectionError with the exception message as the reason.
                    var reason = new FaultReason(msg);
                    throw new FaultException<LicenseClientFault>(fault_exception, reason);
                }
                finally {
                    if (client != null)
                        if (client.State == CommunicationState.Opened)
                            client.Close();
                }
                // A null reply leaves no license held, and the process is not tracked.
                if (license == null)
                    return null;
                // Stores the server's Guid, which later NotifyClient and ReleaseLicense calls send
                // back.
                service.SetLicense(license.UserID, license.Password, license.Guid);
            }
            // To check the process is already added to the list
            bool find = false;
            // Matching by Id keeps one entry and one Exited handler per process, even when a
            // process asks more than once.
            foreach (Process p in service.processes) {
                if (p.Id == process.Id) {
                    find = true;
                    break;
                }
            }
            if (find == false) {
                // Exited fires only when EnableRaisingEvents is true.
                process.EnableRaisingEvents = true;
                process.Exited += Process_Exited;
                service.processes.Add(process);
            }
            return service.LicenseInfo;
        }
        /// <summary>
        /// Gives Ok after a license is set, otherwise the status passed to the last release, for
        /// example ServerConnectionError after a failed keep-alive.
        /// </summary>
        public LicenseStatus GetLicenseStatus() {
            if (service == null)
                return LicenseStatus.GenericError;
            return service.LicenseStatus;
        }
        public LicenseInfo GetLicenseInfo() {
            if (service == null)
                return null;
            return service.LicenseInfo;
        }
        public UserInfo GetUserInfo() {
            if (service == null)
                return null;
            return service.UserInfo;
        }
        /// <summary>
        /// An invalid standalone license reaches the caller as an InvalidLicense fault, and a
        /// registry write failure as a RegistryAccessError fault.
        /// </summary>
        public void SetUserInfo(string userName, string companyName, bool networkLicense, string userID, string password) {
            if (service == null)
                return;
            service.SetUserInfo(userName, companyName, networkLicense, userID, password);
        }
        public void ReleaseLicense() {
            if (service == null)
                return;
            service.ReleaseLicense(LicenseStatus.Release);
        }
        /// <summary>
        /// Runs when a tracked process ends. It removes that process by Id; for a network license
        /// it releases the license as soon as the last tracked process is gone, without waiting for
        /// the timer.
        /// </summary>
        private void Process_Exited(object sender, EventArgs args) {
            if (service == null || service.processes == null)
                return;
            Process process = (Process)sender;
            for (int i = 0; i < service.processes.Count; i++) {
                if (process.Id == service.processes[i].Id) {
                    service.processes.RemoveAt(i);
                    break;
                }
            }
            if (service.UserInfo.IsNetworkLicense && service.processes.Count == 0) {
                service.ReleaseLicense(LicenseStatus.Release);
            }
        }
        /// <summary>
        /// Builds a new object from the current values, so changing it does not change the service.
        /// </summary>
        public LicenseServerInfo GetSettings() {
            if (service == null)
                return null;
            return new LicenseServerInfo() {
                ServerName = service.ServerName,
                PortNumber = service.PortNumber
            };
        }
        /// <summary>
        /// Returns false when the service is missing, the argument is null or SetOptions rejects
        /// the port. A registry failure while saving arrives as a RegistryAccessError fault.
        /// </summary>
        public bool SetSettings(LicenseServerInfo serverInfo) {
            if (service == null)
                return false;
            if (serverInfo == null)
                return false;
            return service.SetOptions(serverInfo.ServerName, serverInfo.PortNumber);
        }
    }

    /// <summary>
    /// Holds all service state: server settings, user info, the held license and its status,
    /// tracked processes, the WCF host and the timer.
    /// </summary>
    public class LicenseClientWindowsService : ServiceBase {

        // LicenseInfo
        protected LicenseInfo licenseInfo = null;
        protected Timer timer = null;
        /// <summary>
        /// Filled with the server name and port by GetLicenseServerClient.
        /// </summary>
        protected const string serverServiceAddressFormat = "net.tcp://{0}:{1}/WelnoRex/LicenseServer";
        /// <summary>
        /// Port used until the registry supplies another.
        /// </summary>
        protected const string defaultPortNumber = "14050";
        protected const int serverServiceTimerPeriod = 10000;    // 10 sec.
        protected ServiceHost serviceHost = null;

        protected const string serverServiceHttpBaseAddress = "http://localhost:8001/WelnoRex12/LicenseClient";
        protected const string clientRelativeAddress = "LicenseClient";
        protected const string settingsRelativeAddress = "LicenseClientSettings";
        
        // To keep track of processes requested the license         
        public List<Process> processes = null;
        
        // Registry
        protected const string licenseServerRegistryKey = @"Software\ObleTia\ObleTia CAD Professional\12.0\LicenseServer\";
        protected const string userInfoRegistryKey = @"Software\ObleTia\ObleTia CAD Professional\12.0\UserInfo\";
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Status before any license is set. SetLicense makes it Ok; ReleaseLicense sets whatever
        /// status it is given.
        /// </summary>
        protected LicenseStatus licenseStatus = LicenseStatus.Release;
        protected UserInfo userInfo = new UserInfo();
        protected string serverName = "";
        protected string portNumber = defaultPortNumber;
        /// <summary>
        /// Cached server address. When empty, the next GetLicenseServerClient call rebuilds it from
        /// serverName and portNumber.
        /// </summary>
        protected string serverServiceAddress = "";
        
        /// <summary>
        /// The relative names are appended with no separator, so this base must end with a slash.
        /// </summary>
        protected string clientServiceBaseAddress = "net.pipe://localhost/WelnoRex12/";

        public string ServerName {
            get { return this.serverName; }
        }
        public string PortNumber {
            get { return this.portNumber; }
        }
        public LicenseInfo LicenseInfo {
            get { return this.licenseInfo; }
        }
        public UserInfo UserInfo {
            get { return this.userInfo; }
        }
        public LicenseStatus LicenseStatus {
            get { return this.licenseStatus; }
        }

        /// <summary>
        /// A non-zero result is taken to mean the user ID, password and user name form a valid
        /// license.
        /// </summary>
        [DllImport("RcLicense.dll", CharSet = CharSet.Auto)]
        static extern int IsValidLicense(string userid, string password, string username);

        [DllImport("RcLicense.dll", CharSet = CharSet.Auto)]
        static extern int IsNetworkLicenseUserID(string userid);

        /// <summary>
        /// Only the type codes 90, 91, 100 and 101 let a standalone license on to IsValidLicense.
        /// </summary>
        [DllImport("RcLicense.dll", CharSet = CharSet.Auto)]
        static extern int GetLicenseUserIDType(string userid);

        public LicenseClientWindowsService() {
            InitializeComponent();
        }
        /// <summary>
        /// The list and the settings are ready before the host opens, so the first callers see
        /// loaded data. The timer starts last, once there is something to watch.
        /// </summary>
        protected override void OnStart(string[] args) {
            processes = new List<Process>();
            LoadOptions();
            LoadUserInfo();
            OpenServiceHost();
            timer = new Timer();
            timer.Elapsed += new ElapsedEventHandler(TimerElapsed);
            timer.Interval = serverServiceTimerPeriod;
            timer.AutoReset = true;
            timer.Enabled = true;
        }
        /// <summary>
        /// The license is released before the host closes, so a network license is returned to the
        /// server during stop.
        /// </summary>
        protected override void OnStop() {
            ReleaseLicense(LicenseStatus.Release);
            if (serviceHost != null) {
                serviceHost.Close();
                serviceHost = null;
            }
        }
        /// <summary>
        /// Same steps as OnStop. The service control manager calls it at system shutdown because
        /// CanShutdown is set.
        /// </summary>
        protected override void OnShutdown() {
            ReleaseLicense(LicenseStatus.Release);
            if (serviceHost != null) {
                serviceHost.Close();
                serviceHost = null;
            }
        }
        protected void TimerElapsed(object sender, ElapsedEventArgs args) {
            if (processes != null) {
                // Walking backwards keeps RemoveAt from shifting unvisited entries; going forwards
                // would skip the entry after each removal.
                for (int i = processes.Count - 1; i >= 0; i--) {
                    Process process = processes[i];
                    if (process == null || process.HasExited)
                        processes.RemoveAt(i);
                }
            }
            // Only a held network license needs a keep-alive or a release on idle; a standalone
            // license stays until it is replaced or released by a call.
            if (userInfo.IsNetworkLicense && licenseInfo != null) {
                if (processes == null || processes.Count == 0)
                    ReleaseLicense(LicenseStatus.Release);
                else {
                    LicenseServerClient client = null;
                    LicenseStatus status = LicenseStatus.GenericError;
                    try {
                        client = GetLicenseServerClient();
                        if (client != null)
                            status = (LicenseStatus)client.NotifyClient(licenseInfo.Guid);
                    }
                    catch (Exception ex) {
                        if (client != null)
                            if (client.State == CommunicationState.Opened)
                                client.Close();
                        string msg = ex.Message.ToString();
                        status = LicenseStatus.ServerConnectionError;
                    }
                    finally {
                        if (client != null)
                            if (client.State == CommunicationState.Opened)
                                client.Close();
                        if (status != LicenseStatus.Ok) {
                            ReleaseLicense(status);
                        }
                    }
                }
            }
        }
       
        /// <summary>
        /// Closes any earlier host, builds a new LicenseClientService tied to this instance, and
        /// exposes it on two named-pipe endpoints. Named pipes accept only callers on the same
        /// machine.
        /// </summary>
        protected void OpenServiceHost() {
            if (serviceHost != null)
                serviceHost.Close();
            LicenseClientManager.LicenseClientService license_service = new LicenseClientManager.LicenseClientService();
            // Must be set before Open; otherwise early calls would see a null service.
            license_service.service = this;

            // The client contract and the settings contract share one base address and one service
            // object.
            string client_address = string.Format("{0}{1}", clientServiceBaseAddress, clientRelativeAddress);
            string settings_address = string.Format("{0}{1}", clientServiceBaseAddress, settingsRelativeAddress);
            serviceHost = new ServiceHost(license_service);
            serviceHost.AddServiceEndpoint(typeof(ILicenseClient), new System.ServiceModel.NetNamedPipeBinding(NetNamedPipeSecurityMode.None),
                client_address);
            serviceHost.AddServiceEndpoint(typeof(ILicenseClientSettings), new System.ServiceModel.NetNamedPipeBinding(NetNamedPipeSecurityMode.None),
                settings_address);
            serviceHost.Open();
        }

        /// <summary>
        /// Returns a new client that has not been opened; ClientBase opens it on the first call,
        /// and callers close it. The address is rebuilt only when the cache is empty and both name
        /// and port are set, by putting them into the TCP address format.
        /// </summary>
        public LicenseServerClient GetLicenseServerClient() {
            if (string.IsNullOrEmpty(serverServiceAddress) &&
                (!string.IsNullOrEmpty(serverName) && !string.IsNullOrEmpty(portNumber))) {
                serverServiceAddress = string.Format(serverServiceAddressFormat, serverName, portNumber);
            }
            // NetTcpBinding(string) loads the binding by that name from the application
            // configuration, so the config file must define it.
            var endpoint_address = new System.ServiceModel.EndpointAddress(serverServiceAddress);
            // Binding name should be "Binding0"
            var link = new LicenseServerClient(new NetTcpBinding("Binding0"), endpoint_address);
            return link;
        }
        
        /// <summary>
        /// Missing keys or values throw and are swallowed, so the defaults stay. A missing
        /// ServerName value also skips reading Port, because both reads share one try block.
        /// </summary>
        protected void LoadOptions() {
            try {
                RegistryKey mainKey = Registry.LocalMachine.OpenSubKey(licenseServerRegistryKey);
                if (mainKey.GetValueKind("ServerName") == RegistryValueKind.String)
                    serverName = (string)mainKey.GetValue("ServerName", "");
                if (mainKey.GetValueKind("Port") == RegistryValueKind.String)
                    portNumber = (string)mainKey.GetValue("Port", defaultPortNumber);
                // Clears the cached address so the loaded values are used on the next connection.
                serverServiceAddress = "";
            }
            catch { }
        }
        /// <summary>
        /// Writes under HKLM, which needs machine-level rights. Any failure reaches the caller as a
        /// RegistryAccessError fault instead of false.
        /// </summary>
        public bool SaveOptions() {
            try {
                RegistryKey mainKey = Registry.LocalMachine.CreateSubKey(licenseServerRegistryKey);
                mainKey.SetValue("ServerName", serverName, RegistryValueKind.String);
                mainKey.SetValue("Port", portNumber, RegistryValueKind.String);
            }
            catch (Exception ex) {
                string msg = ex.Message.ToString();
                var fault_exception = new LicenseClientFault() {
                    Status = LicenseStatus.RegistryAccessError
                };
                var reason = new FaultReason(msg);
                throw new FaultException<LicenseClientFault>(fault_exception, reason);
            }
            return true;
        }
        /// <summary>
        /// The port must parse as an integer from 0 to 65535. For example, "8080" passes, while
        /// "70000" and "abc" return false with nothing changed.
        /// </summary>
        public bool SetOptions(string serverName, string portNumber) {
            int result = 0;
            if (!Int32.TryParse(portNumber, out result))
                return false;
            if (result < 0 || result > 65535)
                return false;
            // Only a change clears the cached address and writes the registry. A held license is
            // kept across the change.
            if ((this.serverName != serverName) || (this.portNumber != portNumber)) {
                this.serverName = serverName;
                this.portNumber = portNumber;
                serverServiceAddress = "";
                SaveOptions();
            }
            return true;
        }
        /// <summary>
        /// Reads in stages. A missing key, or a failure while reading the names, returns early and
        /// skips the license type and the license.
        /// </summary>
        protected void LoadUserInfo() {
            RegistryKey mainKey;
            try {
                mainKey = Registry.LocalMachine.OpenSubKey(userInfoRegistryKey);
            }
            catch {
                return;
            }
            // User Name and Company Name
            try {
                if (mainKey.GetValueKind("UserName") == RegistryValueKind.String)
                    userInfo.UserName = (string)mainKey.GetValue("UserName", "");
                if (mainKey.GetValueKind("CompanyName") == RegistryValueKind.String)
                    userInfo.CompanyName = (string)mainKey.GetValue("CompanyName", "");
            }
            catch {
                return;
            }
            // License Type
            try {
                // A missing value, or a value other than 1 or 2, leaves IsNetworkLicense as it was
                // (false on a fresh UserInfo).
                if (mainKey.GetValueKind("LicenseType") == RegistryValueKind.DWord) {
                    int i = (int)mainKey.GetValue("LicenseType");
                    switch (i) {
                        case 1:
                            userInfo.IsNetworkLicense = false;
                            break;
                        case 2:
                            userInfo.IsNetworkLicense = true;
                            break;
                    }
                }
            }
            catch { }
            // License
            try {
                string userID = "";
                string password = "";
                if (!userInfo.IsNetworkLicense) {
                    if (mainKey.GetValueKind("UserID") == RegistryValueKind.String)
                        userID = (string)mainKey.GetValue("UserID", "");
                    if (mainKey.GetValueKind("Password") == RegistryValueKind.String)
                        password = (string)mainKey.GetValue("Password", "");
                }
                // Only a standalone license is loaded at startup. A network license is obtained on
                // demand through GetNetworkLicense.
                if (!userInfo.IsNetworkLicense) {
                    int id_type = GetLicenseUserIDType(userID);
                    if (id_type == 90 || id_type == 91 || id_type == 100 || id_type == 101) {
                        int result = IsValidLicense(userID, password, userInfo.UserName);
                        // Standalone licenses have no server Guid, so it is empty.
                        if (result != 0)
                            SetLicense(userID, password, "");
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Mirrors LoadUserInfo, with LicenseType 2 for network and 1 for standalone. Credentials
        /// are written only for a held standalone license; otherwise empty strings replace any
        /// stored ones.
        /// </summary>
        public bool SaveUserInfo() {
            try {
                RegistryKey mainKey = Registry.LocalMachine.CreateSubKey(userInfoRegistryKey);
                mainKey.SetValue("UserName", userInfo.UserName, RegistryValueKind.String);
                mainKey.SetValue("CompanyName", userInfo.CompanyName, RegistryValueKind.String);
                mainKey.SetValue("LicenseType", userInfo.IsNetworkLicense ? 2 : 1, RegistryValueKind.DWord);
                string userID = "";
                string password = "";
                if (!userInfo.IsNetworkLicense && licenseInfo != null) {
                    userID = licenseInfo.UserID;
                    password = licenseInfo.Password;
                }
                mainKey.SetValue("UserID", userID, RegistryValueKind.String);
                mainKey.SetValue("Password", password, RegistryValueKind.String);
            }
            catch (Exception ex) {
                string msg = ex.Message.ToString();
                var fault_exception = new LicenseClientFault() {
                    Status = LicenseStatus.RegistryAccessError
                };
                var reason = new FaultReason(msg);
                throw new FaultException<LicenseClientFault>(fault_exception, reason);
            }
            return true;
        }
        /// <summary>
        /// Switching license type drops the current license first. For standalone, empty
        /// credentials release the license, and anything else must pass validation against the new
        /// userName. An invalid license throws before any user info changes, so nothing is saved.
        /// </summary>
        public void SetUserInfo(string userName, string companyName, bool networkLicense, string userID, string password) {
            if (networkLicense != userInfo.IsNetworkLicense)
                ReleaseLicense(LicenseStatus.Release);
            if (!networkLicense) {
                // Both values must be empty to release; if only one is empty, validation runs and
                // normally fails.
                if (string.IsNullOrEmpty(userID) && string.IsNullOrEmpty(password))
                    ReleaseLicense(LicenseStatus.Release);
                else {
                    bool valid_license = false;
                    int id_type = GetLicenseUserIDType(userID);
                    if (id_type == 90 || id_type == 91 || id_type == 100 || id_type == 101) {
                        int result = IsValidLicense(userID, password, userName);
                        if (result != 0)
                            valid_license = true;
                    }
                    if (valid_license)
                        SetLicense(userID, password, "");
                    else {
                        var fault_exception = new LicenseClientFault() {
                            Status = LicenseStatus.InvalidLicense
                        };
                        var reason = new FaultReason("");
                        throw new FaultException<LicenseClientFault>(fault_exception, reason);
                    }
                }
            }
            // Set in memory before SaveUserInfo, so a registry fault still leaves these values in
            // effect.
            userInfo.UserName = userName;
            userInfo.CompanyName = companyName;
            userInfo.IsNetworkLicense = networkLicense;
            SaveUserInfo();
        }
        /// <summary>
        /// Replaces any held license with a new object and sets status Ok; it always returns true.
        /// </summary>
        public bool SetLicense(string userid, string password, string guid) {
            licenseInfo = new LicenseInfo();
            licenseInfo.UserID = userid;
            licenseInfo.Password = password;
            licenseInfo.Guid = guid;
            licenseStatus = LicenseStatus.Ok;
            return true;
        }
        /// <summary>
        /// Does nothing, and leaves the status unchanged, when no license is held. A network
        /// license is returned to the server with its Guid, and any failure there is ignored. The
        /// local license is cleared either way.
        /// </summary>
        public void ReleaseLicense(LicenseStatus status) {
            if (licenseInfo == null)
                return;
            if (userInfo.IsNetworkLicense) {
                LicenseServerClient client = null;
                try {
                    client = GetLicenseServerClient();
                    if (client != null)
                        client.ReleaseLicense(licenseInfo.Guid);
                }
                catch { }
                finally {
                    if (client != null)
                        if (client.State == CommunicationState.Opened)
                            client.Close();
                }
            }
            licenseInfo = null;
            licenseStatus = status;
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// ServiceName must equal the installer's ServiceName so that the service control manager
        /// can match them.
        /// </summary>
        private void InitializeComponent() {
            this.AutoLog = false;
            this.CanShutdown = true;
            this.ServiceName = "WelnoRex12LicenseClient";
        }
    }
    /// <summary>
    /// Hands the service to the service control manager; ServiceBase.Run blocks until the service
    /// stops.
    /// </summary>
    internal static class Program {
        static void Main() {
            ServiceBase[] ServicesToRun = new ServiceBase[] { 
                new LicenseClientWindowsService() 
            };
            ServiceBase.Run(ServicesToRun);
        }
    }

    /// <summary>
    /// RunInstaller(true) lets installation tools find this class. It registers the service to run
    /// as LocalSystem with automatic start.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer {
        private System.ComponentModel.IContainer components = null;
        private ServiceProcessInstaller serviceProcessInstaller1;
        private ServiceInstaller serviceInstaller1;

        public ProjectInstaller() {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the service right after installation if it is stopped, waiting up to ten seconds.
        /// InvalidOperationException from the start is ignored, so installation still completes.
        /// </summary>
        private void serviceInstaller1_AfterInstall(object sender, InstallEventArgs e) {
            ServiceController controller = new ServiceController(serviceInstaller1.ServiceName);
            if (controller.Status == ServiceControllerStatus.Stopped) {
                try {
                    // Timeout after 10 seconds
                    controller.Start();
                    controller.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 10));
                }
                catch (System.InvalidOperationException) { }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.serviceProcessInstaller1 = new ServiceProcessInstaller();
            this.serviceInstaller1 = new ServiceInstaller();
            this.serviceProcessInstaller1.Account = ServiceAccount.LocalSystem;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            this.serviceInstaller1.Description = "ObleTia CAD 12 License Client";
            this.serviceInstaller1.DisplayName = "ObleTia CAD 12 License Client";
            this.serviceInstaller1.ServiceName = "WelnoRex12LicenseClient";
            this.serviceInstaller1.StartType = ServiceStartMode.Automatic;
            this.serviceInstaller1.AfterInstall += new InstallEventHandler(this.serviceInstaller1_AfterInstall);
            this.Installers.AddRange(new Installer[] {
                this.serviceProcessInstaller1,
                this.serviceInstaller1
            });
        }
    }
}
