/*
 * Finds C# script files (.csx) under the given root folders and runs them through Roslyn
 * scripting, with a ScriptParameterInfo object as the globals. It finds three kinds of script:
 * loose scripts at the top of a root, script packages described by a manifest.xml, and event
 * scripts kept in folders named after events of the host assembly's exported classes.
 * DiscoverScripts must run first, because it stores the application, builds the event key table
 * and starts a one-shot warm-up compile; every later run waits on preLoaded until that compile
 * ends. Compiled Script objects are cached on each ScriptInfo, and FileSystemWatcher callbacks
 * clear the cache so an edited file is recompiled on its next run. The same class also runs a file
 * block by block, keeps an interactive window session alive through a chained ScriptState, reads
 * and writes a file's leading block comment, and builds completion lists with Roslyn's
 * Recommender.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Reflection;

using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.CSharp.Scripting;
using Microsoft.CodeAnalysis.Scripting;
using Microsoft.CodeAnalysis.Text;
using Humanizer;

#region using static
using System.Windows.Forms;

using static ObleTia.WelnoRex.Library.Native;
using static ObleTia.WelnoRex.Library.Base;
#endregion

namespace VstaIntegration
{
	/// <summary>
	/// Every discovered script, the event table and both incremental sessions (step and window) are
	/// instance state. The application reference placed in every ScriptParameterInfo is only
	/// assigned by DiscoverScripts, so the other public calls depend on that call having run.
	/// </summary>
	public class Scripting
	{
		/// <summary>
		/// Menu and loose scripts, in discovery order. The indices taken by GetScriptInfo,
		/// UpdateScript and DeleteScript are positions in this list, so a removal shifts every
		/// later index down by one.
		/// </summary>
		private List<ScriptInfo> scriptList = new List<ScriptInfo>();
		/// <summary>
		/// Root folders from every DiscoverScripts call, added with AddRange. The window session
		/// and IntelliSense also use them as search paths when resolving #load directives.
		/// </summary>
		private List<string> scriptPaths = new List<string>();

		/// <summary>
		/// Keys have the form Namespace.Class.Event. A null value means the event is known but has
		/// no scripts. A missing key means the name is not a known event, and RunEventScript
		/// returns false for it.
		/// </summary>
		private Dictionary<string, List<ScriptInfo>> eventScriptDictionary = new Dictionary<string, List<ScriptInfo>>();

		private ObleTia.WelnoRex.Application application;

        /// <summary>
        /// The same dictionary instance goes into the ScriptParameterInfo of every menu, file,
        /// event, step and window run. Only the warm-up run passes null instead.
        /// </summary>
        private Dictionary<string, object> variables = new Dictionary<string, object>();

        /// <summary>
        /// Each snippet is appended only after it runs successfully in the window session.
        /// </summary>
        private StringBuilder windowScriptCode = new StringBuilder();
        /// <summary>
        /// A null value means the next window snippet starts a fresh session instead of continuing
        /// the previous one.
        /// </summary>
        private Microsoft.CodeAnalysis.Scripting.ScriptState scriptWndState;

        /// <summary>
        /// Built once and then reused by GetScriptOptions; callers derive per-call copies from it.
        /// </summary>
        private Microsoft.CodeAnalysis.Scripting.ScriptOptions scriptOptions;

		private AdhocWorkspace workspace = new AdhocWorkspace();

		/// <summary>
		/// Gates watcher_Changed. It becomes true after a discovery that was not in safe mode and
		/// false again in EndScripts.
		/// </summary>
		private bool initScripting;
		/// <summary>
		/// Starts signaled, so runs never block in safe mode or when nothing was discovered.
		/// DiscoverScripts resets it only when it arms the warm-up timer.
		/// </summary>
		private ManualResetEventSlim preLoaded = new ManualResetEventSlim(true); // a script compiled while the preload compiles aborts Mono

        private string stepScriptFilePath;
        private Microsoft.CodeAnalysis.Scripting.ScriptState stepScriptState;
        /// <summary>
        /// A value of -1 means no step has run yet, so the first step runs the code that comes
        /// before the first block.
        /// </summary>
        private int currentBlock = -1;
		private string stepScriptCode;
		/// <summary>
		/// Top-level brace blocks of the step file, in source order; they mark where each step
		/// ends.
		/// </summary>
		private List<BlockSyntax> blockList;

        private List<FileSystemWatcher> scriptFileWatcherList = new List<FileSystemWatcher>();

        /// <summary>
        /// Counts every entry, including package entries without an EntryPointFile, which
        /// ScriptMenuCount leaves out.
        /// </summary>
        public int ScriptCount => scriptList.Count;

        /// <summary>
        /// Indexes the list directly, so an out-of-range index throws instead of returning null.
        /// </summary>
        public ScriptInfo GetScriptInfo(int index) => scriptList[index];

        public bool IsScriptWindowStateEmpty => scriptWndState == null;

        /// <summary>
        /// Each script with an EntryPointFile adds one menu item plus one item per extra entry
        /// point. For example, script A with an entry point and two extras, B with none, and C with
        /// one entry point give 3 + 0 + 1 = 4.
        /// </summary>
        public int ScriptMenuCount
        {
            get
            {
                int count = 0;
                foreach (var info in scriptList)
				{
					if (!string.IsNullOrEmpty(info.EntryPointFile))
					{
                        count++;
                        count += info.MultiEntryPointFiles.Count;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// Walks the list in the same order as ScriptMenuCount to turn a flat menu index back into
        /// a script. With the A, B, C example: index 0 is A itself, 1 and 2 are clones for A's two
        /// extra entries, 3 is C, and 4 or more returns null.
        /// </summary>
        public ScriptInfo GetScriptMenuInfo(int index)
        {
            int count = 0;
            foreach (var info in scriptList)
			{
				if (!string.IsNullOrEmpty(info.EntryPointFile))
				{
					if (count == index)
						return info;
					count++;
					for (int i = 0; i < info.MultiEntryPointFiles.Count; i++)
					{
						if (count == index)
						{
							// The per-entry overrides below are set on the object DeepClone
							// returns, not on the stored entry.
							ScriptInfo newInfo = info.DeepClone();
							newInfo.EntryPointFile = info.MultiEntryPointFiles[i];
							// When MultiMenus has fewer items than MultiEntryPointFiles, the file
							// name without its extension becomes the label.
							newInfo.Menu = i < info.MultiMenus.Count ? info.MultiMenus[i] : Path.GetFileNameWithoutExtension(newInfo.EntryPointFile);
							// MultiScripts holds one compiled script per extra entry, keyed by its
							// position. RunScript writes back into it through CurrentMenu.
							newInfo.Script = info.MultiScripts.ContainsKey(i) ? info.MultiScripts[i] : null;
							// Any value other than -1 tells RunScript to store or clear the
							// compiled script in MultiScripts slot i as well.
							newInfo.CurrentMenu = i;

							if (!string.IsNullOrEmpty(newInfo.EntryPointFile))
							{
								newInfo.Location = Path.Combine(newInfo.Dir, newInfo.EntryPointFile);
							}

							// Each locale takes its own entry point and menu text for slot i. A
							// locale with fewer items gets empty strings.
							foreach (KeyValuePair<string, ScriptInfo> pair in newInfo.Locales)
							{
								if (i < pair.Value.MultiEntryPointFiles.Count)
									pair.Value.EntryPointFile = pair.Value.MultiEntryPointFiles[i];
								else
									pair.Value.EntryPointFile = "";
								if (i < pair.Value.MultiMenus.Count)
									pair.Value.Menu = pair.Value.MultiMenus[i];
								else
									pair.Value.Menu = "";
							}

                            return newInfo;
						}
						count++;
					}
				}
			}
            return null;
        }

        #region Scripting
        /// <summary>
        /// Does nothing; all setup happens in DiscoverScripts.
        /// </summary>
        public Scripting()
        {
        }

        /// <summary>
        /// Discover Scripts
        /// </summary>
        public void DiscoverScripts(string[] scriptPaths, ObleTia.WelnoRex.Application application, bool safeMode)
        {
            // Stored even in safe mode, so runs started later still receive the application.
            this.application = application;
            this.scriptPaths.AddRange(scriptPaths);

            // In safe mode nothing is discovered and initScripting stays false, so watcher events
            // are ignored and preLoaded stays signaled.
            if (!safeMode)
            {
                // The table must exist before the per-folder calls, because
                // DiscoverInstalledScripts and DiscoverEventScripts test folder names against its
                // keys.
                InitEventScriptTable();
                foreach (string scriptPath in scriptPaths)
                {
                    // Packages come first, and they register their own nested event folders under
                    // the package ID. Loose .csx files follow, and last come event folders at the
                    // root, which get an empty ID.
                    DiscoverInstalledScripts(scriptPath);
                    DiscoverScripts(scriptPath);
                    DiscoverEventScripts(scriptPath, "");
                }

                // The warm-up is armed only when there is at least one loose or package script, or
                // one event has a non-null script list.
                if (scriptList.Count > 0 || eventScriptDictionary.Values.Any(value => value != null))
                {
                    // Thread와 다른 분위기를 만들기 위해 Timer 로 실행
                    System.Threading.Timer preLoadTimer = new System.Threading.Timer(async (object obj) =>
                    {
                        ((System.Threading.Timer)obj).Dispose();
                        // The timer made with only a callback passes itself as the state object,
                        // so the callback can dispose it. PreLoadScript swallows its own
                        // exceptions and returns null, so Set is still reached after a failed
                        // warm-up.
                        await PreLoadScript(application);
                        preLoaded.Set();
                    });
                    // The event is reset before the timer is armed, so no run started after this
                    // point can get past Wait before the warm-up ends.
                    preLoaded.Reset();
                    // The timer was created with an infinite due time. This makes it fire once
                    // after 10 ms, and a period of 0 means it does not repeat.
                    preLoadTimer.Change(10, 0);
                }
                // Set even when no scripts were found, so watchers created later still react.
                initScripting = true;
            }
        }

        /// <summary>
        /// Resets only initScripting, the watchers, scriptList and the event table. scriptPaths,
        /// variables and the window and step sessions keep their contents, and RunEventScript
        /// returns false for every name until discovery runs again.
        /// </summary>
        public void EndScripts()
        {
			initScripting = false;
			foreach (var watcher in scriptFileWatcherList)
            {
                watcher.EnableRaisingEvents = false;
            }
            scriptFileWatcherList.Clear();
			scriptList.Clear();
			eventScriptDictionary.Clear();
		}

        /// <summary>
        /// Looks only at .csx files directly in the folder. Each one becomes an entry whose
        /// Location and EntryPointFile are both the full path.
        /// </summary>
        private void DiscoverScripts(string scriptPath)
        {
            if (!Directory.Exists(scriptPath))
                return;

            string[] fileList = Directory.GetFiles(scriptPath, "*.csx", SearchOption.TopDirectoryOnly);
            this.scriptList.AddRange(fileList.Select(scriptFile => new ScriptInfo()
            {
                Location = scriptFile,
                EntryPointFile = scriptFile,
                Name = Path.GetFileNameWithoutExtension(scriptFile)
            }));

            // Goes over the whole list, including entries from earlier roots and packages.
            // UpdateScriptInfo only fills an empty Name or Menu and a null FileUpdatedTime, so
            // entries already processed keep their values.
            foreach (var info in scriptList)
            {
                UpdateScriptInfo(info);
            }

            // Not recursive; subfolders are watched either by their package watcher or by
            // DiscoverEventScripts.
            StartScriptFileWatch(scriptPath, false);
        }

        /// <summary>
        /// A folder without a dot names an event of Application. A dotted folder name is tried as a
        /// full key first and then with each namespace of the host assembly in front of it. For
        /// example, a folder Shape.Moved would be tried as Shape.Moved and then as N.Shape.Moved
        /// for each namespace N.
        /// </summary>
        private void DiscoverEventScripts(string scriptPath, string scriptID)
        {
            if (!Directory.Exists(scriptPath))
                return;

            var codeNamespace = typeof(ObleTia.WelnoRex.Application).Assembly.GetTypes().Select(type => type.Namespace).Distinct();

            string[] eventDirList = Directory.GetDirectories(scriptPath, "*.*", SearchOption.TopDirectoryOnly);
            foreach (var eventDir in eventDirList)
            {
                string eventDirName = Path.GetFileName(eventDir);
                // This local list hides the scriptList field; everything in this loop works on the
                // event's list.
                List<ScriptInfo> scriptList = null;

                if (eventDirName.IndexOf(".") == -1)
                {
                    // Plain names that are not an Application event are skipped entirely.
                    eventDirName = typeof(ObleTia.WelnoRex.Application).FullName + "." + eventDirName;
                    if (!eventScriptDictionary.TryGetValue(eventDirName, out scriptList))
                        continue;
                }
                else
                {
                    // If no candidate matches, scriptList is left null and eventDirName keeps the
                    // folder name. A dotted folder that holds .csx files is then registered under
                    // its own name as a new key.
                    if (!eventScriptDictionary.TryGetValue(eventDirName, out scriptList))
                    {
                        foreach (var cn in codeNamespace)
                        {
                            string newEventDirName = cn + "." + eventDirName;
                            if (eventScriptDictionary.TryGetValue(newEventDirName, out scriptList))
                            {
                                eventDirName = newEventDirName;
                                break;
                            }
                        }
                    }
                }
                string[] scriptFileList = Directory.GetFiles(eventDir, "*.csx", SearchOption.TopDirectoryOnly);
                // Folders without .csx files add nothing, so a known event keeps its null value.
                if (scriptFileList.Length == 0)
                    continue;
                // The list for an event is created when its first scripts are found, which
                // replaces the null placeholder.
                if (scriptList == null)
                {
                    scriptList = new List<ScriptInfo>();
                    eventScriptDictionary[eventDirName] = scriptList;
                }
                // ID tags each script with its owning package, so UpdateScript and DeleteScript
                // can remove exactly those scripts later. Root-level event scripts get the empty
                // ID.
                scriptList.AddRange(scriptFileList.Select(scriptFile => new ScriptInfo()
                {
                    Location = scriptFile,
                    Name = Path.GetFileNameWithoutExtension(scriptFile),
                    ID = scriptID
                }));

                // Only root-level event folders get a watcher of their own. Folders inside a
                // package are covered by the recursive watcher that AddScript starts.
                if (string.IsNullOrEmpty(scriptID))
                    StartScriptFileWatch(eventDir, false);
            }
        }

        /// <summary>
        /// Does the opposite of DiscoverEventScripts. Every top-level folder whose name does not
        /// resolve to a known event key is treated as a package and handed to AddScript, which
        /// returns -1 when the folder has no readable manifest.xml.
        /// </summary>
        private void DiscoverInstalledScripts(string scriptPath)
        {
            if (!Directory.Exists(scriptPath))
                return;

            var codeNamespace = typeof(ObleTia.WelnoRex.Application).Assembly.GetTypes().Select(type => type.Namespace).Distinct();

            string[] eventDirList = Directory.GetDirectories(scriptPath, "*.*", SearchOption.TopDirectoryOnly);
            foreach (var eventDir in eventDirList)
            {
                string eventDirName = Path.GetFileName(eventDir);
                List<ScriptInfo> scriptList = null;

                if (eventDirName.IndexOf(".") == -1)
                {
                    eventDirName = typeof(ObleTia.WelnoRex.Application).FullName + "." + eventDirName;
                    if (eventScriptDictionary.TryGetValue(eventDirName, out scriptList))
                    {
                        continue;
                    }
                }
                else
                {
                    // Uses the same resolution as DiscoverEventScripts: the name as a key first,
                    // then with each namespace prefix.
                    bool foundNamespace = eventScriptDictionary.TryGetValue(eventDirName, out scriptList);
                    if (!foundNamespace)
                    {
                        foreach (var cn in codeNamespace)
                        {
                            string newEventDirName = cn + "." + eventDirName;
                            if (eventScriptDictionary.TryGetValue(newEventDirName, out scriptList))
                            {
                                foundNamespace = true;
                                break;
                            }
                        }
                    }
                    if (foundNamespace)
                    {
                        continue;
                    }
                }
                AddScript(eventDir);
            }
        }

        /// <summary>
        ///Add Script
        /// </summary>
        public int AddScript(string scriptDir)
        {
            if (!Directory.Exists(scriptDir))
                return -1;

			var info = new ScriptInfo();
            // Dir must be set before the manifest is read, because LoadScriptManifestItem builds
            // Location by combining Dir with EntryPointFile.
            info.Dir = scriptDir;
			info.ManifestPath = Path.Combine(scriptDir, "manifest.xml");

			// manifest.xml 파일 읽기!!!
			if (!LoadScriptManifest(info))
				return -1;

            // UpdateScriptInfo returns true on every path, so this check does not reject a
            // package.
            if (!UpdateScriptInfo(info))
                return -1;
            this.scriptList.Add(info);

            // Event folders inside the package are registered with the package ID read from the
            // manifest.
            DiscoverEventScripts(scriptDir, info.ID);

            // The recursive watcher covers the package's entry points and its nested event
            // folders.
            StartScriptFileWatch(scriptDir, true);

            return this.scriptList.IndexOf(info);
        }

        /// <summary>
        /// Reads the manifest again into a new ScriptInfo. The entry is replaced only if the ID is
        /// unchanged, and because the object is new, the compiled script cache starts empty.
        /// </summary>
        public bool UpdateScript(int index)
        {
			if (index < 0 || index >= this.scriptList.Count)
				return false;
			ScriptInfo oldInfo = this.scriptList[index];
			ScriptInfo info = new ScriptInfo();

			string scriptDir = oldInfo.Dir;
			info.Dir = scriptDir;
            info.ManifestPath = oldInfo.ManifestPath;

            // manifest.xml 파일 읽기!!!
            if (!LoadScriptManifest(info))
                return false;

            if (info.ID != oldInfo.ID)
                return false;

            if (!UpdateScriptInfo(info))
                return false;

            this.scriptList[index] = info;
            // ToList forces the lazy Select to run, which turns off every watcher whose Path
            // equals the old folder before those watchers are removed.
            scriptFileWatcherList.Where(w => w.Path == oldInfo.Dir).Select(w =>
            {
                w.EnableRaisingEvents = false;
                return w;
            }).ToList();
            scriptFileWatcherList.RemoveAll(w => w.Path == oldInfo.Dir);
            // Removes every event script tagged with the old ID, then finds them again from disk
            // with the same ID.
            foreach (var scriptList in eventScriptDictionary.Values)
            {
                if (scriptList != null)
                    scriptList.RemoveAll(v => v.ID == oldInfo.ID);
            }

            DiscoverEventScripts(info.Dir, oldInfo.ID);
            StartScriptFileWatch(info.Dir, true);
            return true;
		}

        /// <summary>
        /// Fills in only what is missing: an empty Name or Menu becomes the file name without its
        /// extension, and a null FileUpdatedTime becomes the file's last write time. Returns true
        /// whether or not the file exists.
        /// </summary>
        private bool UpdateScriptInfo(ScriptInfo scriptInfo)
        {
            string scriptFile = scriptInfo.Location;

            if (File.Exists(scriptFile))
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(scriptFile);
                if (string.IsNullOrEmpty(scriptInfo.Name))
                {
                    scriptInfo.Name = Path.GetFileNameWithoutExtension(scriptFile);
                }
                if (string.IsNullOrEmpty(scriptInfo.Menu))
                {
                    scriptInfo.Menu = Path.GetFileNameWithoutExtension(scriptFile);
                }
                if (scriptInfo.FileUpdatedTime == null)
                {
                    scriptInfo.FileUpdatedTime = File.GetLastWriteTime(scriptFile);
                }
            }

            return true;
        }

        /// <summary>
        /// Deletes the folder from disk first. If that fails, a message is shown and the lists are
        /// left as they were. If it succeeds, the entry, its event scripts and its watchers are
        /// removed, and later entries move down one index.
        /// </summary>
        public bool DeleteScript(int index)
        {
            if (index < 0 || index >= this.scriptList.Count)
                return false;
            var info = this.scriptList[index];

            try
            {
                VstaRunTimeIntegration.DeleteDirectory(info.Dir);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
				return false;
			}
            this.scriptList.RemoveAt(index);
            foreach (var scriptList in eventScriptDictionary.Values)
            {
                if (scriptList != null)
                    scriptList.RemoveAll(v => v.ID == info.ID);
            }
            scriptFileWatcherList.Where(w => w.Path == info.Dir).Select(w =>
            {
                w.EnableRaisingEvents = false;
                return w;
            }).ToList();
            scriptFileWatcherList.RemoveAll(w => w.Path == info.Dir);

            return true;
        }

        /// <summary>
        /// Returns false for a null info, a missing file or an XML parse error, which is traced. A
        /// file without an RCScriptManifest root still returns true, with only Dir and ManifestPath
        /// set.
        /// </summary>
        private bool LoadScriptManifest(ScriptInfo scriptInfo)
        {
            if (scriptInfo == null)
                return false;
            string file = scriptInfo.ManifestPath;
            if (!File.Exists(file))
                return false;

            try
            {
                XPathDocument doc = new XPathDocument(file);
                XPathNavigator navigator = doc.CreateNavigator();
                var node = navigator.SelectSingleNode("RCScriptManifest");
                if (node != null)
                {
                    LoadScriptManifestItem(node, scriptInfo);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads every child element if it is present. Values are taken as InnerXml, so entity
        /// references stay in their escaped form. The same method reads Locale elements into
        /// separate ScriptInfo objects.
        /// </summary>
        private bool LoadScriptManifestItem(XPathNavigator node, ScriptInfo scriptInfo)
        {
            if (node == null)
                return false;
            try
            {
                var node_id = node.SelectSingleNode("ID");
                if (node_id != null)
                {
                    var value = node_id.InnerXml;
                    scriptInfo.ID = value;
                }
                var node_EntryPointFile = node.SelectSingleNode("EntryPointFile");
                if (node_EntryPointFile != null)
                {
                    var value = node_EntryPointFile.InnerXml;
                    scriptInfo.EntryPointFile = value;
                    if (!string.IsNullOrEmpty(scriptInfo.EntryPointFile))
                    {
                        string script = Path.Combine(scriptInfo.Dir, scriptInfo.EntryPointFile);
                        scriptInfo.Location = script;
                    }
                }
                // Reads EntryPointFile2, EntryPointFile3 and so on until the first missing number.
                // EntryPointFile2 lands at index 0, which GetScriptMenuInfo pairs with Menu2. If
                // EntryPointFile2, 3 and 5 are present, only 2 and 3 are read.
                int i = 2;
                while (true)
                {
                    var node_EntryPointFile_n = node.SelectSingleNode("EntryPointFile" + i);
                    if (node_EntryPointFile_n == null)
                        break;
                    scriptInfo.MultiEntryPointFiles.Add(node_EntryPointFile_n.InnerXml);
                    i++;
                }
                var node_DisplayName = node.SelectSingleNode("DisplayName");
                if (node_DisplayName != null)
                {
                    var value = node_DisplayName.InnerXml;
                    scriptInfo.Name = value;
                }
                var node_Description = node.SelectSingleNode("Description");
                if (node_Description != null)
                {
                    var value = node_Description.InnerXml;
                    scriptInfo.Description = value;
                }
                var node_Version = node.SelectSingleNode("Version");
                if (node_Version != null)
                {
                    var value = node_Version.InnerXml;
                    // A malformed version string throws. The catch below then stops reading at
                    // this point and leaves every later field unset.
                    scriptInfo.Version = new Version(value);
                }
                var node_PublicDate = node.SelectSingleNode("PublicDate");
                if (node_PublicDate != null)
                {
                    var value = node_PublicDate.InnerXml;
                    // An unparseable date is ignored and LastWriteTime is left as it was.
                    if (DateTime.TryParse(value, out DateTime publicDate))
                        scriptInfo.LastWriteTime = publicDate;
                }
                var node_Publisher = node.SelectSingleNode("Publisher");
                if (node_Publisher != null)
                {
                    var value = node_Publisher.InnerXml;
                    scriptInfo.CompanyName = value;
                }
                var node_Copyright = node.SelectSingleNode("Copyright");
                if (node_Copyright != null)
                {
                    var value = node_Copyright.InnerXml;
                    scriptInfo.LegalCopyright = value;
                }
                var node_DefaultLanguage = node.SelectSingleNode("DefaultLanguage");
                if (node_DefaultLanguage != null)
                {
                    var value = node_DefaultLanguage.InnerXml;
                    scriptInfo.DefaultLanguage = value;
                }
                var node_SupportedLanguages = node.SelectSingleNode("SupportedLanguages");
                if (node_SupportedLanguages != null)
                {
                    var value = node_SupportedLanguages.InnerXml;
                    // Splits on ';' without trimming, so "en; ko" gives "en" and " ko", and an
                    // empty element gives one empty string.
                    scriptInfo.SupportedLanguages.AddRange(value.Split(';'));
                }
                var node_TargetMinimumVersion = node.SelectSingleNode("TargetMinimumVersion");
                if (node_TargetMinimumVersion != null)
                {
                    var value = node_TargetMinimumVersion.InnerXml;
                    scriptInfo.TargetMinimumVersion = value;
                }
                var node_Menu = node.SelectSingleNode("Menu");
                if (node_Menu != null)
                {
                    var value = node_Menu.InnerXml;
                    scriptInfo.Menu = value;
                }
                // Reads Menu2, Menu3 and so on with the same rule as the numbered entry points, so
                // the two lists line up by position.
                i = 2;
                while (true)
                {
                    var node_Menu_n = node.SelectSingleNode("Menu" + i);
                    if (node_Menu_n == null)
                        break;
                    scriptInfo.MultiMenus.Add(node_Menu_n.InnerXml);
                    i++;
                }
                // Each Locale child is read recursively into its own ScriptInfo and keyed by its
                // language attribute, which is an empty string when the attribute is missing. A
                // repeated language makes Dictionary.Add throw, and the catch below ends the read.
                var node_Locales = node.SelectChildren("Locale", "");
                if (node_Locales != null)
                {
                    foreach (XPathNavigator node_Locale in node_Locales)
                    {
                        string nameLanguage = node_Locale.GetAttribute("language", "");
                        ScriptInfo newInfo = new ScriptInfo();
                        if (LoadScriptManifestItem(node_Locale, newInfo))
                        {
                            if (scriptInfo.Locales == null)
                                scriptInfo.Locales = new Dictionary<string, ScriptInfo>();
                            scriptInfo.Locales.Add(nameLanguage, newInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Event Script Name Table 초기화 
        /// </summary>
        private void InitEventScriptTable()
        {
            eventScriptDictionary.Clear();

            var scriptBaseClasses = typeof(ObleTia.WelnoRex.Application).Assembly.GetExportedTypes().Where(exportedType => exportedType.IsClass && !exportedType.IsSubclassOf(typeof(EventArgs)) && exportedType != typeof(ObleTia.WelnoRex.ApplicationEntryPoint) && exportedType.BaseType != typeof(MulticastDelegate));

            foreach (var scriptBaseClass in scriptBaseClasses)
            {
                var events = scriptBaseClass.GetEvents();
                foreach (var eventInfo in events)
                {
                    string key = scriptBaseClass.FullName + "." + eventInfo.Name;

                    if (!eventScriptDictionary.ContainsKey(key))
                        eventScriptDictionary.Add(key, null);
                }
            }
        }

        /// <summary>
        /// PreLoadScript
        /// </summary>
        private async Task<ScriptState<object>> PreLoadScript(ObleTia.WelnoRex.Application application)
        {
            string script = @"
				Application app = Application;
				";
            var paramInfo = new ObleTia.WelnoRex.Scripting.ScriptParameterInfo(application, null, null, null, null);
            try
            {
                var state = await CSharpScript.RunAsync(script, GetScriptOptions(), paramInfo, typeof(ObleTia.WelnoRex.Scripting.ScriptParameterInfo), default(CancellationToken));
                return state;
            }
            catch
            {
                return null;
            }
        }

		/// <summary>
		/// Watches only .csx files, for changes in last write time or size. Only Changed is
		/// subscribed, so created and renamed files raise nothing here.
		/// </summary>
		public void StartScriptFileWatch(string scriptPath, bool includeSubDirs)
        {
            FileSystemWatcher watcher = new FileSystemWatcher();
            watcher.Path = scriptPath;
            watcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.Size;
            watcher.Filter = "*.csx";
            watcher.IncludeSubdirectories = includeSubDirs;
            watcher.Changed += new FileSystemEventHandler(watcher_Changed);
            watcher.EnableRaisingEvents = true;
            scriptFileWatcherList.Add(watcher);
        }

        /// <summary>
        /// Runs on a watcher thread. The lock on the ScriptInfo is the same one RunScript holds, so
        /// a run in progress finishes before its cached script is dropped. The next run then
        /// compiles the file again.
        /// </summary>
        private void watcher_Changed(object source, FileSystemEventArgs e)
        {
            if (!initScripting)
                return;

            if (e.ChangeType == WatcherChangeTypes.Changed || e.ChangeType == WatcherChangeTypes.Deleted)
            {
                var searchScript = scriptList.FirstOrDefault(info => info.Location == e.FullPath);
                if (searchScript != null)
                {
					// Script 초기화, 컴파일 재 실행 때 수정된 파일로 실행!
                    lock (searchScript)
                        searchScript.Script = null;
                }
                else
                {
                    // Searched only when no menu or loose script matched the path; the search
                    // stops at the first match.
                    foreach (var scriptList in eventScriptDictionary.Values.Where(lists => lists != null))
                    {
                        searchScript = scriptList.FirstOrDefault(info => info.Location == e.FullPath);
                        if (searchScript != null)
                        {
                            // Script 초기화, 컴파일 재 실행 때 수정된 파일로 실행!
                            lock (searchScript)
                            {
                                searchScript.Script = null;
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RunScriptMenu
        /// </summary>
        public bool RunScriptMenu(int index)
        {
            if (index < 0 || index >= ScriptMenuCount)
                return false;
            var info = GetScriptMenuInfo(index);

            try
            {
                var paramInfo = new ObleTia.WelnoRex.Scripting.ScriptParameterInfo(application, info.Location, variables, null, null);
                return RunScript(info, paramInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"{ex.Message}\n\n{info.Location}");
                return false;
            }
        }

        /// <summary>
        /// RunScriptFile
        /// </summary>
        public bool RunScriptFile(string scriptPath)
        {
            try
            {
                var paramInfo = new ObleTia.WelnoRex.Scripting.ScriptParameterInfo(application, scriptPath, variables, null, null);
                return RunScriptFile(scriptPath, paramInfo, out Script script);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"{ex.Message}\n\n{scriptPath}");
                return false;
            }
        }

        /// <summary>
        /// RunScriptEvent
        /// </summary>
        public bool RunEventScript(string eventName, object sender, EventArgs e)
        {
            List<ScriptInfo> scriptList;

            if (!eventScriptDictionary.TryGetValue(eventName, out scriptList))
                return false;

            if (scriptList == null)
                return true;

            foreach (var scriptInfo in scriptList)
            {
                try
                {
                    var paramInfo = new ObleTia.WelnoRex.Scripting.ScriptParameterInfo(application, scriptInfo.Location, variables, sender, e);
                    RunScript(scriptInfo, paramInfo); // Script File Execute!!!

                    // _Script 처리중에 취소가 되었는지 판단...
                    if (e != null)
                    {
                        // Any EventArgs with a public bool Cancel property, such as
                        // CancelEventArgs, can stop the remaining scripts once a script sets it to
                        // true.
                        PropertyInfo cancel = e.GetType().GetProperty("Cancel");
                        if (cancel != null && cancel.PropertyType == typeof(bool)) // 만약에 cancel 이 있고, bool 이라고 확인!!!
                        {
                            if ((bool)cancel.GetValue(e))	// Cancel 이 True 이면, Event 종료...
                                return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"{ex.Message}\n\n{scriptInfo.Location}");
                }
            }
            return true;
        }

        /// <summary>
        /// RunScript
        /// </summary>
        private bool RunScript(ScriptInfo scriptInfo, ObleTia.WelnoRex.Scripting.ScriptParameterInfo paramInfo)
        {
            string script = scriptInfo.Location;

            lock (scriptInfo)
            {
                try
                {
                    if (!File.Exists(script))
                    {
                        scriptInfo.Script = null;
                        if (scriptInfo.CurrentMenu != -1)
                            scriptInfo.MultiScripts[scriptInfo.CurrentMenu] = null;
                        return false;
                    }

                    // Reuses the compiled script, so an unchanged file is not compiled again.
                    if (scriptInfo.Script != null)
                    {
                        return RunScript(scriptInfo.Script, paramInfo);
                    }

                    // RunScriptFile returns false for an empty or whitespace-only file, so nothing
                    // is cached and the method falls through to return false.
                    if (RunScriptFile(script, paramInfo, out Script script2))
                    {
                        scriptInfo.Script = script2;
                        if (scriptInfo.CurrentMenu != -1)
                            scriptInfo.MultiScripts[scriptInfo.CurrentMenu] = script2;
                        return true;
                    }
                }
                catch
                {
                    throw; // Script File Exception 은 Caller 쪽으로 전달...
                }
            }
            return false;
        }

		/// <summary>
		/// RunScriptFile
		/// </summary>
		private bool RunScriptFile(string scriptPath, ObleTia.WelnoRex.Scripting.ScriptParameterInfo paramInfo, out Script script)
        {
            script = null;

            string code;
            try
            {
                if (!File.Exists(scriptPath))
                {
                    return false;
                }
                code = File.ReadAllText(scriptPath);
                if (string.IsNullOrWhiteSpace(code))
                {
                    return false;
                }
            }
            catch
            {
                throw; // Script File Exception 은 Caller 쪽으로 전달...
            }

            try
            {
                // Relative #load paths in the script resolve against the script's own folder.
                var scriptSourceResolver = ScriptSourceResolver.Default.WithBaseDirectory(Path.GetDirectoryName(scriptPath));
                var scriptOptions = GetScriptOptions().WithSourceResolver(scriptSourceResolver);
                // Script File OnExecute!!!
                Script script2 = CSharpScript.Create(code, scriptOptions, typeof(ObleTia.WelnoRex.Scripting.ScriptParameterInfo));

                RunScript(script2, paramInfo);
                script = script2;
                return true;
            }
            catch
            {
                throw; // Script File Exception 은 Caller 쪽으로 전달...
            }
        }

        /// <summary>
        /// RunScript
        /// </summary>
        private bool RunScript(Script script, ObleTia.WelnoRex.Scripting.ScriptParameterInfo paramInfo)
        {
            try
            {
                preLoaded.Wait();
                script.RunAsync(paramInfo).Wait();
            }
            catch
            {
                throw; // Script File Exception 은 Caller 쪽으로 전달...
            }
            return true;
        }

        /// <summary>
        /// Refuses to start while a step session is active. Only blocks whose parent is a global
        /// statement count as step boundaries, meaning brace blocks written at the top level, not
        /// method bodies. The first step runs immediately.
        /// </summary>
        public bool StartRunStepScriptFile(string scriptPath, out string code, out int endPos)
        {
            code = null;
            endPos = 0;
            if (stepScriptState != null || blockList != null || !string.IsNullOrEmpty(stepScriptCode))
                return false;
            try
            {
                if (!File.Exists(scriptPath))
                {
                    return false;
                }
                stepScriptCode = File.ReadAllText(scriptPath);
                if (string.IsNullOrWhiteSpace(stepScriptCode))
                {
                    return false;
                }
            }
            catch
            {
                throw; // Script File Exception 은 Caller 쪽으로 전달...
            }

            if (string.IsNullOrEmpty(stepScriptCode))
                return false;

            stepScriptFilePath = scriptPath;
            blockList = new List<BlockSyntax>();

            foreach (var node in CSharpSyntaxTree.ParseText(stepScriptCode).GetRoot().DescendantNodes().OfType<BlockSyntax>())
            {
                if (node.Parent is GlobalStatementSyntax)
                    blockList.Add(node);
            }
            // Returns the executed text and the index of its last character through code and
            // endPos.
            return RunNextStepScriptFile(false, out code, out endPos);
        }

        /// <summary>
        /// Each call runs the next slice of the file as a submission chained on the previous state.
        /// Take a 100-character file with one block spanning 20..50. Call one runs 0..19. Call two
        /// sets startPos to 20 and endPos to 49; currentBlock then reaches the block count, so
        /// endPos becomes 99, characters 20..99 run and the session ends.
        /// </summary>
        public bool RunNextStepScriptFile(bool runToEnd, out string code, out int endPos)
        {
            code = null;
            endPos = 0;
            if (string.IsNullOrEmpty(stepScriptCode))
                return false;

            int startPos = -1;
            int len = 0;
            // The first call runs from the top of the file up to just before the first block. If
            // there are no blocks, the check below stretches this to the whole file.
            if (currentBlock == -1)
            {
                startPos = 0;
                currentBlock++;
            }
            if (currentBlock >= 0 && currentBlock < blockList.Count)
            {
                var fSpan = blockList[currentBlock].FullSpan;

                if (startPos == -1)
                {
                    // Later steps start where the previous block ended, so the code between two
                    // blocks runs together with the block that follows it.
                    startPos = currentBlock > 0 ? blockList[currentBlock - 1].FullSpan.End : fSpan.Start;
                    endPos = fSpan.End - 1;
                    currentBlock++;
                }
                else
                    endPos = fSpan.Start - 1;
            }
            bool f = false;
            // On the last block, or when runToEnd is set, the slice runs to the end of the text
            // and the session is closed after it runs.
            if (runToEnd || currentBlock >= blockList.Count)
            {
                endPos = stepScriptCode.Length - 1;
                f = true;
            }
            if (startPos == endPos)
                len = 0;
            else
                len = endPos - startPos + 1;
            var blockCode = stepScriptCode.Substring(startPos, len);
            code = blockCode;

            var paramInfo = new ObleTia.WelnoRex.Scripting.ScriptParameterInfo(application, stepScriptFilePath, variables, null, null);

            try
            {
                var scriptSourceResolver = ScriptSourceResolver.Default.WithBaseDirectory(Path.GetDirectoryName(stepScriptFilePath));
                var scriptOptions = GetScriptOptions().WithSourceResolver(scriptSourceResolver);

                preLoaded.Wait();
                // Only the first slice starts a new state. Later slices continue it, so variables
                // declared in earlier steps stay visible.
                if (stepScriptState == null)
                {
                    var task = CSharpScript.RunAsync(blockCode, scriptOptions, paramInfo, globalsType: typeof(ObleTia.WelnoRex.Scripting.ScriptParameterInfo));
                    task.Wait();
                    stepScriptState = task.Result;
                }
                else
                {
                    var task = stepScriptState.ContinueWithAsync(blockCode, scriptOptions);
                    task.Wait();
                    stepScriptState = task.Result;
                }

                // Closed only after the final slice has run successfully.
                if (f)
                    EndRunStepScriptFile();
            }
            catch (Exception ex)
            {
                // Any failure ends the session, so the next call to StartRunStepScriptFile can
                // begin a new file.
                EndRunStepScriptFile();
                MessageBox.Show($"{ex.Message}\n\n{stepScriptFilePath}");
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only after the first step has run successfully and until the session is ended.
        /// </summary>
        public bool IsRunningStepScriptFile()
        {
            return stepScriptState != null;
        }

        /// <summary>
        /// Clearing these four fields is what lets StartRunStepScriptFile accept a new file.
        /// stepScriptFilePath is kept.
        /// </summary>
        public void EndRunStepScriptFile()
        {
            stepScriptState = null;
            currentBlock = -1;
            blockList = null;
            stepScriptCode = null;
        }

        public string GetScriptFileComment(string scriptCode)
        {
            SyntaxToken firstToken = CSharpSyntaxTree.ParseText(scriptCode).GetRoot().DescendantTokens().First();
            SyntaxTriviaList trivias = firstToken.LeadingTrivia;
            if (trivias.Count > 0 && trivias[0].IsKind(SyntaxKind.MultiLineCommentTrivia))
            {
                var trivia = trivias[0];
                string comment = trivia.ToString().Trim();
                bool found = false;
                if (comment.Length >= 3)
                {
                    string data = comment.Substring(0, 3);
                    if (data == "/*\n")
                    {
                        comment = comment.Substring(3, comment.Length - 3);
                        found = true;
                    }
                    else
                    {
                        data = data.Substring(0, 2);
                        if (data == "/*")
                        {
                            comment = comment.Substring(2, comment.Length - 2);
                            found = true;
                        }
                    }
                }
                if (found && comment.Length >= 3)
                {
                    string data = comment.Substring(comment.Length - 3, 3);
                    if (data == "\n*/")
                    {
                        comment = comment.Substring(0, comment.Length - 3);
                    }
                    else
                    {
                        data = data.Substring(1, 2);
                        if (data == "*/")
                        {
                            comment = comment.Substring(0, comment.Length - 2);
                        }
                    }
                }
                return comment;
            }
            // Returns an empty string when the file does not begin with a block comment.
            return string.Empty;
        }

        public bool SetScriptFileComment(string scriptCode, string comment, out string newScriptCode)
        {
            newScriptCode = null;

            if (comment.Length >= 2 && comment.Substring(0, 2) != "/*")
            {
                comment = "/*\n" + comment;
            }
            if (comment.Length >= 2 && comment.Substring(comment.Length - 2, 2) != "*/")
            {
                comment = comment + "\n*/";
            }

            var rootNode = CSharpSyntaxTree.ParseText(scriptCode).GetRoot();
            SyntaxToken firstToken = rootNode.DescendantTokens().First();

            SyntaxTriviaList trivias = firstToken.LeadingTrivia;
            if (trivias.Count > 0 && trivias[0].IsKind(SyntaxKind.MultiLineCommentTrivia))
            {
                var trivia = trivias[0];
                var newroot = rootNode.ReplaceTrivia(trivia, SyntaxFactory.Comment(comment));
                newScriptCode = newroot.ToFullString();
                return true;
            }
            var newTrivias = SyntaxFactory.ParseLeadingTrivia(comment).AddRange(rootNode.GetLeadingTrivia());
            var newroot2 = rootNode.WithLeadingTrivia(newTrivias);
            newScriptCode = newroot2.ToFullString();
            return true;
        }

        /// <summary>
        /// Snippets chain through scriptWndState, so declarations from earlier snippets stay in
        /// scope. #load is resolved against the root script folders. On failure the state is left
        /// unchanged, the message goes into result and false is returned.
        /// </summary>
        public bool RunWindowScript(string scriptCode, ScriptResult result)
        {
            var paramInfo = new ObleTia.WelnoRex.Scripting.ScriptParameterInfo(application, null, variables, null, null);

            try
            {
                var scriptSourceResolver = ScriptSourceResolver.Default.WithSearchPaths(scriptPaths);
                var scriptOptions = GetScriptOptions().WithSourceResolver(scriptSourceResolver);

                preLoaded.Wait();
                if (scriptWndState == null)
                {
                    var task = CSharpScript.RunAsync(scriptCode, scriptOptions, paramInfo, globalsType: typeof(ObleTia.WelnoRex.Scripting.ScriptParameterInfo));
                    task.Wait();
                    scriptWndState = task.Result;
                    windowScriptCode.AppendLine(scriptCode);
                    // ReturnValue is assigned only when the snippet produced a non-null value.
                    if (task.Result.ReturnValue != null)
                        result.ReturnValue = task.Result.ReturnValue;
                }
                else
                {
                    var task = scriptWndState.ContinueWithAsync(scriptCode, scriptOptions);
                    task.Wait();
                    scriptWndState = task.Result;
                    windowScriptCode.AppendLine(scriptCode);
                    if (task.Result.ReturnValue != null)
                        result.ReturnValue = task.Result.ReturnValue;
                }
            }
            catch (CompilationErrorException ex)
            {
                result.ErrorMessage = ex.Message;
                return false;
            }
            catch (Exception ex)
            {
                result.ErrorMessage = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Drops the window session so the next snippet starts fresh; always returns true.
        /// </summary>
        public bool ResetWindowScript()
        {
            if (scriptWndState != null)
                scriptWndState = null;
            return true;
        }

        /// <summary>
        /// GetScriptOptions()
        /// </summary>
        private Microsoft.CodeAnalysis.Scripting.ScriptOptions GetScriptOptions()
        {
            if (scriptOptions == null)
            {
                // These namespaces are imported, so scripts can use their types without using
                // directives.
                var rcScriptOptions_Imports = new string[]{ "System", "System.IO", "System.Collections.Generic", "System.Diagnostics", "System.Linq",
				"System.Linq.Expressions", "System.Text", "ObleTia.WelnoRex", "ObleTia.WelnoRex.Command",
				"ObleTia.WelnoRex.Geometry", "ObleTia.WelnoRex.UI"
			};

				var rcScriptOptions_References = new Assembly[]{ typeof(object).Assembly, typeof(ObleTia.WelnoRex.Application).Assembly };

				var rcScriptOptions_References_t = new string[] { "System.Core", "Microsoft.CSharp" };

				scriptOptions = Microsoft.CodeAnalysis.Scripting.ScriptOptions.Default
					.WithImports(rcScriptOptions_Imports)
					.WithReferences(rcScriptOptions_References)
					.AddReferences(rcScriptOptions_References_t);
			}

            return scriptOptions;
        }

        /// <summary>
        /// Works synchronously despite its name. position is an offset into scriptCode. While a
        /// window session exists, the code is compiled as its continuation, so session variables
        /// show up in the results. Any failure returns an empty sequence.
        /// </summary>
        public IEnumerable<ScriptIntelliSenseData> GetIntelliSenseDataListAsync(string scriptCode, int position)
        {
            try
            {
                var scriptSourceResolver = ScriptSourceResolver.Default.WithSearchPaths(scriptPaths);
                var scriptOptions = GetScriptOptions().WithSourceResolver(scriptSourceResolver);
                Microsoft.CodeAnalysis.Scripting.Script script;
                preLoaded.Wait();

                if (scriptWndState != null)
                {
                    script = scriptWndState.Script;
                    script = script.ContinueWith(scriptCode, scriptOptions);
                }
                else
                {
                    var paramInfo = new ObleTia.WelnoRex.Scripting.ScriptParameterInfo(application, null, variables, null, null);
                    script = CSharpScript.Create(scriptCode, scriptOptions, typeof(ObleTia.WelnoRex.Scripting.ScriptParameterInfo));
                }

                // A single submission is compiled here, so the first syntax tree is the tree of
                // scriptCode.
                var compilation = script.GetCompilation();
                var tree = compilation.SyntaxTrees.First();
                var tmodel = compilation.GetSemanticModel(tree);
                if (tmodel == null || workspace == null)
                    return Enumerable.Empty<ScriptIntelliSenseData>();

                // A project holding one empty script.csx is added to the workspace when this check
                // passes.
                if (workspace.CurrentSolution == null)
                {
                    // Create a project
                    string projName = "WelnoRexScript";
                    var id = ProjectId.CreateNewId();
                    var version = VersionStamp.Create();
                    var projInfo = ProjectInfo.Create(id, version, projName, projName, LanguageNames.CSharp);

					var proj = workspace.AddProject(projInfo);
					// Create a file
					SourceText source = SourceText.From("");
					workspace.AddDocument(proj.Id, "script.csx", source);
				}

				// 워낙 동기로 동작하는 코드라서... async(비동기)를 동기형식으로 코딩!!!
				// Get Symbol list
				var symbolsTask = Microsoft.CodeAnalysis.Recommendations.Recommender.GetRecommendedSymbolsAtPositionAsync(tmodel, position,
					workspace);
				// Blocks until the recommended symbols at position are ready.
				symbolsTask.Wait();

				var scriptIntelliSenseDataArray = new List<ScriptIntelliSenseData>();

				foreach (var symbol in symbolsTask.Result)
				{

					// Locals are reported as Field. Named types other than class, enum, struct and
					// delegate, and every kind not listed, stay Unknown.
					ScriptIntelliSenseData.SymbolKind kind = ScriptIntelliSenseData.SymbolKind.Unknown;

					if (symbol.Kind == SymbolKind.Namespace)
						kind = ScriptIntelliSenseData.SymbolKind.NameSpace;
					else if (symbol.Kind == SymbolKind.Method)
						kind = ScriptIntelliSenseData.SymbolKind.Method;
					else if (symbol.Kind == SymbolKind.Property)
						kind = ScriptIntelliSenseData.SymbolKind.Property;
					else if (symbol.Kind == SymbolKind.Event)
						kind = ScriptIntelliSenseData.SymbolKind.Event;
					else if (symbol.Kind == SymbolKind.Field)
						kind = ScriptIntelliSenseData.SymbolKind.Field;
					else if (symbol.Kind == SymbolKind.Local)
						kind = ScriptIntelliSenseData.SymbolKind.Field;
					else if (symbol.Kind == SymbolKind.NamedType)
					{
						var typeSymbol = symbol as INamedTypeSymbol;

						if (typeSymbol != null)
						{
							if (typeSymbol.TypeKind == TypeKind.Class)
								kind = ScriptIntelliSenseData.SymbolKind.Class;
							else if (typeSymbol.TypeKind == TypeKind.Enum)
								kind = ScriptIntelliSenseData.SymbolKind.Enum;
							else if (typeSymbol.TypeKind == TypeKind.Struct)
								kind = ScriptIntelliSenseData.SymbolKind.Struct;
							else if (typeSymbol.TypeKind == TypeKind.Delegate)
								kind = ScriptIntelliSenseData.SymbolKind.Delegate;
						}
					}

					// Help is the symbol's shortest display form as seen from position.
					scriptIntelliSenseDataArray.Add(new ScriptIntelliSenseData
					{
						Name = symbol.Name,
						Help = symbol.ToMinimalDisplayString(tmodel, position),
						Kind = kind
					});
				}

				// Removes duplicates using ScriptIntelliSenseData's own equality.
				return scriptIntelliSenseDataArray.Distinct();
            }
            catch
            {
                return Enumerable.Empty<ScriptIntelliSenseData>();
            }
        }
	}
    #endregion
}
