using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace WelnoRex.Tests.Scripting
{
    // The CAD program's start as users run it: mono ObleTia.WelnoRex.Start.exe [script.csx ...].
    public class StartTests
    {
        /// <summary>
        /// The start project is built with the same configuration as the tests, so the name of the
        /// folder above the test output folder picks its output folder.
        /// </summary>
        private static readonly string ExePath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "../../../../004_ObleTiaWelnoRexStart/bin", new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name, "net48", "ObleTia.WelnoRex.Start.exe"));

        // Starts a copy of the exe and its exe.config (the program's assemblies stay where they were built) in a folder
        // with scripts under its script path: the preload compiles while the first script does.
        private static string Start(string arguments, string typed)
        {
            var host = new Host();
            host.Copy("Scripts", "Scripts");
            string exe = Path.Combine(host.Folder, Path.GetFileName(ExePath));
            File.Copy(ExePath, exe);
            File.Copy(ExePath + ".config", exe + ".config");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            };
            // Only the exe and its config are copied, so MONO_PATH points at the build folder to
            // let the copy load the program's assemblies.
            start.EnvironmentVariables["MONO_PATH"] = Path.GetDirectoryName(ExePath);
            using (Process process = Process.Start(start))
            {
                process.StandardInput.Write(typed);
                // Closing input ends the typed lines, so the script window reaches end of input
                // and the process can exit.
                process.StandardInput.Close();
                // Output is read to the end before waiting, because a full output pipe would block
                // the child and the wait would never return.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        // A script file named on the command line reads the document through Application.
        [Fact]
        public void RunsTheScriptFilesNamedOnTheCommandLine()
        {
            string script = Path.Combine(Host.Input, "ReadDocument.csx");
            Assert.Equal("Layer1, 1 drawing\n" + script + ": True\n", Start("\"" + script + "\"", ""));
        }

        // Typed lines keep their state in the script window; a line with an error reports it.
        [Fact]
        public void RunsTheTypedLinesInTheScriptWindow()
        {
            // The first line keeps x as 2, so the second prints 2 * 21 = 42; the third line is cut
            // off after the operator and gives CS1733.
            string[] output = Start("", "int x = 2;\nx * 21\nx *\n").Split('\n');
            Assert.Equal("42", output[0]);
            Assert.Contains("error CS1733", output[1]);
        }
    }
}
