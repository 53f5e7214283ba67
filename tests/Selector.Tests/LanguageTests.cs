/*
 * Tests the language client against a language server opened in this process, with
 * LanguageServerFixture hosting it and the tests reading through the static
 * LanguageServiceInstanse. The tests cover the served list, downloading a pack and loading a
 * locally stored pack, including rejected cases. Every test goes through static client state, so
 * the constructor sets online mode before each test.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Selector.Classes;
using Selector.LanguageService;
using Xunit;

namespace Selector.Tests
{
    /// <summary>
    /// The language-server stand-in, opened in this process at the address that the client's
    /// endpoint names (App.config).
    /// </summary>
    public sealed class LanguageServerFixture : IDisposable
    {
        /// <summary>
        /// One host is shared by every test in LanguageTests through IClassFixture.
        /// </summary>
        private readonly ServiceHost host;

        public LanguageServerFixture()
        {
            // Serves languages.xml from the test output directory at the address the client's
            // endpoint also uses.
            host = LanguageServer.Program.Open(LanguageServer.Program.DefaultAddress,
                System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "languages.xml"));
        }

        public void Dispose()
        {
            // Runs once, after the last test in the class.
            host.Close();
        }
    }

    /// <summary>
    /// LanguageServiceInstanse caches the server's language list: every test here runs online, so
    /// the cached list is always the served one.
    /// </summary>
    public class LanguageTests : IClassFixture<LanguageServerFixture>
    {
        private static readonly Guid DefaultId = LanguageServiceInstanse.DefaultLanguageId;
        private static readonly Guid Heart = new Guid("84E1BE5A-A15C-4609-954D-8B3027AB2662");

        public LanguageTests()
        {
            // xUnit builds a new instance for each test, so this static flag is set before every
            // test whatever ran earlier.
            LanguageServiceInstanse.UseInternet = true;
        }

        [Fact]
        public void ServerListsActiveLanguagesWithVersions()
        {
            var list = LanguageServiceInstanse.GetLanguageList();
            // Sorting the names makes the check independent of the order the server returns.
            Assert.Equal(new[] { "Čeština", "English" }, list.Select(l => l.Name).OrderBy(n => n).ToArray());
            Assert.Equal(new Version(1, 2, 0, 0), LanguageServiceInstanse.GetActiveLanguageVersion(DefaultId));
        }

        [Fact]
        public void DirectoryListStaysOnTheSecondCall()
        {
            var first = LanguageServiceInstanse.GetDirectoryList();
            Assert.Contains(first, d => d.Id == LanguageServiceInstanse.DirectoryIdOrgan);
            // Compares the two lists element by element, so the second call must give equal
            // entries in the same order.
            Assert.Equal(first, LanguageServiceInstanse.GetDirectoryList());
        }

        [Fact]
        public void ClientDownloadsTheDefaultPack()
        {
            var client = new InfoServiceClient();
            var pack = client.GetLanguage(new Guid("00000000-0000-0000-0000-000000000001"), DefaultId);
            // The client is closed before the asserts, so a failed assert leaves no channel open.
            client.Close();
            Assert.Contains(pack.DirectoryList, d => d.Id == LanguageServiceInstanse.DirectoryIdOrgan);
            Assert.Contains(pack.Data, i => i.DirectoryId == LanguageServiceInstanse.DirectoryIdOrgan && i.Key == Heart.ToString() && i.Value == "Srdce");
        }

        [Fact]
        public void StoredPackLoadsAndAnswers()
        {
            LanguagePack.Store(DefaultId, new Version(1, 2, 0, 0), LanguagePack.Serial, LanguagePack.Served(DefaultId));
            Assert.True(LanguageServiceInstanse.LoadDefaultLanguage());
            Assert.Equal(DefaultId, LanguageServiceInstanse.CurrentID);
            Assert.Equal("Srdce", LanguageServiceInstanse.GetOrganNameString(Heart));
            Assert.Equal("Přípravek 203", LanguageServiceInstanse.GetMedicineNameString(new Guid("1d2f6a10-5b0c-4c59-9a01-000000000203")));
            var hypertension = new Guid("7c1e5b2a-3d4f-4a6b-8c9d-0e1f2a3b4c01");
            Assert.Equal("Hypertenze", LanguageServiceInstanse.GetDiagnosisNameString(hypertension));
            Assert.Equal("Vysoký krevní tlak", LanguageServiceInstanse.GetDiagnosisDescriptionString(hypertension));
            Assert.Equal("Srdce (C)", LanguageServiceInstanse.GetMeridianString(new Guid("CAA869F5-5BD3-40D2-ABC3-0958471C6B77")));
            Assert.Equal(new[] { "P1", "Zhongfu" }, LanguageServiceInstanse.GetMeridianPointString(new Guid("3f0a1c5e-7d41-4b8e-9c2f-5a6b7c8d9e01")));
            // An empty id gives an empty string.
            Assert.Equal(string.Empty, LanguageServiceInstanse.GetOrganNameString(Guid.Empty));
            // An organ id given to the point lookup gives two empty strings.
            Assert.Equal(new[] { string.Empty, string.Empty }, LanguageServiceInstanse.GetMeridianPointString(Heart));
        }

        [Fact]
        public void OldPackOrOtherSerialDoesNotLoad()
        {
            var pack = LanguagePack.Served(DefaultId);
            // The stored 1.1 is older than the 1.2 requested, so the load fails.
            LanguagePack.Store(DefaultId, new Version(1, 1, 0, 0), LanguagePack.Serial, pack);
            Assert.False(LanguageServiceInstanse.LoadLanguageLocal(DefaultId, new Version(1, 2, 0, 0)));

            LanguagePack.Store(DefaultId, new Version(1, 2, 0, 0), "ANOTHER-DEVICE", pack);
            // The salt is set after storing, so the pack stored under another serial does not
            // match it.
            LanguageServiceInstanse.EncryptionSalt = LanguagePack.Serial;
            Assert.False(LanguageServiceInstanse.LoadLanguageLocal(DefaultId, new Version(1, 2, 0, 0)));
        }
    }
}
