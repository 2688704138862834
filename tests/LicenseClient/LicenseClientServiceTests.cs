/*
 * Runs the licence client service end to end through LicenseClientServiceRun. Cases that need a
 * licence already held go directly through a subclass of its Windows service type. The tests cover
 * settings and user info kept across restarts in the registry folder, the state at start, and
 * refusal of a standalone licence. They also cover the statuses relayed from a local licence
 * server, either opened on a free port or not opened at all, and the timer that releases a network
 * licence. Parallel runs are turned off for the assembly, since each test starts service processes
 * and some open servers.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using LicenseServerStandIn;
using ObleTia.WelnoRex12.LicenseClientManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelnoRex.Tests.LicenseClient {
    public class LicenseClientServiceTests {
        /// <summary>
        /// Binding port 0 lets the system pick a free loopback port, which is then released. The
        /// number is only known to be free at that moment.
        /// </summary>
        static string FreePort() {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port.ToString();
        }

        [Fact]
        public void StartsWithTheRegistrySettingsAndStops() {
            string registry;
            using (var run = new LicenseClientServiceRun()) {
                registry = run.RegistryPath;
                Assert.True(run.Settings.SetSettings(new LicenseServerInfo() { ServerName = "licence-host", PortNumber = "14099" }));
                run.Client.SetUserInfo("Anna", "ObleTia", true, "", "");
                Thread.Sleep(3500); // Mono's registry writes its files 3 s after a change
                // Stop has to end the service before the second run reads the same registry
                // folder.
                Assert.True(run.Stop());
            }
            // Restarting over the first run's registry folder shows that the server name, port and
            // user info were persisted.
            using (var run = new LicenseClientServiceRun(registry)) {
                LicenseServerInfo settings = run.Settings.GetSettings();
                Assert.Equal("licence-host", settings.ServerName);
                Assert.Equal("14099", settings.PortNumber);
                UserInfo user = run.Client.GetUserInfo();
                Assert.Equal("Anna", user.UserName);
                Assert.Equal("ObleTia", user.CompanyName);
                Assert.True(user.IsNetworkLicense);
            }
        }

        [Fact]
        public void ReportsNoLicenceAtStart() {
            using (var run = new LicenseClientServiceRun()) {
                Assert.Equal(LicenseStatus.Release, run.Client.GetLicenseStatus());
                Assert.Null(run.Client.GetLicenseInfo());
                Assert.Equal("", run.Client.GetUserInfo().UserName);
                // With an empty registry, the settings report port 14050.
                Assert.Equal("14050", run.Settings.GetSettings().PortNumber);
            }
        }

        [Fact]
        public void SetUserInfoRefusesAStandaloneLicenceThatRcLicenseDoesNotValidate() {
            using (var run = new LicenseClientServiceRun()) {
                // A standalone licence with a key the validation rejects faults with
                // InvalidLicense and leaves the user name empty. The same call with an empty key
                // and password then succeeds.
                var fault = Assert.Throws<FaultException<LicenseClientFault>>(() => run.Client.SetUserInfo("Anna", "ObleTia", false, "WR12-0001", "secret"));
                Assert.Equal(LicenseStatus.InvalidLicense, fault.Detail.Status);
                Assert.Equal("", run.Client.GetUserInfo().UserName);
                run.Client.SetUserInfo("Anna", "ObleTia", false, "", "");
                Assert.Equal("Anna", run.Client.GetUserInfo().UserName);
                Assert.False(run.Client.GetUserInfo().IsNetworkLicense);
            }
        }

        [Fact]
        public void GetNetworkLicensePassesOnTheServersRefusal() {
            string port = FreePort();
            ServiceHost server = LicenseServer.Open("localhost", port);
            try {
                using (var run = new LicenseClientServiceRun()) {
                    run.Client.SetUserInfo("Anna", "ObleTia", true, "", "");
                    Assert.True(run.Settings.SetSettings(new LicenseServerInfo() { ServerName = "localhost", PortNumber = port }));
                    var fault = Assert.Throws<FaultException<LicenseClientFault>>(() =>
                        run.Client.GetNetworkLicense("12.0", "", Environment.MachineName, Environment.UserName, Process.GetCurrentProcess().Id, false));
                    // The server is reached but grants nothing, and the client relays this as
                    // LicenseEmpty.
                    Assert.Equal(LicenseStatus.LicenseEmpty, fault.Detail.Status);
                    Assert.Null(run.Client.GetLicenseInfo());
                    // With an empty machine and user name and process id -1, the call returns null
                    // instead of faulting.
                    Assert.Null(run.Client.GetNetworkLicense("12.0", "", "", "", -1, false));
                }
            }
            finally {
                server.Close();
            }
        }

        [Fact]
        public void AnUnreachableServerGivesAConnectionErrorAndReleasesTheHeldLicence() {
            // Nothing is opened on this port, so connecting to it fails.
            string port = FreePort();
            using (var run = new LicenseClientServiceRun()) {
                run.Client.SetUserInfo("Anna", "ObleTia", true, "", "");
                Assert.True(run.Settings.SetSettings(new LicenseServerInfo() { ServerName = "localhost", PortNumber = port }));
                var fault = Assert.Throws<FaultException<LicenseClientFault>>(() =>
                    run.Client.GetNetworkLicense("12.0", "", Environment.MachineName, Environment.UserName, Process.GetCurrentProcess().Id, false));
                Assert.Equal(LicenseStatus.ServerConnectionError, fault.Detail.Status);
                // The fault carries a non-empty reason text.
                Assert.NotEqual("", fault.Reason.ToString());
                Assert.True(run.Stop());
            }
            // For a held network licence whose server cannot be reached, one timer round with a
            // live process drops the licence and records ServerConnectionError.
            var running = new LicensedService(true, port);
            running.processes.Add(Process.GetCurrentProcess());
            running.Tick();
            Assert.Null(running.LicenseInfo);
            Assert.Equal(LicenseStatus.ServerConnectionError, running.LicenseStatus);
            // ReleaseLicense on a service holding a licence still clears it and reports Release,
            // even though the server is unreachable.
            var held = new LicenseClientService() { service = new LicensedService(true, port) };
            held.ReleaseLicense();
            Assert.Null(held.GetLicenseInfo());
            Assert.Equal(LicenseStatus.Release, held.GetLicenseStatus());
        }

        [Fact]
        public void SetSettingsRefusesAPortThatIsNotANumberUpTo65535() {
            using (var run = new LicenseClientServiceRun()) {
                // Port 0 is accepted. "abc", 65536 and null are refused, and the first settings
                // stay in place.
                Assert.True(run.Settings.SetSettings(new LicenseServerInfo() { ServerName = "licence-host", PortNumber = "0" }));
                Assert.False(run.Settings.SetSettings(new LicenseServerInfo() { ServerName = "other", PortNumber = "abc" }));
                Assert.False(run.Settings.SetSettings(new LicenseServerInfo() { ServerName = "other", PortNumber = "65536" }));
                Assert.False(run.Settings.SetSettings(null));
                LicenseServerInfo settings = run.Settings.GetSettings();
                Assert.Equal("licence-host", settings.ServerName);
                Assert.Equal("0", settings.PortNumber);
            }
        }

        // Nothing here grants a licence: these begin behind the licence check, with a licence held as a granted one leaves it.
        class LicensedService : LicenseClientWindowsService {
            /// <summary>
            /// processes starts as an empty list so tests can add the processes the licence is held
            /// for. The licence is set directly, without any check.
            /// </summary>
            public LicensedService(bool network, string port) {
                processes = new System.Collections.Generic.List<Process>();
                userInfo.IsNetworkLicense = network;
                SetOptions("localhost", port);
                SetLicense("WR12-0001", "secret", "7d1c");
            }
            /// <summary>
            /// Calls TimerElapsed by hand with a null sender and null args, so each Tick is one
            /// timer round at a moment the test chooses.
            /// </summary>
            public void Tick() {
                TimerElapsed(null, null);
            }
        }

        [Fact]
        public void ReleaseLicenseDropsTheHeldLicence() {
            using (var run = new LicenseClientServiceRun())
                run.Client.ReleaseLicense();
            var held = new LicensedService(false, "14050");
            var service = new LicenseClientService() { service = held };
            service.ReleaseLicense();
            Assert.Null(service.GetLicenseInfo());
            Assert.Equal(LicenseStatus.Release, service.GetLicenseStatus());
        }

        [Fact]
        public void TheTimerReleasesANetworkLicenceWhenNoProcessIsLeftOrTheServerDoesNotConfirmIt() {
            string port = FreePort();
            ServiceHost server = LicenseServer.Open("localhost", port);
            try {
                var exited = new LicensedService(true, port);
                // Starts true, which exits at once, and waits so that the process has ended before
                // the tick.
                exited.processes.Add(Process.Start("true"));
                exited.processes[0].WaitForExit();
                exited.Tick();
                // The ended process is removed from the list, and with no process left the licence
                // is released.
                Assert.Empty(exited.processes);
                Assert.Null(exited.LicenseInfo);
                Assert.Equal(LicenseStatus.Release, exited.LicenseStatus);

                // With the current process still running, the licence is checked against the
                // server, which does not confirm it. The result is NotFound and the licence is
                // dropped, but the process stays listed.
                var running = new LicensedService(true, port);
                running.processes.Add(Process.GetCurrentProcess());
                running.Tick();
                Assert.Single(running.processes);
                Assert.Null(running.LicenseInfo);
                Assert.Equal(LicenseStatus.NotFound, running.LicenseStatus);

                // A standalone licence keeps its licence info after the tick.
                var standalone = new LicensedService(false, port);
                standalone.Tick();
                Assert.NotNull(standalone.LicenseInfo);
            }
            finally {
                server.Close();
            }
        }
    }
}
