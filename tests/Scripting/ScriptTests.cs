/*
 * Exercises the scripting part of the integration on a new Host per test. The Connect helper
 * copies the input Scripts folder into the test's script path before connecting, so the Tools
 * package and the event script folder are found at start. Tests that need an empty script path
 * call host.Connect directly. Scripts report what they did by setting the current layer's name,
 * which host.Layer reads back. Host.Type runs one line in the script window and returns its
 * ScriptResult.
 */
using System.IO;
using System.Linq;
using System.Threading;
using VstaIntegration;
using Xunit;

namespace WelnoRex.Tests.Scripting
{
    // Scripts under the script path (a package with two menu entries, an event script folder) and typed code.
    [Collection("Scripting")]
    public class ScriptTests
    {
        private readonly Host host = new Host();

        /// <summary>
        /// The copy must come before Connect, because scripts are only found when the program
        /// connects.
        /// </summary>
        private VstaIntegration.Scripting Connect()
        {
            host.Copy("Scripts", "Scripts");
            return host.Connect().Integration.Scripting;
        }

        [Fact]
        public void ScriptsAreListedRunAddedUpdatedAndDeleted()
        {
            VstaIntegration.Scripting scripting = Connect();
            // The copied path holds one package, "Tools", which has two menu entries; entry 1 is
            // "Second".
            Assert.Equal(1, scripting.ScriptCount);
            Assert.Equal("Tools", scripting.GetScriptInfo(0).Name);
            Assert.Equal(2, scripting.ScriptMenuCount);
            Assert.Equal("Second", scripting.GetScriptMenuInfo(1).Menu);
            Assert.True(scripting.RunScriptMenu(1));
            Assert.Equal("Second", host.Layer);

            string extra = host.Copy("Extra", "Extra");
            // AddScript returns the new package's index. Its menu entries are numbered after those
            // of Tools.
            Assert.Equal(1, scripting.AddScript(extra));
            Assert.Equal("Extra", scripting.GetScriptMenuInfo(3).Menu);
            // The Replace renames every menu entry whose name starts with "Extra". The change
            // takes effect only through UpdateScript, which reads the manifest again.
            File.WriteAllText(Path.Combine(extra, "manifest.xml"), File.ReadAllText(Path.Combine(extra, "manifest.xml")).Replace("<Menu>Extra", "<Menu>Extra 2"));
            Assert.True(scripting.UpdateScript(1));
            Assert.Equal("Extra 2", scripting.GetScriptMenuInfo(2).Menu);
            // Deleting a package removes it from the list and removes its folder from disk.
            Assert.True(scripting.DeleteScript(1));
            Assert.Equal(1, scripting.ScriptCount);
            Assert.False(Directory.Exists(extra));
        }

        // An update must keep the script's ID.
        [Fact]
        public void AnUpdateWithAnotherIdIsRefused()
        {
            VstaIntegration.Scripting scripting = Connect();
            string manifest = Path.Combine(host.Scripts, "Tools", "manifest.xml");
            // The Replace changes the ID in the manifest on disk. UpdateScript refuses the changed
            // manifest, and the loaded ID stays "tools".
            File.WriteAllText(manifest, File.ReadAllText(manifest).Replace("<ID>tools", "<ID>other"));
            Assert.False(scripting.UpdateScript(0));
            Assert.Equal("tools", scripting.GetScriptInfo(0).ID);
        }

        [Fact]
        public void AnEventScriptRunsWhenTheApplicationRaisesItsEventAndCancelsIt()
        {
            Connect();
            // Quit() runs without an error, but the event script in the copied folder cancels the
            // quit, so HasQuit stays false.
            Assert.Null(host.Type("Quit();").ErrorMessage);
            Assert.False(host.App.HasQuit);
        }

        [Fact]
        public void AStepRunRunsTheCodeBeforeTheBlocksThenEachBlockWithTheCodeBeforeIt()
        {
            VstaIntegration.Scripting scripting = host.Connect().Integration.Scripting;
            string path = Path.Combine(Host.Input, "Step.csx");
            // Step.csx is read straight from the input folder; the layer names show what ran at
            // each step.
            Assert.True(scripting.StartRunStepScriptFile(path, out _, out _));
            Assert.Equal("A", host.Layer);
            Assert.True(scripting.RunNextStepScriptFile(false, out _, out _));
            Assert.Equal("B", host.Layer);
            // The run stays open until its last block has run, and IsRunningStepScriptFile turns
            // false after that.
            Assert.True(scripting.IsRunningStepScriptFile());
            Assert.True(scripting.RunNextStepScriptFile(false, out _, out _));
            Assert.Equal("BCD", host.Layer);
            Assert.False(scripting.IsRunningStepScriptFile());
        }

        [Fact]
        public void AHeaderCommentIsWrittenAndRead()
        {
            // Header comments are plain text work, so an integration that was never connected is
            // enough.
            VstaIntegration.Scripting scripting = new VstaRunTimeIntegration().Scripting;
            Assert.True(scripting.SetScriptFileComment("int a = 1;\n", "Sets a.", out string code));
            Assert.True(scripting.SetScriptFileComment(code, "Sets a to 1.", out code));
            // The second call replaces the first comment instead of adding a second one. The
            // comment goes in a block comment directly before the code.
            Assert.Equal("/*\nSets a to 1.\n*/int a = 1;\n", code);
            Assert.Equal("Sets a to 1.", scripting.GetScriptFileComment(code));
        }

        [Fact]
        public void AResetScriptWindowForgetsItsState()
        {
            VstaIntegration.Scripting scripting = host.Connect().Integration.Scripting;
            Assert.Null(host.Type("int n = 1;").ErrorMessage);
            Assert.True(scripting.ResetWindowScript());
            // After the reset, n is unknown again; CS0103 is the compiler error for a name that
            // does not exist in the current context.
            Assert.Contains("error CS0103", host.Type("n").ErrorMessage);
        }

        [Fact]
        public void IntelliSenseListsTheMembersAfterADot()
        {
            VstaIntegration.Scripting scripting = host.Connect().Integration.Scripting;
            host.Type("var document = ActiveDocument;");
            // 9 is the caret position: "document." has 9 characters, so the caret sits right after
            // the dot. The variable is known from the line typed before.
            var items = scripting.GetIntelliSenseDataListAsync("document.", 9);
            Assert.Contains(items, item => item.Name == "LayerTable" && item.Kind == ScriptIntelliSenseData.SymbolKind.Property);
        }

        [Fact]
        public void AChangedScriptFileIsCompiledAgain()
        {
            VstaIntegration.Scripting scripting = Connect();
            Assert.True(scripting.RunScriptMenu(0));
            Assert.Equal("First", host.Layer);
            File.WriteAllText(Path.Combine(host.Scripts, "Tools", "First.csx"), "ActiveDocument.LayerTable.CurrentLayer.Name = \"Changed\";");
            // The recompile after the file change is not immediate. The loop reruns entry 0 up to
            // 100 times, 100 ms apart, about 10 seconds, until the new text shows.
            for (int i = 0; i < 100 && host.Layer != "Changed"; i++)
            {
                Thread.Sleep(100);
                scripting.RunScriptMenu(0);
            }
            Assert.Equal("Changed", host.Layer);
        }
    }
}
