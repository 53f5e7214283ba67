namespace Selector.LanguageService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LanguageService.IAdminService")]
    public interface IAdminService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/UserAdd", ReplyAction="http://tempuri.org/IAdminService/UserAddResponse")]
        Selector.LanguageService.User UserAdd(System.Guid adminId, string securityTicket, Selector.LanguageService.User user, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/UserAdd", ReplyAction="http://tempuri.org/IAdminService/UserAddResponse")]
        System.Threading.Tasks.Task<Selector.LanguageService.User> UserAddAsync(System.Guid adminId, string securityTicket, Selector.LanguageService.User user, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/UserRemove", ReplyAction="http://tempuri.org/IAdminService/UserRemoveResponse")]
        void UserRemove(System.Guid adminId, string securityTicket, System.Guid userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/UserRemove", ReplyAction="http://tempuri.org/IAdminService/UserRemoveResponse")]
        System.Threading.Tasks.Task UserRemoveAsync(System.Guid adminId, string securityTicket, System.Guid userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/UserUpdate", ReplyAction="http://tempuri.org/IAdminService/UserUpdateResponse")]
        Selector.LanguageService.User UserUpdate(System.Guid adminId, string securityTicket, Selector.LanguageService.User user, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/UserUpdate", ReplyAction="http://tempuri.org/IAdminService/UserUpdateResponse")]
        System.Threading.Tasks.Task<Selector.LanguageService.User> UserUpdateAsync(System.Guid adminId, string securityTicket, Selector.LanguageService.User user, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/UserSetActive", ReplyAction="http://tempuri.org/IAdminService/UserSetActiveResponse")]
        Selector.LanguageService.User UserSetActive(System.Guid adminId, string securityTicket, System.Guid userId, byte active);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/UserSetActive", ReplyAction="http://tempuri.org/IAdminService/UserSetActiveResponse")]
        System.Threading.Tasks.Task<Selector.LanguageService.User> UserSetActiveAsync(System.Guid adminId, string securityTicket, System.Guid userId, byte active);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/AddUserLanguage", ReplyAction="http://tempuri.org/IAdminService/AddUserLanguageResponse")]
        void AddUserLanguage(System.Guid adminId, string securityTicket, System.Guid userId, System.Guid langId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/AddUserLanguage", ReplyAction="http://tempuri.org/IAdminService/AddUserLanguageResponse")]
        System.Threading.Tasks.Task AddUserLanguageAsync(System.Guid adminId, string securityTicket, System.Guid userId, System.Guid langId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/RemoveUserLanguage", ReplyAction="http://tempuri.org/IAdminService/RemoveUserLanguageResponse")]
        void RemoveUserLanguage(System.Guid adminId, string securityTicket, System.Guid userId, System.Guid langId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/RemoveUserLanguage", ReplyAction="http://tempuri.org/IAdminService/RemoveUserLanguageResponse")]
        System.Threading.Tasks.Task RemoveUserLanguageAsync(System.Guid adminId, string securityTicket, System.Guid userId, System.Guid langId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/AddUserProject", ReplyAction="http://tempuri.org/IAdminService/AddUserProjectResponse")]
        void AddUserProject(System.Guid adminId, string securityTicket, System.Guid userId, System.Guid projectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/AddUserProject", ReplyAction="http://tempuri.org/IAdminService/AddUserProjectResponse")]
        System.Threading.Tasks.Task AddUserProjectAsync(System.Guid adminId, string securityTicket, System.Guid userId, System.Guid projectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/RemoveUserProject", ReplyAction="http://tempuri.org/IAdminService/RemoveUserProjectResponse")]
        void RemoveUserProject(System.Guid adminId, string securityTicket, System.Guid userId, System.Guid projectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/RemoveUserProject", ReplyAction="http://tempuri.org/IAdminService/RemoveUserProjectResponse")]
        System.Threading.Tasks.Task RemoveUserProjectAsync(System.Guid adminId, string securityTicket, System.Guid userId, System.Guid projectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/SyncDavoGroupAndFreqsByUrmium", ReplyAction="http://tempuri.org/IAdminService/SyncDavoGroupAndFreqsByUrmiumResponse")]
        bool SyncDavoGroupAndFreqsByUrmium(System.Guid adminId, string securityTicket, System.Guid[] appFreqList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdminService/SyncDavoGroupAndFreqsByUrmium", ReplyAction="http://tempuri.org/IAdminService/SyncDavoGroupAndFreqsByUrmiumResponse")]
        System.Threading.Tasks.Task<bool> SyncDavoGroupAndFreqsByUrmiumAsync(System.Guid adminId, string securityTicket, System.Guid[] appFreqList);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LanguageService.IAuthenticateService")]
    public interface IAuthenticateService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateService/Authenticate", ReplyAction="http://tempuri.org/IAuthenticateService/AuthenticateResponse")]
        Selector.LanguageService.User Authenticate(string login, string pass);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateService/Authenticate", ReplyAction="http://tempuri.org/IAuthenticateService/AuthenticateResponse")]
        System.Threading.Tasks.Task<Selector.LanguageService.User> AuthenticateAsync(string login, string pass);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateService/Logout", ReplyAction="http://tempuri.org/IAuthenticateService/LogoutResponse")]
        bool Logout(System.Guid userId, string securityTicket);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateService/Logout", ReplyAction="http://tempuri.org/IAuthenticateService/LogoutResponse")]
        System.Threading.Tasks.Task<bool> LogoutAsync(System.Guid userId, string securityTicket);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateService/Ping", ReplyAction="http://tempuri.org/IAuthenticateService/PingResponse")]
        bool Ping(System.Guid userId, string securityTicket);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateService/Ping", ReplyAction="http://tempuri.org/IAuthenticateService/PingResponse")]
        System.Threading.Tasks.Task<bool> PingAsync(System.Guid userId, string securityTicket);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LanguageService.IEditorService")]
    public interface IEditorService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEditorService/AddProcess", ReplyAction="http://tempuri.org/IEditorService/AddProcessResponse")]
        bool AddProcess(System.Guid adminId, string securityTicket, System.Guid processGroup, System.Guid processId, string value, string extended);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEditorService/AddProcess", ReplyAction="http://tempuri.org/IEditorService/AddProcessResponse")]
        System.Threading.Tasks.Task<bool> AddProcessAsync(System.Guid adminId, string securityTicket, System.Guid processGroup, System.Guid processId, string value, string extended);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEditorService/EditProcessGroup", ReplyAction="http://tempuri.org/IEditorService/EditProcessGroupResponse")]
        bool EditProcessGroup(System.Guid adminId, string securityTicket, System.Guid processGroup, System.Guid processId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEditorService/EditProcessGroup", ReplyAction="http://tempuri.org/IEditorService/EditProcessGroupResponse")]
        System.Threading.Tasks.Task<bool> EditProcessGroupAsync(System.Guid adminId, string securityTicket, System.Guid processGroup, System.Guid processId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEditorService/RemoveProcess", ReplyAction="http://tempuri.org/IEditorService/RemoveProcessResponse")]
        bool RemoveProcess(System.Guid adminId, string securityTicket, System.Guid processId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IEditorService/RemoveProcess", ReplyAction="http://tempuri.org/IEditorService/RemoveProcessResponse")]
        System.Threading.Tasks.Task<bool> RemoveProcessAsync(System.Guid adminId, string securityTicket, System.Guid processId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LanguageService.IInfoService")]
    public interface IInfoService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInfoService/GetLanguageList", ReplyAction="http://tempuri.org/IInfoService/GetLanguageListResponse")]
        Selector.LanguageService.Language[] GetLanguageList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInfoService/GetLanguageList", ReplyAction="http://tempuri.org/IInfoService/GetLanguageListResponse")]
        System.Threading.Tasks.Task<Selector.LanguageService.Language[]> GetLanguageListAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInfoService/GetUserList", ReplyAction="http://tempuri.org/IInfoService/GetUserListResponse")]
        Selector.LanguageService.User[] GetUserList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInfoService/GetUserList", ReplyAction="http://tempuri.org/IInfoService/GetUserListResponse")]
        System.Threading.Tasks.Task<Selector.LanguageService.User[]> GetUserListAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInfoService/GetDirectoryList", ReplyAction="http://tempuri.org/IInfoService/GetDirectoryListResponse")]
        Selector.LanguageService.Directory[] GetDirectoryList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInfoService/GetDirectoryList", ReplyAction="http://tempuri.org/IInfoService/GetDirectoryListResponse")]
        System.Threading.Tasks.Task<Selector.LanguageService.Directory[]> GetDirectoryListAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInfoService/GetProjectList", ReplyAction="http://tempuri.org/IInfoService/GetProjectListResponse")]
        Selector.LanguageService.Project[] GetProjectList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInfoService/GetProjectList", ReplyAction="http://tempuri.org/IInfoService/GetProjectListResponse")]
        System.Threading.Tasks.Task<Selector.LanguageService.Project[]> GetProjectListAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInfoService/GetLanguage", ReplyAction="http://tempuri.org/IInfoService/GetLanguageResponse")]
        Selector.LanguageService.ProjectData GetLanguage(System.Guid projectId, System.Guid languageId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInfoService/GetLanguage", ReplyAction="http://tempuri.org/IInfoService/GetLanguageResponse")]
        System.Threading.Tasks.Task<Selector.LanguageService.ProjectData> GetLanguageAsync(System.Guid projectId, System.Guid languageId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInfoService/GetUserLanguageList", ReplyAction="http://tempuri.org/IInfoService/GetUserLanguageListResponse")]
        Selector.LanguageService.Language[] GetUserLanguageList(System.Guid userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInfoService/GetUserLanguageList", ReplyAction="http://tempuri.org/IInfoService/GetUserLanguageListResponse")]
        System.Threading.Tasks.Task<Selector.LanguageService.Language[]> GetUserLanguageListAsync(System.Guid userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInfoService/GetUserProjectList", ReplyAction="http://tempuri.org/IInfoService/GetUserProjectListResponse")]
        Selector.LanguageService.Project[] GetUserProjectList(System.Guid userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInfoService/GetUserProjectList", ReplyAction="http://tempuri.org/IInfoService/GetUserProjectListResponse")]
        System.Threading.Tasks.Task<Selector.LanguageService.Project[]> GetUserProjectListAsync(System.Guid userId);
    }
}
