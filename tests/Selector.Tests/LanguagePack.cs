using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Selector.Classes;
using Selector.LanguageService;
using Xunit;
using Xunit.Abstractions;

// LanguageServiceInstanse and FtdiDevice keep static state: no two tests run at once. Under Mono,
// once the WCF tests have run, the configuration system is System.Web's and the connection strings
// are gone: the database tests run first (classes in the order of their names).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Selector.Tests.CollectionsByName", "Selector.Tests")]

namespace Selector.Tests
{
    public class CollectionsByName : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
        }
    }

    /// <summary>
    /// Writes a language pack where LanguageServiceInstanse reads it, as the program stores it:
    /// the XML that DownloadLanguage builds, EncryptFileData's layout under GetMachineId(), behind
    /// ReadFile's 16-byte version head; and selected.lng naming it.
    /// </summary>
    internal static class LanguagePack
    {
        public const string Serial = "SIM0000000000001";

        public static ProjectData Served(Guid languageId)
        {
            var dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "languages.xml");
            return new LanguageServer.InfoService(dataFile).GetLanguage(Guid.Empty, languageId);
        }

        public static void Store(Guid languageId, Version version, string serial, ProjectData pack)
        {
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<LANGDATA>\n");
            foreach (var dir in pack.DirectoryList)
            {
                xml.AppendFormat("<DIRECTORY id=\"{0}\">\n", dir.Id);
                foreach (var itm in pack.Data.Where(i => i.DirectoryId == dir.Id))
                    xml.AppendFormat("<ITEM id=\"{0}\" key=\"{1}\">\n<VALUE><![CDATA[{2}]]></VALUE>\n<EXTENDED><![CDATA[{3}]]></EXTENDED>\n</ITEM>\n", itm.Id, itm.Key, itm.Value, itm.ExtendedData);
                xml.Append("</DIRECTORY>\n");
            }
            xml.Append("</LANGDATA>\n");
            var plain = Encoding.UTF8.GetBytes(xml.ToString());

            LanguageServiceInstanse.EncryptionSalt = serial;
            var file = new MemoryStream();
            foreach (var part in new[] { version.Major, version.Minor, version.Build, version.Revision })
                file.Write(BitConverter.GetBytes(part), 0, 4);
            file.Write(BitConverter.GetBytes((uint)plain.Length), 0, 4);
            using (var aes = System.Security.Cryptography.Aes.Create())
            {
                aes.Key = LanguageServiceInstanse.GetMachineId();
                file.Write(aes.IV, 0, aes.IV.Length);
                using (var encryptor = aes.CreateEncryptor())
                {
                    var cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    file.Write(cipher, 0, cipher.Length);
                }
            }
            File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Format("language\\{0}.lng", languageId)), file.ToArray());
            File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"language\selected.lng"), languageId.ToByteArray());
        }

        /// <summary>
        /// The default language's served pack, stored and loaded offline, as a later start does.
        /// </summary>
        public static void LoadDefault()
        {
            var id = LanguageServiceInstanse.DefaultLanguageId;
            Store(id, new Version(1, 2, 0, 0), Serial, Served(id));
            LanguageServiceInstanse.UseInternet = false;
            Assert.True(LanguageServiceInstanse.LoadLanguageLocal(id, new Version()));
        }
    }
}
