/*
 * Declares the WCF data contracts for a remote information service and a client that calls the
 * service's three operations: the language list, the directory list and one language's pack. A
 * pack arrives as a ProjectData, whose items point to their directory by id. The client's binding
 * and address both come from application configuration under one endpoint name. Each client method
 * forwards a single call to the channel and returns the answer unchanged.
 */
namespace Selector.LanguageService {
    using System.Linq;

    [System.Runtime.Serialization.DataContractAttribute(Name="Directory", Namespace="http://schemas.datacontract.org/2004/07/CyvotroLanguageWCF")]
    [System.SerializableAttribute()]
    public partial class Directory : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// When data is received, the data contract serializer keeps any members these classes
        /// don't declare here. It writes them back out when the object is serialized again.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ProjectItem", Namespace="http://schemas.datacontract.org/2004/07/CyvotroLanguageWCF")]
    [System.SerializableAttribute()]
    public partial class ProjectItem : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id { get; set; }
        
        /// <summary>
        /// Links the item to the Directory with the same Id; LanguagePack.Store relies on this link
        /// to write each directory with its own items.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DirectoryId { get; set; }
        
        /// <summary>
        /// Key names the text entry and Value holds its text; both are copied as is into the stored
        /// pack's ITEM element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtendedData { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ProjectData", Namespace="http://schemas.datacontract.org/2004/07/CyvotroLanguageWCF")]
    [System.SerializableAttribute()]
    public partial class ProjectData : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        /// <summary>
        /// A directory with no matching item in Data is still written by LanguagePack.Store, as an
        /// empty DIRECTORY element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Selector.LanguageService.Directory[] DirectoryList { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Selector.LanguageService.ProjectItem[] Data { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="http://schemas.datacontract.org/2004/07/CyvotroLanguageWCF")]
    [System.SerializableAttribute()]
    public partial class User : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// User and Project declare no data members, so everything received for them lives only in
        /// ExtensionData.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Project", Namespace="http://schemas.datacontract.org/2004/07/CyvotroLanguageWCF")]
    [System.SerializableAttribute()]
    public partial class Project : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    public partial class InfoServiceClient : System.ServiceModel.ClientBase<Selector.LanguageService.IInfoService> {
        
        /// <summary>
        /// This one name picks both the basicHttpBinding configuration passed to the binding
        /// constructor and the client endpoint whose address ConfiguredAddress reads. The config
        /// file therefore needs both entries under it.
        /// </summary>
        private const string EndpointName = "BasicHttpBinding_IInfoService";
        
        // The binding and address of the configured endpoint, taken by name: Mono cannot resolve the
        // endpoint's contract name while this assembly's WPF types are unloadable, as under the tests.
        public InfoServiceClient() : 
                base(new System.ServiceModel.BasicHttpBinding(EndpointName), ConfiguredAddress()) {
        }
        
        private static System.ServiceModel.EndpointAddress ConfiguredAddress() {
            // When the section is absent, GetSection gives null, the cast keeps it null, and the
            // next line throws NullReferenceException.
            var client = (System.ServiceModel.Configuration.ClientSection)System.Configuration.ConfigurationManager.GetSection("system.serviceModel/client");
            // First throws InvalidOperationException when no client endpoint carries the name; the
            // first one that does supplies the address.
            return new System.ServiceModel.EndpointAddress(client.Endpoints.Cast<System.ServiceModel.Configuration.ChannelEndpointElement>().First(e => e.Name == EndpointName).Address);
        }
        
        /// <summary>
        /// ClientBase builds Channel from the binding and address given to the base constructor;
        /// the service's faults surface here as exceptions.
        /// </summary>
        public Selector.LanguageService.Language[] GetLanguageList() {
            return base.Channel.GetLanguageList();
        }
        
        public Selector.LanguageService.Directory[] GetDirectoryList() {
            return base.Channel.GetDirectoryList();
        }
        
        public Selector.LanguageService.ProjectData GetLanguage(System.Guid projectId, System.Guid languageId) {
            return base.Channel.GetLanguage(projectId, languageId);
        }
    }
}
