/*
 * Checks both string tables by reflection. Every property of ITormelioStrings and of the
 * interfaces it extends must hold non-blank text whose placeholder numbers match the X-digit
 * markers in the property name.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Strings;
using Xunit;

namespace Tormelio.Tests
{
    public class TormelioStringsTests
    {
        [Theory]
        [InlineData("en")]
        [InlineData("de")]
        public void EveryMemberHasTextWithThePlaceholdersItsNameSays(string code)
        {
            ITormelioStrings strings = code == "de" ? (ITormelioStrings)new TormelioStringsDe() : new TormelioStringsEn();
            Assert.Equal(code, strings._Code);

            var members = typeof(ITormelioStrings).GetProperties()
                .Concat(typeof(ITormelioStrings).GetInterfaces().SelectMany(i => i.GetProperties()));
            foreach (var member in members)
            {
                var text = (string)member.GetValue(strings);
                Assert.False(string.IsNullOrWhiteSpace(text), member.Name);

                // A name such as MessageX0X1 expects placeholders 0 and 1. A marker counts only
                // before an uppercase letter, an underscore or the end of the name. Found indexes
                // are de-duplicated, and both lists are sorted as strings.
                var expected = Regex.Matches(member.Name, @"X(\d)(?=[A-Z_]|$)").Cast<Match>()
                    .Select(m => m.Groups[1].Value).OrderBy(s => s);
                var found = Regex.Matches(text, @"\{(\d+)[,:}]").Cast<Match>()
                    .Select(m => m.Groups[1].Value).Distinct().OrderBy(s => s);
                Assert.True(expected.SequenceEqual(found), member.Name + ": " + text);
                // Formatting with three arguments throws a FormatException on malformed text or on
                // any index above 2.
                if (expected.Any())
                    string.Format(text, "a", "b", "c");
            }

            Assert.StartsWith(@"{\rtf1", strings.EULARtfText);
        }
    }
}
