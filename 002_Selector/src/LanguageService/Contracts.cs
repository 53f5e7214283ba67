namespace Selector.LanguageService {
    using System.Runtime.Serialization;
    using System;

    [System.Runtime.Serialization.DataContractAttribute(Name="Directory", Namespace="http://schemas.datacontract.org/2004/07/CyvotroLanguageWCF")]
    [System.SerializableAttribute()]
    public partial class Directory : object, System.Runtime.Serialization.IExtensibleDataObject {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DirectoryId { get; set; }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Selector.LanguageService.Directory[] DirectoryList { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Selector.LanguageService.ProjectItem[] Data { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="http://schemas.datacontract.org/2004/07/CyvotroLanguageWCF")]
    [System.SerializableAttribute()]
    public partial class User : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Project", Namespace="http://schemas.datacontract.org/2004/07/CyvotroLanguageWCF")]
    [System.SerializableAttribute()]
    public partial class Project : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
    }
    
    public partial class InfoServiceClient : System.ServiceModel.ClientBase<Selector.LanguageService.IInfoService> {
        
        public InfoServiceClient() {
        }
        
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
