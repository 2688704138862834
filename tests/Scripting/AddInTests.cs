/*
 * Runs the add-in lifecycle through a Host, which compiles Recorder.cs into a DLL in a folder
 * under the add-in path and connects a new application to it. Recorder appends the name of each
 * entry-point call to the current layer's name, so host.Layer shows which calls the program made
 * and in what order, starting from "Layer1". Loading, unloading and adding take effect at once.
 * Updates and deletions only take effect at the next Connect.
 */
using System.IO;
using ObleTia.WelnoRex;
using VstaIntegration;
using Xunit;

namespace WelnoRex.Tests.Scripting
{
    // Add-ins, each in a folder of its own under the add-in path, with the DLL that the test builds.
    [Collection("Scripting")]
    public class AddInTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test gets its own Host
        /// and its own temporary folder.
        /// </summary>
        private readonly Host host = new Host();

        /// <summary>
        /// Compiles Recorder against the assembly that holds Application, which is what makes the
        /// DLL an add-in, and returns the DLL path.
        /// </summary>
        private string BuildRecorder(string dir)
        {
            return host.BuildAddIn(Path.Combine(dir, "Recorder.dll"), File.ReadAllText(Path.Combine(Host.Input, "AddIn", "Recorder.cs")), typeof(Application));
        }

        [Fact]
        public void ConnectLoadsTheAddInsSetToLoadAndDisconnectUnloadsThem()
        {
            string dir = Path.Combine(host.AddIns, "Recorder");
            BuildRecorder(dir);
            // The config is written before Connect because Connect reads it to decide which
            // add-ins to load.
            File.WriteAllText(Path.Combine(dir, "Recorder.config.xml"), "<WelnoRexAddIn><LoadBehavior>1</LoadBehavior></WelnoRexAddIn>");

            host.Connect();
            Assert.Equal(1, host.Integration.AddInCount);
            Assert.True(host.Integration.GetAddInInfo(0).Loaded);
            // "Layer1" is the starting name, followed by the three start-up calls in the order the
            // program makes them.
            Assert.Equal("Layer1 Initialize InitializeDataBindings FinishInitialization", host.Layer);

            host.Integration.Disconnect();
            Assert.EndsWith("FinishInitialization OnShutdown", host.Layer);
            // Disconnect leaves the add-in's load setting in its config file unchanged.
            Assert.Contains("<LoadBehavior>1</LoadBehavior>", File.ReadAllText(Path.Combine(dir, "Recorder.config.xml")));
        }

        [Fact]
        public void AddInsAreLoadedUnloadedUpdatedAndDeleted()
        {
            VstaRunTimeIntegration integration = host.Connect().Integration;
            string dir = Path.Combine(host.AddIns, "Recorder");
            BuildRecorder(dir);
            // The add-in is added after Connect, so Connect did not find it. AddAddIn returns its
            // index, and the false argument leaves it unloaded.
            Assert.Equal(0, integration.AddAddIn(dir, false));
            Assert.False(integration.GetAddInInfo(0).Loaded);
            Assert.True(integration.LoadAddIn(null, 0));
            Assert.True(integration.UnloadAddIn(0));
            Assert.Equal("Layer1 Initialize InitializeDataBindings FinishInitialization OnShutdown", host.Layer);

            // An update waits for the next start, which copies the new files in.
            string update = host.Copy("AddInUpdate", "Update");
            Assert.True(integration.UpdateAddIn(0, update));
            // A deletion is refused while an update is still waiting.
            Assert.False(integration.DeleteAddIn(0));
            integration.Disconnect();
            integration = host.Connect().Integration;
            // The name now comes from the updated files, and the update folder is gone after they
            // are copied in.
            Assert.Equal("Recorder 2", integration.GetAddInInfo(0).Name);
            Assert.False(Directory.Exists(update));

            // So does a deletion.
            Assert.True(integration.DeleteAddIn(0));
            integration.Disconnect();
            Assert.Equal(0, host.Connect().Integration.AddInCount);
            Assert.False(Directory.Exists(dir));
        }

        // Only a DLL built on ObleTia.WelnoRex.Library is an add-in.
        [Fact]
        public void ADllNotBuiltOnTheLibraryIsNotLoaded()
        {
            // This DLL references only the core library, so Connect lists it at index 0 but marks
            // it as a load error.
            host.BuildAddIn(Path.Combine(host.AddIns, "Other", "Other.dll"), "public class Other { }");
            VstaRunTimeIntegration integration = host.Connect().Integration;
            Assert.False(integration.LoadAddIn(null, 0));
            Assert.True(integration.GetAddInInfo(0).IsLoadError);
        }
    }
}
