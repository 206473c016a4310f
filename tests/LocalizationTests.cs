using System;
using System.IO;
using Localization;
using Xunit;

namespace Tests
{
    public class LocalizationTests
    {
        static LocalizationTests()
        {
            // "Tests" is this module's name, so Texts(key) without a project finds this file.
            File.WriteAllText("Tests.lang", "<greeting>\nen:Hello\nde:Hallo\n<ratio>\nen:a:b\n");
            IO.Load();
            File.Delete("Tests.lang");
        }

        [Fact]
        public void TextsFindKeyByLanguageAndProject()
        {
            Assert.Equal("Hallo", Localize.Texts("greeting", "de", "Tests"));
            Assert.Equal("Hello", Localize.Texts("greeting"));
            Assert.Equal("a:b", Localize.Texts("ratio", "en"));
        }

        [Fact]
        public void MissingProjectKeyOrLanguageThrows()
        {
            Assert.Contains("Project Nope not found", Assert.Throws<ApplicationException>(() => Localize.Texts("greeting", "en", "Nope")).Message);
            Assert.Contains("Key nokey not found", Assert.Throws<ApplicationException>(() => Localize.Texts("nokey", "en", "Tests")).Message);
            Assert.Contains("Language fr", Assert.Throws<ApplicationException>(() => Localize.Texts("greeting", "fr", "Tests")).Message);
        }

        [Fact]
        public void AvailableLanguagesComeFromTheFirstKey()
        {
            Assert.NotEmpty(Localize.GetAvailableLanguages());
        }
    }
}
