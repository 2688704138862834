using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObleTia.WelnoRex.Start;
using VallaTra;
using VstaIntegration;
using Xunit;

namespace WelnoRex.Tests.Scripting
{
    // The application joined to add-ins and scripts as the start joins them, with its AddIns and Scripts folders
    // in a temporary folder of the test's own.
    internal class Host
    {
        /// <summary>
        /// The test input is copied beside the test output.
        /// </summary>
        internal static readonly string Input = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripting", "Input");

        /// <summary>
        /// A new folder per Host, so tests never share files.
        /// </summary>
        internal readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        internal ApplicationClass App;
        internal VstaRunTimeIntegration Integration;

        internal string AddIns => Path.Combine(Folder, "AddIns");

        internal string Scripts => Path.Combine(Folder, "Scripts");

        /// <summary>
        /// The current layer's name, which Recorder and the scripts write so a test can see what
        /// ran.
        /// </summary>
        internal string Layer => App.ActiveDocument.LayerTable.CurrentLayer.Name;

        internal Host Connect()
        {
            // A new application on every Connect; the files under Folder stay, so a reconnect
            // reads what the last one left.
            App = new ApplicationClass();
            Integration = Program.Connect(App, new List<string> { AddIns }, new List<string> { Scripts });
            return this;
        }

        // Copies a folder of the test input into the test's folder.
        internal string Copy(string input, string to)
        {
            string from = Path.Combine(Input, input);
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // The + 1 skips the separator: from …/Input/Scripts and
                // …/Input/Scripts/Tools/manifest.xml gives Tools/manifest.xml.
                string target = Path.Combine(Folder, to, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // File.Copy does not overwrite, so copying to a place that already holds a copied
                // file throws.
                File.Copy(file, target);
            }
            return Path.Combine(Folder, to);
        }

        // Builds an add-in DLL from C# source, on the program's library.
        internal string BuildAddIn(string dll, string source, params Type[] references)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(dll));
            // object's assembly is always referenced; the types passed add the others.
            var metadata = new List<MetadataReference> { MetadataReference.CreateFromFile(typeof(object).Assembly.Location) };
            foreach (Type type in references)
            {
                metadata.Add(MetadataReference.CreateFromFile(type.Assembly.Location));
            }
            var compilation = CSharpCompilation.Create(Path.GetFileNameWithoutExtension(dll), new[] { CSharpSyntaxTree.ParseText(source) },
                metadata, new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
            // False here means the source did not compile.
            Assert.True(compilation.Emit(dll).Success);
            return dll;
        }

        // A line typed in the script window.
        internal ScriptResult Type(string code)
        {
            var result = new ScriptResult();
            // The outcome, such as ErrorMessage, is filled into result.
            Integration.Scripting.RunWindowScript(code, result);
            return result;
        }
    }
}
