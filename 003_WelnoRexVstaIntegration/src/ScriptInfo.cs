/*
 * Holds one script's metadata and its per-language variants, and builds localized copies of that
 * metadata. GetLocalizedInfo deep-clones the instance and then overlays the non-empty text fields
 * of the matching Locales entry, so the stored base object is left untouched. ScriptResult carries
 * either an error message or a return value, and ScriptIntelliSenseData is a completion item
 * compared by name and kind.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using ObleTia.WelnoRex;
using Microsoft.CodeAnalysis.CSharp.Scripting;
using Microsoft.CodeAnalysis.Scripting;
using Microsoft.CodeAnalysis;
using Humanizer;

namespace VstaIntegration
{
    public class ScriptInfo
    {
        public Script Script { get; set; }
        public string Name { get; set; }
        public string ID { get; set; }
        public string Dir { get; set; }
        public string Location { get; set; }
        public string EntryPointFile { get; set; }
        public string ManifestPath { get; set; }
        public string Menu { get; set; }
        public List<string> MultiEntryPointFiles { get; set; }
        public List<string> MultiMenus { get; set; }
        public Dictionary<int, Script> MultiScripts { get; set; }
        public int CurrentMenu { get; set; }
        public Version Version { get; set; }
        public DateTime? LastWriteTime { get; set; }
        public DateTime? FileUpdatedTime { get; set; }
        public DateTime ScriptLastTime { get; set; } = DateTime.MinValue;
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public string LegalCopyright { get; set; }
        public string TargetMinimumVersion { get; set; }

        public string DefaultLanguage { get; set; }
        public List<string> SupportedLanguages { get; set; }
        /// <summary>
        /// Per-language overrides, keyed by the language string that GetLocalizedInfo receives;
        /// each entry is itself a ScriptInfo whose non-empty text fields replace the base values.
        /// </summary>
        public Dictionary<string, ScriptInfo> Locales;

        public ScriptInfo()
        {
            MultiEntryPointFiles = new List<string>();
            MultiMenus = new List<string>();
            MultiScripts = new Dictionary<int, Script>();
            // Starts at -1, which is not a valid index into MultiMenus.
            CurrentMenu = -1;
            SupportedLanguages = new List<string>();
            Locales = new Dictionary<string, ScriptInfo>();
        }
        /// <summary>
        /// MemberwiseClone copies every field by reference. Only Locales (cloned entry by entry,
        /// recursively) and SupportedLanguages get new collections, so MultiEntryPointFiles,
        /// MultiMenus, MultiScripts and the Script object stay shared between the clone and the
        /// original.
        /// </summary>
        public ScriptInfo DeepClone()
        {
            ScriptInfo newInfo = (ScriptInfo)this.MemberwiseClone();
            
            // Deep copy
            newInfo.Locales = new Dictionary<string, ScriptInfo>();
            foreach (var kvp in this.Locales)
            {
                // Recursively clone
                newInfo.Locales.Add(kvp.Key, kvp.Value.DeepClone());
            }
            
            newInfo.SupportedLanguages = new List<string>(this.SupportedLanguages);
            
            return newInfo;
        }
        public ScriptInfo GetLocalizedInfo(string language)
        {
            ScriptInfo cloneBase = this.DeepClone();
            // If requested default or no locale found, return base
            if (language == DefaultLanguage) return cloneBase;

            if (Locales != null && Locales.TryGetValue(language, out ScriptInfo locale))
            {
                // Overwrite properties if localized value exists
                if (!string.IsNullOrEmpty(locale.Name)) cloneBase.Name = locale.Name;
                if (!string.IsNullOrEmpty(locale.Description)) cloneBase.Description = locale.Description;
                if (!string.IsNullOrEmpty(locale.CompanyName)) cloneBase.CompanyName = locale.CompanyName;
                if (!string.IsNullOrEmpty(locale.LegalCopyright)) cloneBase.LegalCopyright = locale.LegalCopyright;
                if (!string.IsNullOrEmpty(locale.Menu)) cloneBase.Menu = locale.Menu;
            }
             
            return cloneBase;
        }
    }

    public class ScriptResult
    {
        public string ErrorMessage { get; set; }
        public object ReturnValue { get; set; }
    }

    public class ScriptIntelliSenseData : IEquatable<ScriptIntelliSenseData>
    {
        public string Name { get; set; }
        public string Help { get; set; }
        public SymbolKind Kind { get; set; }
        public enum SymbolKind
        {
            Unknown,
            NameSpace,
            Class,
            Method,
            Property,
            Enum,
            Field,
            Event,
            Struct,
            Delegate
        }
        /// <summary>
        /// Hashes the same two fields that Equals compares, so equal items hash alike. A null Name
        /// throws here.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Name.GetHashCode() ^ this.Kind.GetHashCode();
        }

        bool IEquatable<ScriptIntelliSenseData>.Equals(ScriptIntelliSenseData other)
        {
            if (other == null) return false;
            return this.Name == other.Name && this.Kind == other.Kind;
        }
    }
}
