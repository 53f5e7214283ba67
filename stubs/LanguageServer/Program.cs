// Stand-in for the language server, which can't be had: a WCF service (basicHttpBinding) with the
// three operations the program's InfoServiceClient calls, serving the languages and packs that
// languages.xml beside it holds. Start it before the program:
//   mono LanguageServer.exe [http://localhost:8733/LanguageService/]   (on Windows: LanguageServer.exe)
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Selector.LanguageService;
using Directory = Selector.LanguageService.Directory;

namespace LanguageServer
{
    [ServiceContract(Name = "IInfoService", Namespace = "http://tempuri.org/")]
    public interface IInfoService
    {
        [OperationContract]
        Language[] GetLanguageList();

        [OperationContract]
        Directory[] GetDirectoryList();

        [OperationContract]
        ProjectData GetLanguage(Guid projectId, Guid languageId);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class InfoService : IInfoService
    {
        private readonly XElement data;

        public InfoService(string dataFile)
        {
            data = XElement.Load(dataFile);
        }

        public Language[] GetLanguageList()
        {
            return data.Elements("language").Select(l => new Language
            {
                Id = new Guid((string)l.Attribute("id")),
                Name = (string)l.Attribute("name"),
                VersionField = (string)l.Attribute("version"),
                ActiveField = (byte)(int)l.Attribute("active")
            }).ToArray();
        }

        public Directory[] GetDirectoryList()
        {
            return data.Descendants("directory").Select(d => new Guid((string)d.Attribute("id"))).Distinct()
                .Select(id => new Directory { Id = id }).ToArray();
        }

        /// <summary>
        /// The pack of one language: its directories and their items. An unknown language gets null.
        /// </summary>
        public ProjectData GetLanguage(Guid projectId, Guid languageId)
        {
            var language = data.Elements("language").FirstOrDefault(l => new Guid((string)l.Attribute("id")) == languageId);
            if (language == null)
                return null;
            var directories = language.Elements("directory").ToArray();
            return new ProjectData
            {
                DirectoryList = directories.Select(d => new Directory { Id = new Guid((string)d.Attribute("id")) }).ToArray(),
                Data = directories.SelectMany(d => d.Elements("item").Select(i => new ProjectItem
                {
                    Id = new Guid((string)i.Attribute("key")),
                    DirectoryId = new Guid((string)d.Attribute("id")),
                    Key = (string)i.Attribute("key"),
                    Value = i.Value,
                    ExtendedData = (string)i.Attribute("extended") ?? string.Empty
                })).ToArray()
            };
        }
    }

    public static class Program
    {
        public const string DefaultAddress = "http://localhost:8733/LanguageService/";

        public static ServiceHost Open(string address, string dataFile)
        {
            var host = new ServiceHost(new InfoService(dataFile));
            host.AddServiceEndpoint(typeof(IInfoService), new BasicHttpBinding(), address);
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            var address = args.Length > 0 ? args[0] : DefaultAddress;
            var host = Open(address, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "languages.xml"));
            Console.WriteLine("Language server stand-in at {0}; Enter stops it.", address);
            Console.ReadLine();
            host.Close();
        }
    }
}
