/*
 * Tests LocRes through its static properties and its ResourceManager. Single tests check exact
 * values for a few keys, the App icon size, fallback for a culture with no resources, and a lookup
 * of an unknown name. Two reflection sweeps cover every public static string property: one checks
 * the count and that each has text. The other checks that keys named as formats contain {0}, and
 * that each value with braces formats and shows every argument.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UI_Main.Resources;
using Xunit;

namespace UI_Resources.Tests {
    public class LocResTests {
        /// <summary>
        /// The lookbehind skips escaped braces such as "{{0}}"; "[^{}]*" lets "{1,5}" or "{0:d}"
        /// match, and group 1 captures the index.
        /// </summary>
        private static readonly Regex Placeholder = new Regex(@"(?<!\{)\{(\d+)[^{}]*\}");

        private static PropertyInfo[] StringProperties() {
            return typeof(LocRes).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string)).ToArray();
        }

        [Fact]
        public void TypedPropertiesReadTheResxAndFormat() {
            Assert.Equal("Add", LocRes.ADD);
            Assert.Equal("Signature version: 1.2.3", string.Format(LocRes.IDS_AV_SIGNATURE_VERSION_FMT, "1.2.3"));
            Assert.Equal("10.12.2026 14:05", string.Format(new CultureInfo("de-DE"), LocRes.IDS_FORMAT_DATE_PLUS_TIME_SHORT,
                new DateTime(2026, 12, 10, 14, 5, 0)));
        }

        [Fact]
        public void AppIsA16By16Icon() {
            var icon = LocRes.App;
            Assert.Equal(16, icon.Width);
            Assert.Equal(16, icon.Height);
        }

        [Fact]
        public void CultureWithoutResourcesFallsBackToNeutral() {
            // Culture is static state shared by every test, so the finally block restores it even
            // when the assertion fails.
            var previous = LocRes.Culture;
            try {
                LocRes.Culture = new CultureInfo("fr-FR");
                Assert.Equal("Firewall", LocRes.FIREWALL);
            } finally {
                LocRes.Culture = previous;
            }
        }

        [Fact]
        public void UnknownNameHasNoString() {
            Assert.Null(LocRes.ResourceManager.GetString("NO_SUCH_KEY", LocRes.Culture));
        }

        [Fact]
        public void EveryStringPropertyHasText() {
            var properties = StringProperties();
            var missing = properties.Where(p => string.IsNullOrEmpty((string)p.GetValue(null))).Select(p => p.Name).ToList();
            // Pins the number of string properties, so adding or removing a string resource means
            // changing 775.
            Assert.Equal(775, properties.Length);
            Assert.True(missing.Count == 0, "No text: " + string.Join(", ", missing));
        }

        [Fact]
        public void EveryPlaceholderFormatsAndFormatKeysHoldOne() {
            var bad = new List<string>();
            foreach (var property in StringProperties()) {
                string name = property.Name, value = (string)property.GetValue(null);
                var indexes = Placeholder.Matches(value).Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToList();
                // Keys with these suffixes, or with "_X_", must hold a {0} placeholder; this is
                // checked before the brace test below.
                bool formatKey = name.EndsWith("_FMT") || name.EndsWith("_FORMAT") || name.EndsWith("FORMAT_STRING")
                    || name.EndsWith("_STRINGFORMAT") || name.Contains("_X_");
                if (formatKey && !indexes.Contains(0)) {
                    bad.Add(name + ": no {0}");
                }
                // A value without braces cannot fail string.Format, so only the {0} rule above
                // applies to it.
                if (value.IndexOfAny(new[] { '{', '}' }) < 0) {
                    continue;
                }
                // One argument for each index up to the highest one, so indexes {0, 2} give three
                // arguments; "<arg1>" is then reported as not shown.
                var args = Enumerable.Range(0, indexes.Count == 0 ? 0 : indexes.Max() + 1).Select(i => "<arg" + i + ">").ToArray();
                try {
                    string text = string.Format(value, args);
                    bad.AddRange(args.Where(a => !text.Contains(a)).Select(a => name + ": does not show " + a));
                } catch (FormatException e) {
                    bad.Add(name + ": " + e.Message);
                }
            }
            Assert.True(bad.Count == 0, string.Join("\n", bad));
        }
    }
}
