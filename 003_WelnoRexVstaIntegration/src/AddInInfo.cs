/*
 * Holds one add-in's metadata, load status and any pending uninstall or update, and derives yes/no
 * flags from that status and pending operation. GetLocalizedInfo first takes a DeepClone and then
 * overlays the strings stored in Locales for the requested language. The clone copies the two
 * collections themselves, while every reference it holds, including the Locales entries, is shared
 * with the original.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VstaIntegration
{
    public class AddInInfo
    {
        public AddInInfo()
        {
            AddIn = null;
            LoadBehavior = 0;
            SupportedLanguages = new List<string>();
            Locales = new Dictionary<string, AddInInfo>();
            // A new entry starts as not loaded, with no entry point and empty language
            // collections.
            AddInStatus = AddInStatus.NotLoaded;
        }

        public bool Loaded
        {
            get { return AddInStatus == AddInStatus.NoRuntime; }
        }

        public bool IsLoadError
        {
            get
            {
                // The load-error status and all three old-version statuses count as load errors,
                // so callers can test for any of them at once.
                return AddInStatus == AddInStatus.LoadError ||
                    AddInStatus == AddInStatus.OldVersionNoRuntimeV2 ||
                    AddInStatus == AddInStatus.OldVersionProxyV2 ||
                    AddInStatus == AddInStatus.OldVersionProxyV1;
            }
        }

        public bool Deleted
        {
            get
            {
                // A null PendingOperation means nothing is pending, so both Deleted and Updated
                // are false.
                return PendingOperation != null && PendingOperation.Type == PendingOperationType.Uninstall;
            }
        }

        public bool Updated
        {
            get
            {
                return PendingOperation != null && PendingOperation.Type == PendingOperationType.Update;
            }
        }

        public ApplicationEntryPoint AddIn { get; set; }
        public AddInStatus AddInStatus { get; set; }
        public int LoadBehavior { get; set; }
        public string Name { get; set; }
        public string ID { get; set; }
        public string Dir { get; set; }
        public string Location { get; set; }
        public string EntryPointFile { get; set; }
        public string EntryPointClass { get; set; }
        public string ManifestPath { get; set; }
        public string OptionsPath { get; set; }
        public Version Version { get; set; }
        public DateTime? LastWriteTime { get; set; }
        public DateTime? FileUpdatedTime { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public string LegalCopyright { get; set; }
        public string TargetMinimumVersion { get; set; }
        public string DefaultLanguage { get; set; }
        public List<string> SupportedLanguages { get; set; }
        public PendingOperation PendingOperation { get; set; }
        /// <summary>
        /// Keyed by language, each value carries only the text that overrides the defaults for that
        /// language.
        /// </summary>
        public Dictionary<string, AddInInfo> Locales;

        public AddInInfo DeepClone()
        {
            var result = (AddInInfo)MemberwiseClone();
            // The new dictionary holds the same AddInInfo objects, so changing an entry also
            // changes it in the original.
            result.Locales = new Dictionary<string, AddInInfo>(Locales);
            result.SupportedLanguages = new List<string>(SupportedLanguages);
            return result;
        }

        public AddInInfo GetLocalizedInfo(string language)
        {
            var result = DeepClone();
            // The default language needs no overrides, so the plain copy is returned.
            if (language == DefaultLanguage)
                return result;

            AddInInfo locale;
            if (Locales != null && Locales.TryGetValue(language, out locale))
            {
                // Only non-empty text overrides a default: a locale whose Name is "" keeps the
                // default Name.
                if (!String.IsNullOrEmpty(locale.Name))
                    result.Name = locale.Name;
                if (!String.IsNullOrEmpty(locale.Description))
                    result.Description = locale.Description;
                if (!String.IsNullOrEmpty(locale.CompanyName))
                    result.CompanyName = locale.CompanyName;
                if (!String.IsNullOrEmpty(locale.LegalCopyright))
                    result.LegalCopyright = locale.LegalCopyright;
            }

            return result;
        }
    }

    public class PendingOperation
    {
        public PendingOperationType Type { get; set; }
        public string SourceDir { get; set; }
    }
}
