using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using ObleTia.WelnoRex;
using VallaTra;
using VstaIntegration;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("WelnoRex.Tests")]

namespace ObleTia.WelnoRex.Start
{
    // The CAD program's start: creates the application with its first document, joins the add-ins and scripts
    // to it, runs the script files named on the command line, else each line typed into the script window, and ends.
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            ApplicationClass application = new ApplicationClass();
            VstaRunTimeIntegration integration = Connect(application, ConfiguredPaths("AddInPaths"), ConfiguredPaths("ScriptPaths"));
            application.ActivateDocument();

            if (args.Length > 0)
            {
                foreach (string scriptFile in args.TakeWhile(scriptFile => !application.HasQuit))
                {
                    Console.WriteLine(scriptFile + ": " + integration.Scripting.RunScriptFile(Path.GetFullPath(scriptFile)));
                }
            }
            else
            {
                string line;
                while (!application.HasQuit && (line = Console.ReadLine()) != null)
                {
                    ScriptResult result = new ScriptResult();
                    if (integration.Scripting.RunWindowScript(line, result))
                    {
                        if (result.ReturnValue != null)
                        {
                            Console.WriteLine(result.ReturnValue);
                        }
                    }
                    else
                    {
                        Console.WriteLine(result.ErrorMessage);
                    }
                }
            }

            integration.Disconnect();
        }

        // Finds the add-ins and scripts, loads the add-ins set to load and hands the application's events to the event scripts.
        internal static VstaRunTimeIntegration Connect(ApplicationClass application, List<string> addInPaths, List<string> scriptPaths)
        {
            VstaRunTimeIntegration integration = new VstaRunTimeIntegration { AddInPaths = addInPaths, ScriptPaths = scriptPaths };
            integration.Connect(application, false);
            integration.LoadAddIns(AppDomain.CurrentDomain);

            foreach (EventInfo eventInfo in typeof(Application).GetEvents())
            {
                string eventName = typeof(Application).FullName + "." + eventInfo.Name;
                Action<object, EventArgs> runEventScript = (sender, e) => integration.Scripting.RunEventScript(eventName, sender, e);
                eventInfo.AddEventHandler(application, Delegate.CreateDelegate(eventInfo.EventHandlerType, runEventScript.Target, runEventScript.Method));
            }
            return integration;
        }

        // A list of folders in the exe.config, separated by ';', relative to the exe's folder.
        private static List<string> ConfiguredPaths(string key)
        {
            return ConfigurationManager.AppSettings[key].Split(';').Select(path => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path)).ToList();
        }
    }
}
