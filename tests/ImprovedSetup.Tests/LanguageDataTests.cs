/*
 * Builds the language data and checks, by reflection, that no public text is null or empty, plus
 * one known English value.
 */
using ImprovedSetup.Language;
using Xunit;

namespace ImprovedSetup.Tests
{
    public class LanguageDataTests
    {
        [Fact]
        public void EveryTextIsReadFromTheEmbeddedResource()
        {
            LanguageData language = new LanguageData();

            // The cast assumes every public property is a string; any other type would fail here
            // with an invalid cast.
            Assert.All(typeof(LanguageData).GetProperties(), property => Assert.False(string.IsNullOrEmpty((string)property.GetValue(language)), property.Name));
            Assert.Equal("Running Updater...", language.RunningUpdaterInformation);
        }
    }
}
