using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using MobileDeployment.Helper.Extern;
using Xunit;

namespace MobileDeployment.Tests
{
    /// <summary>
    /// The shell's language files as LanguageWindow and UserControlSetting drive them through EZLocalize, and the
    /// English file the whole program looks its STR_/MSG_ texts up in. App (project list, name/path rules),
    /// SingleInstance and EZLocalize's ResourceDictionary paths need WPF and are not reached here.
    /// </summary>
    public class ShellTests : IDisposable
    {
        private readonly string folder = Directory.CreateTempSubdirectory("shell").FullName;

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// The language folder holding the given files, set as MainWindow sets it (no trailing separator).
        /// </summary>
        private EZLocalize Languages(params string[] files)
        {
            foreach (string file in files)
            {
                File.WriteAllText(Path.Combine(folder, file), "<ResourceDictionary/>");
            }
            var localize = new EZLocalize();
            localize.LanguagePath = folder;
            return localize;
        }

        private static string[] Cultures(EZLocalize localize) => localize.GetSupportLanguagesList().Select(c => c.Name).OrderBy(n => n).ToArray();

        [Fact]
        public void SupportedLanguagesAreTheInterfaceStringsFilesWithACultureInAnyCase()
        {
            var localize = Languages("InterfaceStrings_en.xaml", "interfacestrings_fr.xaml", "foo_de.xaml", "InterfaceStrings_not a culture!.xaml");

            Assert.Equal(new[] { "en", "fr" }, Cultures(localize));
        }

        [Theory]
        [InlineData("ja", true)]
        [InlineData("de", false)]
        [InlineData("", false)]
        public void CheckLangExistLooksForThatCulturesFileInTheLanguageFolder(string name, bool expected)
        {
            var localize = Languages("InterfaceStrings_en.xaml", "InterfaceStrings_ja.xaml", "foo_de.xaml");

            Assert.Equal(expected, localize.CheckLangExist(name));
        }

        [Fact]
        public void DeleteLanguageRemovesOnlyThatCulturesFile()
        {
            var localize = Languages("InterfaceStrings_en.xaml", "InterfaceStrings_ja.xaml");

            Assert.True(localize.DeleteLanguage(new System.Globalization.CultureInfo("ja")));
            Assert.False(localize.DeleteLanguage(new System.Globalization.CultureInfo("ja")));
            Assert.Equal(new[] { "en" }, Cultures(localize));
        }

        /// <summary>
        /// Every STR_/MSG_ key named in the program's C# and XAML (FindResource/TryFindResource, Dynamic/StaticResource,
        /// quoted keys) stands once in Languages/InterfaceStrings_en.xaml. Keys ending in "_" are prefixes the code
        /// completes at run time.
        /// </summary>
        [Fact]
        public void EveryKeyTheCodeUsesStandsInTheEnglishFile()
        {
            string root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "MobileDeployment.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
                Assert.NotNull(root);
            }
            string src = Path.Combine(root, "MobileDeployment", "src");

            var used = new SortedSet<string>();
            var patterns = new[]
            {
                new Regex(@"(?:Try)?FindResource\(\s*""([^""]+)"""),
                new Regex(@"\{(?:Dynamic|Static)Resource\s+([^}]+)\}"),
                new Regex(@"""((?:STR|MSG)_[A-Za-z0-9_]+)"""),
            };
            foreach (string file in Directory.EnumerateFiles(src, "*.*", SearchOption.AllDirectories).Where(f => f.EndsWith(".cs") || f.EndsWith(".xaml")))
            {
                string text = File.ReadAllText(file);
                foreach (Regex pattern in patterns)
                {
                    foreach (Match match in pattern.Matches(text))
                    {
                        string key = match.Groups[1].Value.Trim();
                        if (Regex.IsMatch(key, "^(STR|MSG)_") && !key.EndsWith("_"))
                        {
                            used.Add(key);
                        }
                    }
                }
            }

            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            var keys = XDocument.Load(Path.Combine(src, "Languages", "InterfaceStrings_en.xaml")).Root.Elements()
                .Select(e => (string)e.Attribute(x + "Key")).ToList();

            Assert.True(used.Count > 1000, $"only {used.Count} keys found under {src}");
            Assert.Empty(keys.GroupBy(k => k).Where(g => g.Count() > 1).Select(g => g.Key));
            Assert.Empty(used.Except(keys));
        }
    }
}
