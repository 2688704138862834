/*
 * Discovers, installs, updates, removes, loads and unloads add-ins, where each add-in is one
 * subdirectory holding manifest.xml, a "<dirname>.config.xml" options file and a DLL. It also
 * hands the script paths to Scripting. Connect needs AddInPaths and ScriptPaths to be set first.
 * It registers every valid subdirectory through AddAddIn, which first carries out any update or
 * uninstall recorded in the options file. DeleteAddIn and UpdateAddIn only record such an
 * operation, and Disconnect writes it to the options file, so the operation takes effect the next
 * time the directory is discovered. Loading reads the DLL (and its PDB, when found) as bytes,
 * classifies it by its library references, and instantiates an ApplicationEntryPoint subclass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using System.Diagnostics;
using ObleTia.WelnoRex;

namespace VstaIntegration
{
    public class VstaRunTimeIntegration
    {
        /// <summary>
        /// Set by Connect. Each add-in instance receives it as RemoteObject, and
        /// Scripting.DiscoverScripts receives it as well.
        /// </summary>
        private Application application;

        /// <summary>
        /// Native lookup that writes a PDB path into the buffer; LoadAssembly treats a non-zero
        /// return as a found path.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("RcCore.dll", EntryPoint = "GetDebugPdbFilePath", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int GetDebugPdbFilePath(string filePath, System.Text.StringBuilder pdbFilePath, uint bufferSize);

        /// <summary>
        /// The public methods that take an int index address this list, and AddAddIn returns the
        /// position of a new entry in it. Entries are only removed all at once, by Disconnect.
        /// </summary>
        private List<AddInInfo> AddInList { get;  }

        public Scripting Scripting { get; }
        public List<string> AddInPaths { get; set; }

        public List<string> ScriptPaths { get; set; }

        public int AddInCount { get { return AddInList.Count; } }

        /// <summary>
        /// Walks the list until it reaches the index and returns null when the index is out of
        /// range, including any negative index.
        /// </summary>
        public AddInInfo GetAddInInfo(int index)
        {
            int count = 0;
            foreach (AddInInfo s in AddInList)
            {
                if (count == index)
                    return s;
                count++;
            }

            return null;
        }

        public VstaRunTimeIntegration()
        {
            AddInList = new List<AddInInfo>();
            Scripting = new Scripting();
        }

        /// <summary>
        /// Add-ins from all paths are registered before scripts are discovered. safeMode is passed
        /// only to script discovery; add-in registration does not consult it. A null AddInPaths or
        /// ScriptPaths throws here.
        /// </summary>
        public void Connect(Application hostApplication, bool safeMode)
        {
            application = hostApplication;

            foreach (string AddInPath in AddInPaths)
            {
                DiscoverAddIns(AddInPath);
            }

            Scripting.DiscoverScripts(ScriptPaths.ToArray(), application, safeMode);
        }

        /// <summary>
        /// Options are saved before each unload so that the file keeps the current LoadBehavior and
        /// any pending operation. After the list is cleared, indices returned earlier no longer
        /// refer to anything.
        /// </summary>
        public void Disconnect()
        {
            foreach (AddInInfo addIn in AddInList)
            {
                SaveAddInOptions(addIn);

                if (addIn.Loaded) UnloadAddIn(addIn);
            }

            AddInList.Clear();
            Scripting.EndScripts();
        }

        /// <summary>
        /// A missing root directory is skipped silently. Every immediate subdirectory is tried as
        /// an add-in, and the -1 results of rejected ones are discarded.
        /// </summary>
        private void DiscoverAddIns(string addInPath)
        {
            if (!Directory.Exists(addInPath))
                return;

            string[] directories = Directory.GetDirectories(addInPath, "*", SearchOption.TopDirectoryOnly);

            foreach (string path in directories)
                AddAddIn(path, true);
        }

        /// <summary>
        /// Returns the new list index, or -1 if the directory is missing, a pending uninstall
        /// succeeded, or no DLL exists at Location. Example: for a directory named Foo, the options
        /// file is Foo.config.xml, the manifest is manifest.xml, and Location defaults to Foo.dll
        /// unless the manifest's EntryPointFile sets it. Manifest values are read first, and
        /// UpdateAddInInfo only fills the fields they left empty.
        /// </summary>
        public int AddAddIn(string addInDir, bool loadOptions)
        {
            if (!Directory.Exists(addInDir)) return -1;

            AddInInfo addIn = new AddInInfo();

            string dirName = Path.GetFileName(addInDir);

            addIn.Dir = addInDir;
            addIn.OptionsPath = Path.Combine(addInDir, dirName + ".config.xml");
            addIn.ManifestPath = Path.Combine(addInDir, "manifest.xml");

            LoadAddInManifest(addIn);

            if (loadOptions)
                LoadAddInOptions(addIn);

            // The recorded operation runs before the add-in is listed. A successful uninstall
            // leaves nothing to list, and a successful update re-reads the manifest because its
            // files were replaced. The operation is cleared whether it succeeded or not, so the
            // next SaveAddInOptions writes none and a failed operation is not retried.
            if (addIn.PendingOperation != null)
            {
                if (ExecutePendingOperation(addIn))
                {
                    if (addIn.PendingOperation.Type == PendingOperationType.Uninstall)
                        return -1;
                    else if (addIn.PendingOperation.Type == PendingOperationType.Update)
                        LoadAddInManifest(addIn);
                }

                addIn.PendingOperation = null;
            }

            if (string.IsNullOrEmpty(addIn.Location))
                addIn.Location = Path.Combine(addInDir, dirName + ".dll");

            if (!UpdateAddInInfo(addIn))
                return -1;

            this.AddInList.Add(addIn);

            return this.AddInList.Count - 1;
        }

        /// <summary>
        /// Only schedules removal: the add-in is unloaded now, stays in the list, and its directory
        /// is deleted when AddAddIn next meets it after Disconnect has saved the options. Returns
        /// false for a bad index or when another operation is already pending.
        /// </summary>
        public bool DeleteAddIn(int index)
        {
            if (index < 0 || index >= AddInList.Count) return false;

            AddInInfo addIn = AddInList[index];

            if (addIn.PendingOperation != null) return false;

            if (addIn.Loaded) UnloadAddIn(addIn);

            PendingOperation pendingOperation = new PendingOperation
            {
                Type = PendingOperationType.Uninstall,
            };

            addIn.PendingOperation = pendingOperation;

            return true;
        }

        /// <summary>
        /// Only schedules the update. On the next discovery, CopyDirectory merges sourceDir into
        /// the add-in directory, and sourceDir is deleted after a successful copy. The loaded state
        /// is not changed here.
        /// </summary>
        public bool UpdateAddIn(int index, string sourceDir)
        {
            if (index < 0 || index >= AddInList.Count) return false;

            if (string.IsNullOrEmpty(sourceDir)) return false;

            AddInInfo addIn = AddInList[index];

            if (addIn.PendingOperation != null) return false;

            PendingOperation pendingOperation = new PendingOperation
            {
                 Type = PendingOperationType.Update,
                 SourceDir = sourceDir,
            };

            addIn.PendingOperation = pendingOperation;

            return true;
        }

        /// <summary>
        /// Returns false only when no file exists at Location. Otherwise it fills the fields still
        /// empty after the manifest from the DLL's version resource and assembly name. The Name
        /// falls back from FileDescription to the assembly's simple name. Exceptions from
        /// AssemblyName.GetAssemblyName, for example for a non-managed file, are not caught here.
        /// </summary>
        private bool UpdateAddInInfo(AddInInfo addInInfo)
        {
            string dllPath = addInInfo.Location;

            if (!File.Exists(dllPath)) return false;

            FileVersionInfo dllVersionInfo = FileVersionInfo.GetVersionInfo(dllPath);

            if (string.IsNullOrEmpty(addInInfo.Name))
            {
                if (string.IsNullOrEmpty(dllVersionInfo.FileDescription))
                {
                    AssemblyName assemblyName = AssemblyName.GetAssemblyName(dllPath);

                    addInInfo.Name = assemblyName.Name;
                }
                else
                {
                    addInInfo.Name = dllVersionInfo.FileDescription;
                }
            }

            if (addInInfo.Version == null)
            {
                AssemblyName assemblyName = AssemblyName.GetAssemblyName(dllPath);

                addInInfo.Version = assemblyName.Version;
            }

            // Comes from the DLL's timestamp. LastWriteTime, by contrast, comes from the
            // manifest's PublicDate.
            if (addInInfo.FileUpdatedTime == null)
                addInInfo.FileUpdatedTime = File.GetLastWriteTime(dllPath);

            if (string.IsNullOrEmpty(addInInfo.Description))
                addInInfo.Description = dllVersionInfo.Comments;

            if (string.IsNullOrEmpty(addInInfo.CompanyName))
                addInInfo.CompanyName = dllVersionInfo.CompanyName;

            if (string.IsNullOrEmpty(addInInfo.LegalCopyright))
                addInInfo.LegalCopyright = dllVersionInfo.LegalCopyright;

            return true;
        }

        
        /// <summary>
        /// Returns false when the file is missing or cannot be parsed, and the exception is only
        /// traced. DTDs are ignored and no resolver is used. A document without an RCAddinManifest
        /// root still returns true without changing anything.
        /// </summary>
        private bool LoadAddInManifest(AddInInfo addIn)
        {
            if (addIn == null) return false;

            string path = addIn.ManifestPath;

            if (!File.Exists(path)) return false;

            try
            {
                XPathDocument document;
                XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(path, readerSettings))
                    document = new XPathDocument(reader);
                XPathNavigator navigator = document.CreateNavigator();
                XPathNavigator navItem = navigator.SelectSingleNode("RCAddinManifest");

                if (navItem != null)
                    LoadAddInManifestItem(navItem, addIn);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the root element and, recursively, each Locale child with the same element names.
        /// Every element is optional and, when present, overwrites the current value. An exception
        /// such as a malformed Version stops reading at that element and returns false, keeping the
        /// fields already assigned.
        /// </summary>
        private bool LoadAddInManifestItem(XPathNavigator node, AddInInfo addIn)
        {
            if (node == null) return false;
            try
            {
                XPathNavigator nodeDId = node.SelectSingleNode("ID");

                if (nodeDId != null)
                    addIn.ID = nodeDId.InnerXml;

                XPathNavigator nodeEntryPointFile = node.SelectSingleNode("EntryPointFile");

                if (nodeEntryPointFile != null)
                {
                    // A non-empty EntryPointFile, relative to the add-in directory, replaces the
                    // DLL location that AddAddIn would otherwise default to.
                    addIn.EntryPointFile = nodeEntryPointFile.InnerXml;
                    if (!string.IsNullOrEmpty(addIn.EntryPointFile))
                    {
                        string dllFile = Path.Combine(addIn.Dir, addIn.EntryPointFile);

                        addIn.Location = dllFile;
                    }
                }

                XPathNavigator nodeEntryPointClass = node.SelectSingleNode("EntryPointClass");

                if (nodeEntryPointClass != null)
                    addIn.EntryPointClass = nodeEntryPointClass.InnerXml;

                XPathNavigator nodeDisplayName = node.SelectSingleNode("DisplayName");

                if (nodeDisplayName != null)
                    addIn.Name = nodeDisplayName.InnerXml;

                XPathNavigator nodeDescription = node.SelectSingleNode("Description");

                if (nodeDescription != null)
                    addIn.Description = nodeDescription.InnerXml;

                XPathNavigator nodeVersion = node.SelectSingleNode("Version");

                if (nodeVersion != null)
                    addIn.Version = new Version(nodeVersion.InnerXml);

                XPathNavigator nodePublicDate = node.SelectSingleNode("PublicDate");

                // An unparsable date is ignored and leaves LastWriteTime as it was.
                if ((nodePublicDate != null) && DateTime.TryParse(nodePublicDate.InnerXml, out DateTime publicDate))
                    addIn.LastWriteTime = publicDate;

                XPathNavigator nodePublisher = node.SelectSingleNode("Publisher");

                if (nodePublisher != null)
                    addIn.CompanyName = nodePublisher.InnerXml;

                XPathNavigator nodeCopyright = node.SelectSingleNode("Copyright");

                if (nodeCopyright != null)
                    addIn.LegalCopyright = nodeCopyright.InnerXml;

                XPathNavigator nodeDefaultLang = node.SelectSingleNode("DefaultLanguage");
                if (nodeDefaultLang != null)
                    addIn.DefaultLanguage = nodeDefaultLang.InnerXml;

                XPathNavigator nodeSuppLangs = node.SelectSingleNode("SupportedLanguages");
                if (nodeSuppLangs != null)
                {
                    string langs = nodeSuppLangs.InnerXml;
                    // Entries are appended to the existing list. Example: "en;ko" adds "en" and
                    // "ko"; "en;" also adds an empty string.
                    addIn.SupportedLanguages.AddRange(langs.Split(new char[] { ';' }));
                }

                XPathNavigator nodeTargetVer = node.SelectSingleNode("TargetMinimumVersion");
                if (nodeTargetVer != null)
                    addIn.TargetMinimumVersion = nodeTargetVer.InnerXml;

                // Each Locale child fills a fresh AddInInfo keyed by its language attribute, and a
                // missing attribute gives the empty-string key. A locale that fails to parse is
                // skipped. A duplicate language makes Dictionary.Add throw, which the outer catch
                // turns into a false result for the whole item.
                XPathNodeIterator localeNodes = node.SelectChildren("Locale", "");
                if (localeNodes != null)
                {
                    foreach (XPathNavigator localeNode in localeNodes)
                    {
                        string lang = localeNode.GetAttribute("language", "");
                        AddInInfo localeInfo = new AddInInfo();
                        // Recursively load locale info
                        if (LoadAddInManifestItem(localeNode, localeInfo))
                        {
                            if (addIn.Locales == null) addIn.Locales = new Dictionary<string, AddInInfo>();
                            addIn.Locales.Add(lang, localeInfo);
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
        /// Reads the options file written by SaveAddInOptions. LoadBehavior 1 makes LoadAddIns load
        /// the add-in. The pending operation type is parsed case-insensitively, and an unparsable
        /// type leaves whatever Type the new PendingOperation already holds. Any exception is
        /// swallowed, keeping the values read so far.
        /// </summary>
        private void LoadAddInOptions(AddInInfo addIn)
        {
            if (addIn == null) return;

            string path = addIn.OptionsPath;

            if (!File.Exists(path)) return;

            try
            {
                XPathDocument document;
                XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(path, readerSettings))
                    document = new XPathDocument(reader);
                XPathNavigator navigator = document.CreateNavigator();

                XPathNavigator navBase = navigator.SelectSingleNode("WelnoRexAddIn");

                if (navBase != null)
                {
                    XPathNavigator navLoadBehavior = navBase.SelectSingleNode("LoadBehavior");

                    if (navLoadBehavior != null)
                    {
                        string intValue = navLoadBehavior.InnerXml;
                        addIn.LoadBehavior = Convert.ToInt32(intValue);
                    }

                    XPathNavigator NavPendingOp = navBase.SelectSingleNode("PendingOperation");

                    if (NavPendingOp != null)
                    {
                        PendingOperation pendingOp = new PendingOperation();
                        XPathNavigator nodeOp = NavPendingOp.SelectSingleNode("Type");

                        if (nodeOp != null)
                        {
                            if (Enum.TryParse(nodeOp.InnerXml, true, out PendingOperationType opType))
                            {
                                pendingOp.Type = opType;
                            }
                        }

                        XPathNavigator nodeSource = NavPendingOp.SelectSingleNode("SourceDir");
                        
                        if (nodeSource != null)
                        {
                            pendingOp.SourceDir = nodeSource.InnerXml;
                        }

                        addIn.PendingOperation = pendingOp;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Overwrites the options file in the layout that LoadAddInOptions reads, so the
        /// LoadBehavior and any pending operation survive until the next Connect. Write errors are
        /// swallowed.
        /// </summary>
        private void SaveAddInOptions(AddInInfo addIn)
        {
            if (addIn == null) return;

            string path = addIn.OptionsPath;
            int loadBehavior = addIn.LoadBehavior;

            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();

                settings.Encoding = System.Text.Encoding.UTF8;
                settings.Indent = true;
                settings.OmitXmlDeclaration = false;

                XmlWriter writer = XmlWriter.Create(path, settings);

                writer.WriteStartElement("WelnoRexAddIn");

                writer.WriteStartElement("LoadBehavior");
                writer.WriteValue(loadBehavior);
                writer.WriteEndElement();

                if (addIn.PendingOperation != null)
                {
                    writer.WriteStartElement("PendingOperation");

                    writer.WriteStartElement("Type");
                    // Written as the enum member name, which LoadAddInOptions parses back.
                    writer.WriteValue(Enum.GetName(typeof(PendingOperationType), addIn.PendingOperation.Type));
                    writer.WriteEndElement();

                    writer.WriteStartElement("SourceDir");
                    writer.WriteValue(addIn.PendingOperation.SourceDir);
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.Flush();
                writer.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true when there is nothing to do, after the directory is deleted, or after a
        /// successful copy followed by deleting the source. A missing source directory makes
        /// CopyDirectory return false, which falls through to the final false. Exceptions are shown
        /// in a message box and also give false.
        /// </summary>
        private bool ExecutePendingOperation(AddInInfo addIn)
        {
            if (addIn.PendingOperation == null) return true;

            if (addIn.PendingOperation.Type == PendingOperationType.Uninstall)
            {
                try
                {
                    DeleteDirectory(addIn.Dir);

                    return true;
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);

                    return false;
                }
            }
            else if (addIn.PendingOperation.Type == PendingOperationType.Update)
            {
                try
                {
                    if (CopyDirectory(addIn.PendingOperation.SourceDir, addIn.Dir))
                    {
                        DeleteDirectory(addIn.PendingOperation.SourceDir);

                        return true;
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);

                    return false;
                }
            }

            return false;
            
        }

        /// <summary>
        /// Tries every add-in marked with LoadBehavior 1 and keeps going after a failure. Each
        /// failed add-in is reset to 0, so the saved options stop trying it. Returns false if any
        /// load failed.
        /// </summary>
        public bool LoadAddIns(AppDomain appDomain)
        {
            bool result = true;

            foreach (AddInInfo addIn in AddInList)
            {
                if ((addIn.LoadBehavior == 1) && !LoadAddIn(appDomain, addIn))
                {
                    addIn.LoadBehavior = 0;
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// A successful load marks the add-in with LoadBehavior 1. Once Disconnect saves that
        /// value, LoadAddIns loads the add-in automatically.
        /// </summary>
        public bool LoadAddIn(AppDomain appDomain, int index)
        {
            if (index < 0 || index >= AddInList.Count) return false;

            AddInInfo addIn = AddInList[index];

            bool result = LoadAddIn(appDomain, addIn);

            if (result)
                addIn.LoadBehavior = 1;

            return result;
        }

        /// <summary>
        /// Rejects an add-in that is already loaded. Only an assembly classified as NoRuntime is
        /// instantiated; any other classification is recorded in AddInStatus and the method returns
        /// false. Exceptions from LoadAssembly, such as a bad image, are not caught here.
        /// </summary>
        private bool LoadAddIn(AppDomain appDomain, AddInInfo addInInfo)
        {
            if (addInInfo == null) return false;

            if (addInInfo.Loaded) return false;

            System.Reflection.Assembly assem = LoadAssembly(addInInfo.Location);

            if (assem == null) return false;

            AddInStatus status = CheckReferencedAssembly(assem);

            if (status == AddInStatus.NoRuntime)
            {
                ApplicationEntryPoint addIn = LoadAddIn_NoRuntime(assem, addInInfo);

                if (addIn != null)
                {
                    addInInfo.AddIn = addIn;
                    addInInfo.AddInStatus = AddInStatus.NoRuntime;

                    return true;
                }
                else
                {
                    addInInfo.AddInStatus = AddInStatus.LoadError;
                }
            }
            else
            {
                addInInfo.AddInStatus = status;
            }

            return false;
        }

        /// <summary>
        /// A successful unload sets LoadBehavior to 0, so the add-in is not loaded automatically
        /// after its options are saved.
        /// </summary>
        public bool UnloadAddIn(int index)
        {
            if (index < 0 || index >= AddInList.Count) return false;

            AddInInfo addIn = AddInList[index];

            bool result = UnloadAddIn(addIn);

            if (result)
                addIn.LoadBehavior = 0;

            return result;
        }

        /// <summary>
        /// OnShutdown is called only for NoRuntime instances, and its exceptions are swallowed. The
        /// entry is therefore always cleared to NotLoaded once an instance exists.
        /// </summary>
        private bool UnloadAddIn(AddInInfo addInInfo)
        {
            if (addInInfo == null) return false;

            if (!addInInfo.Loaded) return false;

            IEntryPoint addIn = addInInfo.AddIn;

            if (addIn == null) return false;

            try
            {
                if (addInInfo.AddInStatus == AddInStatus.NoRuntime)
                    addIn.OnShutdown();
            }
            catch
            {
            }

            addInInfo.AddIn = null;
            addInInfo.AddInStatus = AddInStatus.NotLoaded;

            return true;
        }

        /// <summary>
        /// Instantiates the first type, in GetTypes order, that is a public, non-abstract subclass
        /// of ApplicationEntryPoint and matches EntryPointClass. It sets RemoteObject and
        /// AddInFullPath, then calls Initialize, InitializeDataBindings and FinishInitialization in
        /// that order. Returns null when no type matches or when any step throws, including a type
        /// load failure in GetTypes.
        /// </summary>
        private ApplicationEntryPoint LoadAddIn_NoRuntime(System.Reflection.Assembly assem, AddInInfo addInInfo)
        {
            try
            {
                string sEntryPointClass = addInInfo.EntryPointClass;
                string sDllFullPath     = addInInfo.Location;

                foreach (Type addInType in assem.GetTypes())
                {
                    if ((addInType != null)
                        && addInType.IsClass
                        && addInType.IsPublic
                        && !addInType.IsAbstract
                        && addInType.IsSubclassOf(typeof(ApplicationEntryPoint)))
                    {
                        // An empty EntryPointClass accepts the first candidate. Otherwise the
                        // type's namespace-qualified FullName must equal it exactly, for example
                        // "Foo.MyAddIn" and not just "MyAddIn".
                        if (((!string.IsNullOrEmpty(sEntryPointClass))
                            && (addInType.FullName == sEntryPointClass))
                            || string.IsNullOrEmpty(sEntryPointClass))
                        {
                            ApplicationEntryPoint addInInstance = (ApplicationEntryPoint)Activator.CreateInstance(addInType);

                            addInInstance.RemoteObject = application;
                            addInInstance.AddInFullPath = sDllFullPath;
                            ((IEntryPoint)addInInstance).Initialize(null);
                            ((IEntryPoint)addInInstance).InitializeDataBindings();
                            ((IEntryPoint)addInInstance).FinishInitialization();

                            return addInInstance;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;

                return null;
            }

            return null;
        }

        /// <summary>
        /// Loads the assembly from an in-memory copy of the DLL rather than from its path, so the
        /// file on disk is not held open after reading. Returns null when the DLL cannot be read.
        /// </summary>
        private System.Reflection.Assembly LoadAssembly(string addInPath)
        {
            byte[] dllFileData = null;
            byte[] pdbFileData = null;
            System.Reflection.Assembly assem;

            bool hasPdb = false;

            try
            {
                using (FileStream dllFileReader = new FileStream(addInPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    dllFileData = new byte[dllFileReader.Length];
                    dllFileReader.Read(dllFileData, 0, (int)dllFileReader.Length);
                }
            }
            catch
            {
                return null;
            }

            try
            {
                // The StringBuilder's capacity is passed to the native call as the buffer size.
                const int bufferSize = 260;

                System.Text.StringBuilder buffer = new System.Text.StringBuilder(bufferSize);
                string pdbPath;
                int pdbResult = GetDebugPdbFilePath(addInPath, buffer, (uint)buffer.Capacity);

                if (pdbResult != 0)
                {
                    pdbPath = buffer.ToString();

                    if (!string.IsNullOrEmpty(pdbPath) && File.Exists(pdbPath))
                    {
                        using (FileStream pdbFileReader = new FileStream(pdbPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            pdbFileData = new byte[pdbFileReader.Length];
                            pdbFileReader.Read(pdbFileData, 0, (int)pdbFileReader.Length);

                            hasPdb = true;
                        }
                    }
                }
            }
            catch
            {
            }

            // Any failure while locating or reading the PDB is ignored, and the assembly is then
            // loaded without symbols.
            if (!hasPdb)
            {
                assem = System.Reflection.Assembly.Load(dllFileData);
            }
            else
            {
                assem = System.Reflection.Assembly.Load(dllFileData, pdbFileData);
            }
          

            return assem;
        }

        /// <summary>
        /// The first reference, in the assembly's reference order, that matches one of the known
        /// library names decides the status. ObleTia.WelnoRex.Library and its v8 and v7 names mean
        /// NoRuntime, the v5 library means OldVersionNoRuntimeV2, and the two proxy names map to
        /// the proxy statuses. If no reference matches, or if reading the references throws, the
        /// result is LoadError.
        /// </summary>
        private AddInStatus CheckReferencedAssembly(System.Reflection.Assembly assem)
        {
            AddInStatus status = AddInStatus.LoadError;

            try
            {
                AssemblyName[] refAssemblies = assem.GetReferencedAssemblies();

                foreach (AssemblyName refAssem in refAssemblies)
                {
                    string name = refAssem.Name;
                    Version version = refAssem.Version;

                    if (name == "ObleTia.WelnoRex.Library")
                    {
                        status = AddInStatus.NoRuntime;
                        break;
                    }
                    else if (name == "ObleTia.WelnoRex.Library.v8")
                    {
                        status = AddInStatus.NoRuntime;
                        break;
                    }
                    else if (name == "ObleTia.WelnoRex.Library.v7")
                    {
                        status = AddInStatus.NoRuntime;
                        break;
                    }
                    else if (name == "ObleTia.WelnoRex.Library.v5")
                    {
                        status = AddInStatus.OldVersionNoRuntimeV2;
                        break;
                    }
                    else if (name == "ObleTia.WelnoRex.LibraryProxy.v5")
                    {
                        status = AddInStatus.OldVersionProxyV2;
                        break;
                    }
                    else if (name == "ObleTia.WelnoRex.LibraryProxy")
                    {
                        status = AddInStatus.OldVersionProxyV1;
                        break;
                    }
                }
            }
            catch
            {
                return status;
            }

            return status;
        }

        private bool CopyDirectory(string sourceDirName, string destDirName)
        {
            DirectoryInfo sourceDirInfo = new DirectoryInfo(sourceDirName);

            if (!sourceDirInfo.Exists) return false;

            if (!Directory.Exists(destDirName))
                Directory.CreateDirectory(destDirName);

            FileInfo[] sourceFiles = sourceDirInfo.GetFiles();

            foreach (FileInfo sFile in sourceFiles)
            {
                string destFilePath = Path.Combine(destDirName, sFile.Name);

                if (File.Exists(destFilePath))
                {
                    FileVersionInfo sourceFileInfo = FileVersionInfo.GetVersionInfo(sFile.FullName);
                    FileVersionInfo destFileInfo = FileVersionInfo.GetVersionInfo(destFilePath);
                    Version sourceFileVer = (sourceFileInfo != null) && (sourceFileInfo.FileVersion != null) ? new Version(sourceFileInfo.FileVersion) : null;
                    Version destFileVer = (destFileInfo != null) && (destFileInfo.FileVersion != null) ? new Version(destFileInfo.FileVersion) : null;

                    bool verCheck = true;

                    if ((sourceFileVer != null) && (destFileVer) != null)
                    {
                        // 높은 버전일때 복사.
                        if (sourceFileVer < destFileVer)
                            continue;
                        else if (sourceFileVer == destFileVer)
                            verCheck = true;
                        else // sourceFileVer > destFileVer
                            verCheck = false;
                    }

                    bool verNo = true;

                    // manifest.xml bypasses the timestamp test, so it is overwritten unless both
                    // copies carry versions and the source's is lower.
                    if (String.Compare(sFile.Name, "manifest.xml", true) == 0)
                        verNo = false;

                    if (verCheck && verNo)
                    {
                        DateTime sourceDateTime = File.GetLastWriteTime(sFile.FullName);

                        if (File.GetLastWriteTime(destFilePath) >= sourceDateTime) continue;
                    }

                    // The read-only flag is cleared first because CopyTo with overwrite cannot
                    // replace a read-only file.
                    FileAttributes attrs = File.GetAttributes(destFilePath);

                    if ((attrs & (FileAttributes.ReadOnly)) == FileAttributes.ReadOnly)
                    {
                        attrs &= ~FileAttributes.ReadOnly;

                        File.SetAttributes(destFilePath, attrs);
                    }
                }

                sFile.CopyTo(destFilePath, true);
            }

            DirectoryInfo[] sourceDirs = sourceDirInfo.GetDirectories();

            foreach (DirectoryInfo sDirInfo in sourceDirs)
            {
                string destDirPath = Path.Combine(destDirName, sDirInfo.Name);
                CopyDirectory(sDirInfo.FullName, destDirPath);
            }

            return true;
        }

        /// <summary>
        /// Clears read-only flags throughout the tree before the recursive delete, because
        /// read-only files would make the delete fail. A missing directory throws, and callers
        /// catch that.
        /// </summary>
        public static void DeleteDirectory(string dir)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(dir);

            RemoveReadonlyAttribute(dirInfo);

            dirInfo.Delete(true);
        }
        /// <summary>
        /// Sets matching entries to Normal, which also drops their other attributes rather than
        /// only the read-only bit.
        /// </summary>
        private static void RemoveReadonlyAttribute(DirectoryInfo dirInfo)
        {
            //기본 디렉토리 Attribute 읽기 전용이면 Normal로 변경
            if((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                dirInfo.Attributes = FileAttributes.Normal;
            }

            //디렉토리내 파일들도 읽기 전용이면 Normal로 변경
            foreach (var fileInfo in dirInfo.GetFiles())
            {
                if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fileInfo.Attributes = FileAttributes.Normal;
                }
            }

            //하위 디렉토리 있으면 하위 디렉토리도 찾아가면서 Attribute를 변경
            foreach(var subDirInfo in dirInfo.GetDirectories())
            {
                RemoveReadonlyAttribute(subDirInfo);
            }
        }
    }

    /// <summary>
    /// Set by CheckReferencedAssembly and LoadAddIn; only NoRuntime produces a live add-in
    /// instance, and NotLoaded is set on unload.
    /// </summary>
    public enum AddInStatus
    {
        NoRuntime,
        OldVersionNoRuntimeV2,
        OldVersionProxyV2,
        OldVersionProxyV1,
        LoadError,
        NotLoaded,
    }

    /// <summary>
    /// Stored by name in the options file and carried out by ExecutePendingOperation when the
    /// add-in directory is next registered.
    /// </summary>
    public enum PendingOperationType
    {
        Update,
        Uninstall,
    }
}
