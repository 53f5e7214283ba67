/*
 * Keeps the application's translated text: it fetches language and directory lists from
 * InfoServiceClient, downloads a language's items and stores them as an encrypted file in the base
 * directory's language folder, then loads that file into the static LanguageData map that the
 * Get...String lookups read. All state is static, so one successful load changes the text every
 * caller sees. A language file is a 16-byte version header followed by the layout EncryptFileData
 * produces, whose plain form is the XML that DownloadLanguage builds and LoadFileData parses. The
 * key comes from GetMachineId, so EncryptionSalt must be set before any download or load, and the
 * salt used to write a file must also be used to read it. UseInternet controls whether the server
 * is contacted; offline, versions fall back to 0.0 and any local file is accepted.
 */
namespace Selector.Classes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Xml;
    using Dialog;
    using LanguageService;
    using Directory = Selector.LanguageService.Directory;

    /// <summary>
    /// Every member is static, so the loaded language, the cached lists and the settings are shared
    /// by the whole process.
    /// </summary>
    public static class LanguageServiceInstanse
    {
        /// <summary>
        /// Sent with every GetLanguage request in DownloadLanguage to select the project whose
        /// language data the server returns.
        /// </summary>
        private static Guid ProjectId = new Guid("00000000-0000-0000-0000-000000000001");

        /// <summary>
        /// Base key material that GetMachineId copies before mixing in the salt; its length sets
        /// the AES key length for both encryption and decryption.
        /// </summary>
        private static byte[] AesKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Cache filled by GetLanguageList; null means the list hasn't been fetched yet.
        /// </summary>
        private static Language[] LanguageList { get; set; }

        /// <summary>
        /// Cache filled by GetDirectoryList; null means it hasn't been fetched yet.
        /// </summary>
        private static Directory[] DirectoryList { get; set; }

        /// <summary>
        /// Maps a directory id to that directory's items by key. It starts empty, so lookups return
        /// empty strings before any load, and LoadLanguageLocal replaces the whole map instead of
        /// merging into it.
        /// </summary>
        private static Dictionary<Guid, Dictionary<string, ProjectItem>> LanguageData { get; set; } = new Dictionary<Guid, Dictionary<string, ProjectItem>>();

        /// <summary>
        /// GetMachineId mixes this into the key as ASCII bytes. A file written under one value
        /// won't decrypt under another, and LoadLanguageLocal then returns false.
        /// </summary>
        public static string EncryptionSalt { get; set; }

        /// <summary>
        /// When false, the two list methods return empty arrays without calling the server,
        /// GetActiveLanguageVersion returns 0.0 and SetCurrent creates a placeholder language.
        /// </summary>
        public static bool UseInternet { get; set; }

        /// <summary>
        /// Set only by SetCurrent after a successful local load. Until then it stays null, so
        /// CurrentID is Guid.Empty and CurrentName is empty.
        /// </summary>
        public static Language CurrentLanguage { get; private set; }

        public static Guid CurrentID
        {
            get
            {
                if (CurrentLanguage == null)
                {
                    return Guid.Empty;
                }

                return CurrentLanguage.Id;
            }
        }

        public static string CurrentName
        {
            get
            {
                if (CurrentLanguage == null)
                {
                    return string.Empty;
                }

                return CurrentLanguage.Name;
            }
        }

        public static Guid DefaultLanguageId = new Guid("9601FA51-4DCD-488E-9896-FA10D15FAA0F");

        #region Directory ID (Initial data)

        /// <summary>
        /// LoadFileData regroups items by these DIRECTORY ids. Every id here except
        /// DirectoryIdProcess must appear in the language XML, or the regroup lookup throws and the
        /// load fails.
        /// </summary>
        public static Guid DirectoryIdInterface = new Guid("0E38C6AC-808D-41C4-B921-DA22B822F950");

        public static Guid DirectoryIdComplaint = new Guid("B10C8FD1-C28C-40E4-B7E5-19D5CF1AE33A");

        public static Guid DirectoryIdDiagnosis = new Guid("E33C7926-29C7-4FC0-BA59-3D3D802A635C");

        public static Guid DirectoryIdOrganGroup = new Guid("79759E45-4C82-42AC-BE09-E6898903F553");

        public static Guid DirectoryIdOrgan = new Guid("B5EACD00-7916-4464-BECB-92C7AC31FE46");

        public static Guid DirectoryIdProducer = new Guid("CCD399E5-D13C-410F-8275-971CB68B593C");

        /// <summary>
        /// Процедуры
        /// </summary>
        public static Guid DirectoryIdProcess = Guid.Empty;

        public static Guid DirectoryIdResection = new Guid("AC5C7CC2-E9C0-414E-AE24-5496240C1222");

        public static Guid DirectoryIdTextPoint = new Guid("F53861F7-57A7-41DA-A552-6F9ECF221B96");

        /// <summary>
        /// Меридианы
        /// </summary>
        public static Guid DirectoryIdMeridian = new Guid("BC0154EB-775A-41EE-B9FE-30A271F0C232");

        /// <summary>
        /// Точки
        /// </summary>
        public static Guid DirectoryIdMeridianPoint = new Guid("6527564E-DCC6-40DB-82A6-D7EAB4E21C09");

        #endregion

        /// <summary>
        /// In-memory form of a .lng file. Version mirrors the header. Data holds the encrypted
        /// payload after ReadFile and plain XML bytes after DecryptFileData; both crypto methods
        /// overwrite Data in place.
        /// </summary>
        public class LanguageFileInfo
        {
            public Version Version;

            public byte[] Data;
        }

        /// <summary>
        /// Offline, or when the server can't be reached, this returns an empty list. Online, the
        /// first server result is cached for the life of the process and only languages with a
        /// nonzero ActiveField are kept.
        /// </summary>
        public static Language[] GetLanguageList()
        {
            if (!UseInternet)
            {
                // The empty array is stored in the cache, not only returned, so a call made online
                // after an offline call still finds a non-null cache and returns it without
                // querying.
                LanguageList = new Language[0];
            }

            if (LanguageList == null)
            {
                var client = new InfoServiceClient();
                Language[] list;
                try
                {
                    list = client.GetLanguageList();
                    // Close runs only after a successful call. A failed call goes to Abort
                    // instead, which discards the client without a graceful close.
                    client.Close();
                }
                catch
                {
                    client.Abort();
                    list = new Language[0];
                }
                var newList = new List<Language>();
                foreach (var item in list)
                {
                    // A zero ActiveField drops the language. For example, three results with
                    // ActiveField 1, 0 and 1 leave two languages in the cache.
                    if (item.ActiveField != 0)
                        newList.Add(item);
                }

                LanguageList = newList.ToArray();
            }

            return LanguageList;
        }

        public static Directory[] GetDirectoryList()
        {
            // A failed call is cached as an empty array just like a real result, so later online
            // calls don't retry it.
            if (DirectoryList == null && UseInternet)
            {
                var client = new InfoServiceClient();
                try
                {
                    DirectoryList = client.GetDirectoryList();
                    client.Close();
                }
                catch
                {
                    client.Abort();
                    DirectoryList = new Directory[0];
                }
            }
            else if (!UseInternet)
            {
                DirectoryList = new Directory[0];
            }

            return DirectoryList;
        }

        /// <summary>
        /// Parses VersionField of the matching entry in the cached active list. Offline, or when
        /// the id isn't in the list, it returns Version 0.0, which every file version passes in
        /// LoadLanguageLocal's check. A VersionField that isn't a valid version string makes the
        /// Version constructor throw.
        /// </summary>
        public static Version GetActiveLanguageVersion(Guid id)
        {
            Version res = new Version();
            if (UseInternet)
            {
                foreach (var item in GetLanguageList())
                {
                    if (item.Id == id)
                    {
                        res = new Version(item.VersionField);
                        break;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Reads the language id that MakeDefaultLanguage saved in language\selected.lng and loads
        /// that language's local file. Returns false if no selection was saved or if the load
        /// fails.
        /// </summary>
        public static bool LoadDefaultLanguage()
        {
            string selectedLanguageFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"language\selected.lng");
            Guid selectedLanguageId = Guid.Empty;
            if (!File.Exists(selectedLanguageFile))
                return false;
            //Determine language
            using (FileStream fs = new FileStream(selectedLanguageFile, FileMode.Open))
            {
                // A Guid serializes to 16 bytes, so exactly that many are read back, in the byte
                // order ToByteArray wrote them.
                byte[] guidBytes = new byte[selectedLanguageId.ToByteArray().Length];
                fs.Read(guidBytes, 0, guidBytes.Length);
                selectedLanguageId = new Guid(guidBytes);
            }
            // Online, passing the server's active version makes an outdated local file fail to
            // load; offline, the 0.0 version accepts any file.
            return LoadLanguageLocal(selectedLanguageId, LanguageServiceInstanse.GetActiveLanguageVersion(selectedLanguageId));
        }

        /// <summary>
        /// Writes only the 16 raw Guid bytes and overwrites any earlier selection. It doesn't check
        /// that the language file exists.
        /// </summary>
        public static void MakeDefaultLanguage(Guid languageId)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language");
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);

            using (FileStream fs = new FileStream(Path.Combine(path, "selected.lng"), FileMode.Create))
            {
                byte[] guidBytes = languageId.ToByteArray();
                fs.Write(guidBytes, 0, guidBytes.Length);
            }
        }

        /// <summary>
        /// Returns false and leaves the current language untouched when the file is missing, is
        /// older than minVersion, or fails to decrypt or parse. On success LanguageData is replaced
        /// first, then CurrentLanguage is updated.
        /// </summary>
        public static bool LoadLanguageLocal(Guid id, Version minVersion)
        {
            LanguageFileInfo fileInfo;
            fileInfo = ReadFile(id);
            if (fileInfo == null)
                return false;
            //Compare local version in any case
            if (fileInfo.Version < minVersion)
                return false;
            // If decryption or parsing throws, the assignment to LanguageData never happens, so
            // the previously loaded text stays in place.
            try
            {
                DecryptFileData(fileInfo, GetMachineId());
                LanguageData = LoadFileData(fileInfo);
                SetCurrent(id);
            }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Downloads the language when there is no local file or when the local file can't be
        /// loaded at the server's version. Both paths then record the language as default and
        /// reload it from disk through LoadDefaultLanguage. That final load's result isn't
        /// returned, so a failed switch leaves the previous text in LanguageData.
        /// </summary>
        public static void SwitchLanguage(Guid languageId)
        {
            if (!CheckLocalLanguage(languageId))
            {
                // DownloadLanguage returns only after its modal wait window closes, which happens
                // after the file is written or the error is shown. The following calls therefore
                // see the new file.
                DownloadLanguage(languageId);
                MakeDefaultLanguage(languageId);
                LoadDefaultLanguage();
                return;
            }

            var version = GetActiveLanguageVersion(languageId);
            // A successful load here is repeated by LoadDefaultLanguage below; this first load
            // only decides whether a download is needed.
            if (!LoadLanguageLocal(languageId, version))
            {
                DownloadLanguage(languageId);
            }

            MakeDefaultLanguage(languageId);
            LoadDefaultLanguage();
        }

        /// <summary>
        /// Checks only that language\{id}.lng exists. Its version and whether it decrypts are
        /// checked later by LoadLanguageLocal.
        /// </summary>
        public static bool CheckLocalLanguage(Guid languageId)
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Format("language\\{0}.lng", languageId));
            if (!File.Exists(path))
                return false;

            return true;
        }

        /// <summary>
        /// Online, CurrentLanguage is taken from the active language list. If the id isn't in that
        /// list, CurrentLanguage keeps its previous value.
        /// </summary>
        private static void SetCurrent(Guid id)
        {
            if (!UseInternet)
            {
                // Offline there is no server metadata, so a placeholder named "Local language"
                // carries only the id.
                CurrentLanguage = new Language { Id = id, Name = "Local language" };
                return;
            }

            foreach (var item in GetLanguageList())
            {
                if (item.Id == id)
                {
                    CurrentLanguage = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Returns null when the file doesn't exist. Otherwise Version comes from four 32-bit
        /// integers in the 16-byte header, and Data holds every remaining byte, still encrypted.
        /// </summary>
        public static LanguageFileInfo ReadFile(Guid languageId)
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Format("language\\{0}.lng", languageId));
            LanguageFileInfo languageFileInfo = new LanguageFileInfo();
            //Read local language info:
            int headerLen = 16;
            if (!File.Exists(path))
            {
                return null;
            }

            using (FileStream fs = new FileStream(path, FileMode.Open))
            {
                using (BinaryReader reader = new BinaryReader(fs))
                {
                    var headerBuf = new byte[headerLen];
                    fs.Read(headerBuf, 0, headerBuf.Length);
                    // The four fields are read as Int32 in BitConverter's machine byte order,
                    // which matches how WriteFile produced them with BitConverter.GetBytes.
                    languageFileInfo.Version = new Version(BitConverter.ToInt32(headerBuf, 0),
                        BitConverter.ToInt32(headerBuf, 4),
                        BitConverter.ToInt32(headerBuf, 8),
                        BitConverter.ToInt32(headerBuf, 12));
                    // Everything after the header is payload. For example, a 148-byte file gives a
                    // 132-byte Data array.
                    languageFileInfo.Data = new byte[fs.Length - headerLen];
                    reader.Read(languageFileInfo.Data, 0, languageFileInfo.Data.Length);
                }
            }

            return languageFileInfo;
        }

        /// <summary>
        /// Writes the header and Data as given, so the caller must encrypt Data first. The header
        /// version is fetched again from GetActiveLanguageVersion instead of being taken from
        /// fileData.Version.
        /// </summary>
        private static void WriteFile(Guid languageId, LanguageFileInfo fileData)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language");
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);

            string filePath = Path.Combine(path, string.Format("{0}.lng", languageId));
            int headerLen = 16;
            var version = GetActiveLanguageVersion(languageId);
            byte[] headerBuf = new byte[headerLen];
            // Header layout: Major at offset 0, Minor at 4, Build at 8 and Revision at 12, four
            // bytes each.
            Array.Copy(BitConverter.GetBytes((UInt32)(version.Major)), 0, headerBuf, 0, 4);
            Array.Copy(BitConverter.GetBytes((UInt32)(version.Minor)), 0, headerBuf, 4, 4);
            // A version without build or revision (-1) stores 0 there, which ReadFile can parse.
            Array.Copy(BitConverter.GetBytes((UInt32)Math.Max(version.Build, 0)), 0, headerBuf, 8, 4);
            // Example: server version 2.5 is written as 2, 5, 0, 0 and read back as 2.5.0.0. That
            // compares greater than 2.5, so a later LoadLanguageLocal check against 2.5 passes.
            Array.Copy(BitConverter.GetBytes((UInt32)Math.Max(version.Revision, 0)), 0, headerBuf, 12, 4);

            // FileMode.Create truncates any existing file, so a new download replaces the old file
            // completely.
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                fs.Write(headerBuf, 0, headerBuf.Length);
                fs.Write(fileData.Data, 0, fileData.Data.Length);
            }
        }

        /// <summary>
        /// Builds the key by copying AesKey and ORing each ASCII byte of EncryptionSalt into the
        /// byte at the same index; for example, a three-character salt affects only bytes 0 to 2.
        /// The same salt always produces the same key, which is what lets DecryptFileData read what
        /// EncryptFileData wrote.
        /// </summary>
        public static byte[] GetMachineId()
        {
            byte[] salt = Encoding.ASCII.GetBytes(EncryptionSalt);
            byte[] machinieId = new byte[LanguageServiceInstanse.AesKey.Length];
            LanguageServiceInstanse.AesKey.CopyTo(machinieId, 0);

            if (salt.Length > 0)
            {
                for (int i = 0; i < salt.Length; i++)
                {
                    machinieId[i] = (byte)(machinieId[i] | salt[i]);
                }
            }

            return machinieId;
        }

        /// <summary>
        /// Replaces Data with a 4-byte plaintext length, the IV that Aes.Create generated, and the
        /// ciphertext, in that order; DecryptFileData reads the same layout. With the default PKCS7
        /// padding, 100 plaintext bytes become 112 ciphertext bytes, so Data grows to 4 + 16 + 112
        /// = 132 bytes.
        /// </summary>
        private static void EncryptFileData(LanguageFileInfo fileData, byte[] key)
        {
            using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
            {
                aes.Key = key;
                byte[] data;
                using (MemoryStream srcMs = new MemoryStream(fileData.Data))
                {
                    data = new byte[srcMs.Length];
                    srcMs.Read(data, 0, data.Length);
                }

                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // DecryptFileData uses this length to decide how many bytes of its
                        // ciphertext-sized buffer to keep.
                        ms.Write(BitConverter.GetBytes((UInt32)data.Length), 0, 4);
                        ms.Write(aes.IV, 0, aes.IV.Length);
                        using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                        {
                            cs.Write(data, 0, data.Length);
                            // FlushFinalBlock writes the final padded block; without it the
                            // ciphertext would be short by that block.
                            cs.FlushFinalBlock();
                        }

                        fileData.Data = ms.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Reverses EncryptFileData with the same key: it splits Data into length, IV and
        /// ciphertext, decrypts, and keeps only the first dataLen bytes. A wrong key or salt can
        /// surface as a CryptographicException, which LoadLanguageLocal turns into a false result.
        /// </summary>
        public static void DecryptFileData(LanguageFileInfo fileData, byte[] key)
        {
            using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
            {
                uint dataLen;

                //extract IV:
                byte[] IV;
                byte[] data;
                using (MemoryStream srcMs = new MemoryStream(fileData.Data))
                {
                    var lenBuf = new byte[4];
                    srcMs.Read(lenBuf, 0, lenBuf.Length);
                    dataLen = BitConverter.ToUInt32(lenBuf, 0);
                    // The IV is read as 16 bytes, the AES block size, which matches what
                    // EncryptFileData wrote after the length field.
                    IV = new byte[16];
                    srcMs.Read(IV, 0, IV.Length);
                    // Everything after the 20-byte prefix is ciphertext; in the 132-byte example
                    // that is 112 bytes.
                    data = new byte[srcMs.Length - IV.Length - lenBuf.Length];
                    srcMs.Read(data, 0, data.Length);
                }

                aes.Key = key;
                aes.IV = IV;

                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    using (MemoryStream dstMs = new MemoryStream())
                    {
                        using (MemoryStream srcMs = new MemoryStream(data))
                        {
                            using (CryptoStream cs = new CryptoStream(srcMs, decryptor, CryptoStreamMode.Read))
                            {
                                byte[] buf = new byte[data.Length];
                                // The buffer is sized to the ciphertext, which is at least as long
                                // as the plaintext; dataLen (100 in the example) picks out the
                                // real bytes.
                                cs.Read(buf, 0, data.Length);
                                dstMs.Write(buf, 0, (int)dataLen);
                            }
                        }

                        fileData.Data = dstMs.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Parses the decrypted XML into a map keyed by exactly the eleven known directory ids. Ten
        /// directories keep their own id, and the items of every other DIRECTORY element are merged
        /// into the DirectoryIdProcess bucket.
        /// </summary>
        public static Dictionary<Guid, Dictionary<string, ProjectItem>> LoadFileData(LanguageFileInfo fileData)
        {
            XmlDocument doc = new XmlDocument();
            // A null XmlResolver stops the document from fetching external entities or DTDs while
            // it loads.
            doc.XmlResolver = null;
            var result = new Dictionary<Guid, Dictionary<string, ProjectItem>>();
            using (var ms = new MemoryStream(fileData.Data))
            {
                doc.Load(ms);
            }

            var dirNodes = doc.SelectNodes("//DIRECTORY");
            //Parse directory records 
            foreach (XmlNode dirNode in dirNodes)
            {
                // DIRECTORY elements that share an id are merged into one dictionary, but a key
                // repeated within the same directory makes Add throw.
                Guid localDirId = new Guid(dirNode.Attributes["id"].Value);
                if (!result.ContainsKey(localDirId))
                    result.Add(localDirId, new Dictionary<string, ProjectItem>());

                // .//ITEM finds items at any depth under the directory. Each item needs id and key
                // attributes and VALUE and EXTENDED children; a missing one causes a null
                // dereference that aborts the load.
                foreach (XmlNode itemNode in dirNode.SelectNodes(".//ITEM"))
                {
                    XmlNode valueNode = itemNode.SelectSingleNode("VALUE");
                    XmlNode extendedNode = itemNode.SelectSingleNode("EXTENDED");
                    Guid itemId = new Guid(itemNode.Attributes["id"].Value);
                    string itemKey = itemNode.Attributes["key"].Value;
                    string itemValue = valueNode.InnerText;
                    string itemExtended = extendedNode.InnerText;
                    result[localDirId].Add(itemKey, new ProjectItem() { Id = itemId, DirectoryId = localDirId, Key = itemKey, Value = itemValue, ExtendedData = itemExtended });
                }
            }

            //Regroup containers
            var res = new Dictionary<Guid, Dictionary<string, ProjectItem>>();
            res.Add(DirectoryIdInterface, new Dictionary<string, ProjectItem>());
            res.Add(DirectoryIdComplaint, new Dictionary<string, ProjectItem>());
            res.Add(DirectoryIdDiagnosis, new Dictionary<string, ProjectItem>());
            res.Add(DirectoryIdOrganGroup, new Dictionary<string, ProjectItem>());
            res.Add(DirectoryIdOrgan, new Dictionary<string, ProjectItem>());
            res.Add(DirectoryIdProducer, new Dictionary<string, ProjectItem>());
            res.Add(DirectoryIdProcess, new Dictionary<string, ProjectItem>());
            res.Add(DirectoryIdResection, new Dictionary<string, ProjectItem>());
            res.Add(DirectoryIdTextPoint, new Dictionary<string, ProjectItem>());
            res.Add(DirectoryIdMeridian, new Dictionary<string, ProjectItem>());
            res.Add(DirectoryIdMeridianPoint, new Dictionary<string, ProjectItem>());
            // Indexing result throws KeyNotFoundException when the XML lacks one of these ten
            // directories, so a language file must contain all of them, even when one is empty.
            foreach (var itm in result[DirectoryIdInterface].Values)
            {
                res[DirectoryIdInterface].Add(itm.Key, itm);
            }

            foreach (var itm in result[DirectoryIdComplaint].Values)
            {
                res[DirectoryIdComplaint].Add(itm.Key, itm);
            }

            foreach (var itm in result[DirectoryIdDiagnosis].Values)
            {
                res[DirectoryIdDiagnosis].Add(itm.Key, itm);
            }

            foreach (var itm in result[DirectoryIdOrganGroup].Values)
            {
                res[DirectoryIdOrganGroup].Add(itm.Key, itm);
            }

            foreach (var itm in result[DirectoryIdOrgan].Values)
            {
                res[DirectoryIdOrgan].Add(itm.Key, itm);
            }

            foreach (var itm in result[DirectoryIdProducer].Values)
            {
                res[DirectoryIdProducer].Add(itm.Key, itm);
            }

            foreach (var itm in result[DirectoryIdResection].Values)
            {
                res[DirectoryIdResection].Add(itm.Key, itm);
            }

            foreach (var itm in result[DirectoryIdTextPoint].Values)
            {
                res[DirectoryIdTextPoint].Add(itm.Key, itm);
            }

            foreach (var itm in result[DirectoryIdMeridian].Values)
            {
                res[DirectoryIdMeridian].Add(itm.Key, itm);
            }

            foreach (var itm in result[DirectoryIdMeridianPoint].Values)
            {
                res[DirectoryIdMeridianPoint].Add(itm.Key, itm);
            }

            // Removing the ten named directories leaves only the other directories in result for
            // the merge below.
            result.Remove(DirectoryIdInterface);
            result.Remove(DirectoryIdComplaint);
            result.Remove(DirectoryIdDiagnosis);
            result.Remove(DirectoryIdOrganGroup);
            result.Remove(DirectoryIdOrgan);
            result.Remove(DirectoryIdProducer);
            result.Remove(DirectoryIdResection);
            result.Remove(DirectoryIdTextPoint);
            result.Remove(DirectoryIdMeridian);
            result.Remove(DirectoryIdMeridianPoint);
            // Keys must be unique across all remaining directories, because Add throws on a key
            // already placed in the Process bucket. For example, two directories that each have
            // key "x" fail the load.
            foreach (var key in result.Keys)
            {
                foreach (var itm in result[key].Values)
                {
                    res[DirectoryIdProcess].Add(itm.Key, itm);
                }
            }

            return res;
        }

        /// <summary>
        /// Дает команду на загрузку данных
        /// </summary>
        /// <param name="languageId">Идентификатор языка</param>
        public static void DownloadLanguage(Guid languageId)
        {
            // Fetches the language on a BackgroundWorker while a modal WaitWindow blocks the
            // caller. The completion handler builds the XML, encrypts it, writes the file and then
            // closes the window, which lets ShowDialog and this method return.
            ProjectData langData = null;
            WaitWindow waitForm = new WaitWindow();
            using (BackgroundWorker bw = new BackgroundWorker())
            {
                bw.DoWork += (object sender, DoWorkEventArgs e) =>
                {
                    // The service call runs on a worker thread. Rethrowing after Abort passes the
                    // exception to RunWorkerCompleted as e.Error.
                    InfoServiceClient client = new InfoServiceClient();
                    try
                    {
                        langData = client.GetLanguage(LanguageServiceInstanse.ProjectId, languageId);
                        client.Close();
                    }
                    catch
                    {
                        client.Abort();
                        throw;
                    }
                };
                bw.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs e) =>
                {
                    // Nothing is stored when the download failed.
                    if (e.Error != null)
                    {
                        waitForm.Close();
                        System.Windows.MessageBox.Show(e.Error.Message);
                        return;
                    }

                    // Groups the items by DirectoryId. Each item's DirectoryId must be one listed
                    // in langData.DirectoryList, or the indexer below throws.
                    Dictionary<Guid, List<ProjectItem>> directoryDictionary = new Dictionary<Guid, List<ProjectItem>>();
                    foreach (var dir in langData.DirectoryList)
                    {
                        directoryDictionary.Add(dir.Id, new List<ProjectItem>());
                    }

                    foreach (var itm in langData.Data)
                    {
                        directoryDictionary[itm.DirectoryId].Add(itm);
                    }

                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    sb.AppendLine("<LANGDATA>");
                    foreach (var dirId in directoryDictionary.Keys)
                    {
                        sb.AppendLine(string.Format("<DIRECTORY id=\"{0}\">", dirId));
                        foreach (var itm in directoryDictionary[dirId])
                        {
                            sb.AppendLine(string.Format("<ITEM id=\"{0}\" key=\"{1}\">", itm.Id, itm.Key));
                            // Values and extended text go inside CDATA, so markup characters in
                            // them don't need escaping.
                            sb.AppendLine(string.Format("<VALUE><![CDATA[{0}]]></VALUE>", itm.Value));
                            sb.AppendLine(string.Format("<EXTENDED><![CDATA[{0}]]></EXTENDED>", itm.ExtendedData));
                            sb.AppendLine("</ITEM>");
                        }

                        sb.AppendLine("</DIRECTORY>");
                    }

                    sb.AppendLine("</LANGDATA>");

                    // The XML is encoded as UTF-8 to match the declaration on its first line, then
                    // encrypted with the machine key.
                    byte[] dataBytes = Encoding.UTF8.GetBytes(sb.ToString());
                    LanguageFileInfo fileInfo = new LanguageFileInfo();
                    // The version is read from the server when the download completes, and
                    // WriteFile fetches it again for the header.
                    fileInfo.Version = LanguageServiceInstanse.GetActiveLanguageVersion(languageId);
                    fileInfo.Data = dataBytes;
                    EncryptFileData(fileInfo, GetMachineId());
                    WriteFile(languageId, fileInfo);
                    waitForm.Close();
                };
                // RunWorkerAsync must start before ShowDialog, which blocks until one of the two
                // completion paths calls waitForm.Close.
                bw.RunWorkerAsync();
                waitForm.ShowDialog();
            }
        }

        /// <summary>
        /// Возвращает строку форматирования из словаря терминов
        /// </summary>
        /// <param name="key">Ключ</param>
        /// <returns>Форматирующая строка</returns>
        public static string GetInterfaceString(string key)
        {
            // LanguageData is empty until a language has loaded. A missing directory or key yields
            // an empty string rather than an exception.
            if (!LanguageData.ContainsKey(DirectoryIdInterface))
            {
                return string.Empty;
            }

            if (!LanguageData[DirectoryIdInterface].ContainsKey(key))
            {
                return string.Empty;
            }

            // Interface strings are looked up by the raw key, which the default string comparer
            // matches case-sensitively. The Guid-based getters below look up the lowercase string
            // form of a Guid instead.
            return LanguageData[DirectoryIdInterface][key].Value;
        }

        public static string GetComplaintString(Guid key)
        {
            if (!LanguageData.ContainsKey(DirectoryIdComplaint))
            {
                return string.Empty;
            }

            // Items are found by their key, so keys in these directories must be the lowercase
            // hyphenated form of the Guid. For example, key "3f2504e0-4f89-11d3-9a0c-0305e82c3301"
            // matches, but the same text in uppercase doesn't.
            if (!LanguageData[DirectoryIdComplaint].ContainsKey(key.ToString().ToLower()))
            {
                return string.Empty;
            }

            return LanguageData[DirectoryIdComplaint][key.ToString().ToLower()].Value;
        }

        public static string GetDiagnosisNameString(Guid key)
        {
            if (!LanguageData.ContainsKey(DirectoryIdDiagnosis))
            {
                return string.Empty;
            }

            if (!LanguageData[DirectoryIdDiagnosis].ContainsKey(key.ToString().ToLower()))
            {
                return string.Empty;
            }

            return LanguageData[DirectoryIdDiagnosis][key.ToString().ToLower()].Value;
        }

        public static string GetDiagnosisDescriptionString(Guid key)
        {
            if (!LanguageData.ContainsKey(DirectoryIdDiagnosis))
            {
                return string.Empty;
            }

            if (!LanguageData[DirectoryIdDiagnosis].ContainsKey(key.ToString().ToLower()))
            {
                return string.Empty;
            }

            // Description getters return the ExtendedData of the same item whose Value the
            // matching name getter returns.
            return LanguageData[DirectoryIdDiagnosis][key.ToString().ToLower()].ExtendedData;
        }

        public static string GetOrganGroupNameString(Guid key)
        {
            if (!LanguageData.ContainsKey(DirectoryIdOrganGroup))
            {
                return string.Empty;
            }

            if (!LanguageData[DirectoryIdOrganGroup].ContainsKey(key.ToString().ToLower()))
            {
                return string.Empty;
            }

            return LanguageData[DirectoryIdOrganGroup][key.ToString().ToLower()].Value;
        }

        public static string GetOrganGroupDescriptionString(Guid key)
        {
            if (!LanguageData.ContainsKey(DirectoryIdOrganGroup))
            {
                return string.Empty;
            }

            if (!LanguageData[DirectoryIdOrganGroup].ContainsKey(key.ToString().ToLower()))
            {
                return string.Empty;
            }

            return LanguageData[DirectoryIdOrganGroup][key.ToString().ToLower()].ExtendedData;
        }

        public static string GetOrganNameString(Guid key)
        {
            if (!LanguageData.ContainsKey(DirectoryIdOrgan))
            {
                return string.Empty;
            }

            if (!LanguageData[DirectoryIdOrgan].ContainsKey(key.ToString().ToLower()))
            {
                return string.Empty;
            }

            return LanguageData[DirectoryIdOrgan][key.ToString().ToLower()].Value;
        }

        public static string GetOrganDescriptionString(Guid key)
        {
            if (!LanguageData.ContainsKey(DirectoryIdOrgan))
            {
                return string.Empty;
            }

            if (!LanguageData[DirectoryIdOrgan].ContainsKey(key.ToString().ToLower()))
            {
                return string.Empty;
            }

            return LanguageData[DirectoryIdOrgan][key.ToString().ToLower()].ExtendedData;
        }

        public static string GetProducerString(Guid key)
        {
            if (!LanguageData.ContainsKey(DirectoryIdProducer))
            {
                return string.Empty;
            }

            if (!LanguageData[DirectoryIdProducer].ContainsKey(key.ToString().ToLower()))
            {
                return string.Empty;
            }

            return LanguageData[DirectoryIdProducer][key.ToString().ToLower()].Value;
        }

        public static string GetMedicineNameString(Guid key)
        {
            // Reads the DirectoryIdProcess bucket, which also holds the items of every directory
            // outside the ten named ones, so any such key is found here.
            if (!LanguageData.ContainsKey(DirectoryIdProcess))
            {
                return string.Empty;
            }

            if (!LanguageData[DirectoryIdProcess].ContainsKey(key.ToString().ToLower()))
            {
                return string.Empty;
            }

            return LanguageData[DirectoryIdProcess][key.ToString().ToLower()].Value;
        }

        public static string GetMedicineDescriptionString(Guid key)
        {
            if (!LanguageData.ContainsKey(DirectoryIdProcess))
            {
                return string.Empty;
            }

            if (!LanguageData[DirectoryIdProcess].ContainsKey(key.ToString().ToLower()))
            {
                return string.Empty;
            }

            return LanguageData[DirectoryIdProcess][key.ToString().ToLower()].ExtendedData;
        }

        public static string GetResectionNameString(Guid key)
        {
            if (!LanguageData.ContainsKey(DirectoryIdResection))
            {
                return string.Empty;
            }

            if (!LanguageData[DirectoryIdResection].ContainsKey(key.ToString().ToLower()))
            {
                return string.Empty;
            }

            return LanguageData[DirectoryIdResection][key.ToString().ToLower()].Value;
        }

        public static string GetTextPointTextString(Guid key)
        {
            if (!LanguageData.ContainsKey(DirectoryIdTextPoint))
            {
                return string.Empty;
            }

            if (!LanguageData[DirectoryIdTextPoint].ContainsKey(key.ToString().ToLower()))
            {
                return string.Empty;
            }

            return LanguageData[DirectoryIdTextPoint][key.ToString().ToLower()].Value;
        }

        public static string GetMeridianString(Guid key)
        {
            if (!LanguageData.ContainsKey(DirectoryIdMeridian))
            {
                return string.Empty;
            }

            if (!LanguageData[DirectoryIdMeridian].ContainsKey(key.ToString().ToLower()))
            {
                return string.Empty;
            }

            return LanguageData[DirectoryIdMeridian][key.ToString().ToLower()].Value;
        }

        /// <summary>
        /// Returns a two-element array: [0] is the item's Value and [1] its ExtendedData. Both are
        /// empty strings when the directory or the key is missing.
        /// </summary>
        public static string[] GetMeridianPointString(Guid key)
        {
            if (!LanguageData.ContainsKey(DirectoryIdMeridianPoint))
            {
                return new string[] { string.Empty, string.Empty };
            }

            if (!LanguageData[DirectoryIdMeridianPoint].ContainsKey(key.ToString().ToLower()))
            {
                return new string[] { string.Empty, string.Empty };
            }

            return new string[] { LanguageData[DirectoryIdMeridianPoint][key.ToString().ToLower()].Value, LanguageData[DirectoryIdMeridianPoint][key.ToString().ToLower()].ExtendedData };
        }
    }
}
