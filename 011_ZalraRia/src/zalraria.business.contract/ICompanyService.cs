/*
 * Declares the WCF service contract for company administration: users, company parameters, API
 * tokens, the company record and its settings, user and permission groups, organizational-unit
 * export and import, logs, company cloning, holidays and delegations. Each operation takes exactly
 * one request object and returns a typed response, a bool, a PagedKeyValue or a byte array, so a
 * caller sends all of its input in a single message. Request types follow patterns visible in the
 * signatures: every delete takes SystemAdminActionRequest, every status toggle takes
 * ChangeStatusActionRequest, every single-item get takes ItemActionRequest, and most paged lists
 * take PagedActionRequest. The interface holds no state and declares no required order of calls.
 */
using System.ServiceModel;
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;

namespace zalraria.business.contract
{
    /// <summary>
    /// ServiceContract is what lets WCF expose this interface as an endpoint contract; only members
    /// that also carry OperationContract become callable operations, so a method added here without
    /// that attribute is not visible to clients.
    /// </summary>
    [ServiceContract]
    public interface ICompanyService
    {

        #region User

        /// <summary>
        /// AddUser and UpdateUser share CompanyUserRequest, so one payload shape serves both create
        /// and edit, and only the operation called and the response type differ.
        /// </summary>
        [OperationContract]
        AddUserResponse AddUser(CompanyUserRequest request);

        [OperationContract]
        UpdateUserResponse UpdateUser(CompanyUserRequest request);

        [OperationContract]
        UpdateWelcomeUrlResponse UpdateWelcomeUrl(UpdateWelcomeUrlRequest request);

        /// <summary>
        /// IsUserDeletable is a separate query that takes a plain ItemActionRequest, while
        /// DeleteUser requires the SystemAdminActionRequest used by every delete in this contract.
        /// </summary>
        [OperationContract]
        IsUserDeletableResponse IsUserDeletable(ItemActionRequest request);

        [OperationContract]
        DeleteUserResponse DeleteUser(SystemAdminActionRequest request);

        [OperationContract]
        ChangeStatusUserResponse ChangeStatusUser(ChangeStatusActionRequest request);

        /// <summary>
        /// GetCurrentUserInfo and GetCurrentUserInfoForLdapMultiUser both take AuthenticateRequest
        /// and return GetCurrentUserInfoResponse, so a client can switch between them without
        /// changing how it reads the result.
        /// </summary>
        [OperationContract]
        GetCurrentUserInfoResponse GetCurrentUserInfo(AuthenticateRequest request);

        [OperationContract]
        GetCurrentUserInfoResponse GetCurrentUserInfoForLdapMultiUser(AuthenticateRequest request);

        [OperationContract]
        GetCurrentCompanyInfoByTokenResponse GetCurrentCompanyInfoByToken(AuthenticateRequest request);

        /// <summary>
        /// GetUser and GetUserByUsername have identical request and response types, so only the
        /// operation invoked tells the service how to interpret the request.
        /// </summary>
        [OperationContract]
        GetUserResponse GetUser(ItemActionRequest actionRequest);

        [OperationContract]
        GetUserResponse GetUserByUsername(ItemActionRequest request);

        [OperationContract]
        GetUserByEmailResponse GetUserByEmail(ItemActionRequest request);

        /// <summary>
        /// GetUsers is paged through PagedActionRequest, while GetUsersWithGroups takes its own
        /// UsersWithIsActiveRequest and is not.
        /// </summary>
        [OperationContract]
        GetUsersResponse GetUsers(PagedActionRequest request);

        [OperationContract]
        GetUserWitGroupsResponse GetUsersWithGroups(UsersWithIsActiveRequest request);

        [OperationContract]
        GetUsersUserGroupsResponse GetUsersUserGroups(ItemActionRequest request);

        [OperationContract]
        GetUsersPermissionGroupsResponse GetUsersPermissionGroups(ItemActionRequest request);

        [OperationContract]
        ImportUserResponse ImportUser(ImportUserRequest request);

        [OperationContract]
        UpdateUserUserGroupsResponse UpdateUserUserGroups(UserUserGroupsRequest request);

        [OperationContract]
        UpdateUserPermissionGroupsResponse UpdateUserPermissionGroups(UserPermissionGroupsRequest request);

        /// <summary>
        /// GetUserCompanies returns PagedKeyValue directly rather than a dedicated response type
        /// like the other user operations.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetUserCompanies(PagedActionRequest request);
        
        /// <summary>
        /// Returns the same GetUsersResponse as GetUsers but takes CompanyUsersByIdRequest instead
        /// of a PagedActionRequest.
        /// </summary>
        [OperationContract]
        GetUsersResponse GetUsersByCompanyId(CompanyUsersByIdRequest request);
        #endregion

        #region Company Parameter

        /// <summary>
        /// AddParameter and UpdateParameter share CompanyParameterRequest, the same request type
        /// UpdateCompany uses.
        /// </summary>
        [OperationContract]
        AddParameterResponse AddParameter(CompanyParameterRequest request);

        [OperationContract]
        UpdateParameterResponse UpdateParameter(CompanyParameterRequest request);

        [OperationContract]
        GetParameterResponse GetParameter(ItemActionRequest request);
        /// <summary>
        /// GetAllParameters takes an unpaged ItemActionRequest, while GetParameters below takes
        /// PagedActionRequest.
        /// </summary>
        [OperationContract]
        GetAllParametersResponse GetAllParameters(ItemActionRequest request);

        [OperationContract]
        GetParametersResponse GetParameters(PagedActionRequest request);

        [OperationContract]
        DeleteParameterResponse DeleteParameter(SystemAdminActionRequest request);

        [OperationContract]
        IsParameterNameExistsResponse IsParameterNameExists(ItemActionRequest request);
        #endregion

        #region Api Token

        /// <summary>
        /// AddApiToken takes SystemAdminActionRequest rather than a token-specific request; it is
        /// the only add operation here that does.
        /// </summary>
        [OperationContract]
        AddApiTokenResponse AddApiToken(SystemAdminActionRequest request);

        [OperationContract]
        GetApiTokenResponse GetApiToken(ItemActionRequest request);

        [OperationContract]
        GetAllApiTokensResponse GetAllApiTokens(ItemActionRequest request);

        [OperationContract]
        GetApiTokensResponse GetApiTokens(PagedActionRequest request);

        [OperationContract]
        DeleteApiTokenResponse DeleteApiToken(SystemAdminActionRequest request);

        [OperationContract]
        ChangeStatusApiTokenResponse ChangeStatusApiToken(ChangeStatusActionRequest request);

        #endregion

        #region Company

        [OperationContract]
        GetCompanyResponse GetCompany(ItemActionRequest request);

        /// <summary>
        /// UpdateCompany reuses CompanyParameterRequest from the parameter operations instead of a
        /// company-specific request.
        /// </summary>
        [OperationContract]
        UpdateCompanyResponse UpdateCompany(CompanyParameterRequest request);

        /// <summary>
        /// This operation and the seven after it all take ChangeStatusActionRequest and return
        /// ChangeStatusCompanyResponse, so the setting being changed is selected only by which
        /// operation is called; adding another such setting means adding another operation, not
        /// another request type.
        /// </summary>
        [OperationContract]
        ChangeStatusCompanyResponse ChangeStatusCompany(ChangeStatusActionRequest request);

        [OperationContract]
        ChangeStatusCompanyResponse ChangeReportStatusCompany(ChangeStatusActionRequest request);

        [OperationContract]
        ChangeStatusCompanyResponse ChangeFormulaErrorLogStatusCompany(ChangeStatusActionRequest request);

        [OperationContract]
        ChangeStatusCompanyResponse ChangeRecordLogStatusCompany(ChangeStatusActionRequest request);

        [OperationContract]
        ChangeStatusCompanyResponse ChangeRecordViewLogStatusCompany(ChangeStatusActionRequest request);

        [OperationContract]
        ChangeStatusCompanyResponse ChangeMultiUserUpdateStatusCompany(ChangeStatusActionRequest request);

        [OperationContract]
        ChangeStatusCompanyResponse ChangeApiRecordLogStatusCompany(ChangeStatusActionRequest request);

        [OperationContract]
        ChangeStatusCompanyResponse ChangeLabelMultiLanguageCompany(ChangeStatusActionRequest request);

        [OperationContract]
        IsCompanyReportExistsResponse IsCompanyReportExists(ItemActionRequest request);

        #endregion

        #region User Group

        /// <summary>
        /// AddUserGroup and UpdateUserGroup share UserGroupRequest, the same pairing used for
        /// users, permission groups, holidays and delegations.
        /// </summary>
        [OperationContract]
        AddUserGroupResponse AddUserGroup(UserGroupRequest request);

        [OperationContract]
        UpdateUserGroupResponse UpdateUserGroup(UserGroupRequest request);

        [OperationContract]
        DeleteUserGroupResponse DeleteUserGroup(SystemAdminActionRequest request);

        [OperationContract]
        ChangeStatusUserGroupResponse ChangeStatusUserGroup(ChangeStatusActionRequest request);

        [OperationContract]
        GetUserGroupResponse GetUserGroup(ItemActionRequest request);

        /// <summary>
        /// GetUserGroups and GetUserGroupUsers take OrganizationalUnitItemRequest rather than
        /// PagedActionRequest; the permission-group counterparts below do the same.
        /// </summary>
        [OperationContract]
        GetUserGroupsResponse GetUserGroups(OrganizationalUnitItemRequest request);

        [OperationContract]
        GetUserGroupUsersResponse GetUserGroupUsers(OrganizationalUnitItemRequest request);

        [OperationContract]
        IsUserGroupHasAnyUserResponse IsUserGroupHasAnyUser(ItemActionRequest request);

        [OperationContract]
        IsUserGroupNameExistsResponse IsUserGroupNameExists(ItemActionRequest request);

        [OperationContract]
        IsUserInGroupResponse IsUserInGroup(ItemActionRequest request);

        #endregion

        #region Permission Group

        /// <summary>
        /// Mirrors the user-group operations above one for one, with permission-group request and
        /// response types in place of user-group ones.
        /// </summary>
        [OperationContract]
        AddPermissionGroupResponse AddPermissionGroup(PermissionGroupRequest request);

        [OperationContract]
        UpdatePermissionGroupResponse UpdatePermissionGroup(PermissionGroupRequest request);

        [OperationContract]
        DeletePermissionGroupResponse DeletePermissionGroup(SystemAdminActionRequest request);

        [OperationContract]
        ChangeStatusPermissionGroupResponse ChangeStatusPermissionGroup(ChangeStatusActionRequest request);

        [OperationContract]
        GetPermissionGroupResponse GetPermissionGroup(ItemActionRequest request);

        [OperationContract]
        GetPermissionGroupsResponse GetPermissionGroups(OrganizationalUnitItemRequest request);

        [OperationContract]
        GetPermissionGroupUsersResponse GetPermissionGroupUsers(OrganizationalUnitItemRequest request);

        [OperationContract]
        IsPermissionGroupHasAnyUserResponse IsPermissionGroupHasAnyUser(ItemActionRequest request);

        [OperationContract]
        IsPermissionGroupNameExistsResponse IsPermissionGroupNameExists(ItemActionRequest request);

        [OperationContract]
        IsUserInPermissionGroupResponse IsUserInPermissionGroup(ItemActionRequest request);

        #endregion

        #region Export Import

        /// <summary>
        /// ExportOrganizationalUnits and ImportOrganizationalUnits form a pair with their own
        /// ExportCompanyRequest and ImportCompanyRequest types.
        /// </summary>
        [OperationContract]
        ExportCompanyResponse ExportOrganizationalUnits(ExportCompanyRequest request);

        [OperationContract]
        ImportCompanyResponse ImportOrganizationalUnits(ImportCompanyRequest request);

        #endregion

        [OperationContract]
        LoginLogResponse GetLoginLogs(LoginLogRequest request);
        
        /// <summary>
        /// The Excel operations return raw file bytes instead of a response object, so there is no
        /// field for status or error details, and the whole file travels in one reply message that
        /// counts against the binding's message size quota.
        /// </summary>
        [OperationContract]
        byte[] GetSystemLogsForExcel(SystemLogRequest request);

        [OperationContract]
        byte[] GetLoginLogsForExcel(LoginLogRequest request);

        [OperationContract]
        byte[] GetUserValuesForExcel(UsersRequest request);

        /// <summary>
        /// GetSystemLogs takes the same SystemLogRequest as GetSystemLogsForExcel, so the on-screen
        /// and Excel variants accept identical input.
        /// </summary>
        [OperationContract]
        SystemLogResponse GetSystemLogs(SystemLogRequest request);

        [OperationContract]
        UserLogResponse GetUserLogs(UserLogRequest request);

        /// <summary>
        /// Takes the same LoginLogRequest as GetLoginLogsForExcel; only the operation called
        /// distinguishes the two.
        /// </summary>
        [OperationContract]
        byte[] GetLoginLogsForExcelByCompanyId(LoginLogRequest request);

        /// <summary>
        /// Takes the same PagedActionRequest type as GetHolidays, so one request shape serves both
        /// the list and its Excel export.
        /// </summary>
        [OperationContract]
        byte[] GetHolidayListsForExcel(PagedActionRequest request);

        #region Clone

        /// <summary>
        /// CloneCompany uses its own CloneCompanyRequest and CloneCompanyResponse rather than any
        /// shared request type.
        /// </summary>
        [OperationContract]
        CloneCompanyResponse CloneCompany(CloneCompanyRequest request);

        #endregion
       
        #region Holiday

        [OperationContract]
        AddHolidayResponse AddHoliday(CompanyHolidayRequest request);

        [OperationContract]
        UpdateHolidayResponse UpdateHoliday(CompanyHolidayRequest request);

        /// <summary>
        /// DeleteHoliday follows the same SystemAdminActionRequest pattern as the other deletes.
        /// </summary>
        [OperationContract]
        DeleteHolidayResponse DeleteHoliday(SystemAdminActionRequest request);

        [OperationContract]
        GetHolidayResponse GetHoliday(ItemActionRequest actionRequest);

        [OperationContract]
        GetHolidaysResponse GetHolidays(PagedActionRequest request);

        #endregion

        #region Delegation
        [OperationContract]
        AddDelegationResponse AddDelegation(CompanyDelegationRequest request);

        [OperationContract]
        UpdateDelegationResponse UpdateDelegation(CompanyDelegationRequest request);

        [OperationContract]
        DeleteDelegationResponse DeleteDelegation(SystemAdminActionRequest request);

        [OperationContract]
        GetDelegationResponse GetDelegation(ItemActionRequest request);

        [OperationContract]
        GetDelegationsResponse GetDelegations(PagedActionRequest request);
        
        /// <summary>
        /// GetAllDelegations has the same request and response types as GetDelegations.
        /// </summary>
        [OperationContract]
        GetDelegationsResponse GetAllDelegations(PagedActionRequest request);

        /// <summary>
        /// Returns UpdateDelegationResponse like UpdateDelegation but takes DelegationUpdateRequest
        /// instead of CompanyDelegationRequest.
        /// </summary>
        [OperationContract]
        UpdateDelegationResponse UpdateUserDelegation(DelegationUpdateRequest request);

        /// <summary>
        /// Returns a plain bool, so a caller learns only true or false and no further detail.
        /// </summary>
        [OperationContract]
        bool RequestSendDelegation(CompanyDelegationRequest request);

        /// <summary>
        /// GetDelegationLogs and AddDelegationLog both take DelegationLogRequest and return
        /// GetDelegationsResponse, so even the add operation replies with the delegation-list
        /// shape.
        /// </summary>
        [OperationContract]
        GetDelegationsResponse GetDelegationLogs(DelegationLogRequest request);
       
        [OperationContract]
        GetDelegationsResponse AddDelegationLog(DelegationLogRequest request);
        #endregion

        /// <summary>
        /// InsertLog takes ChangeStatusActionRequest, the status-toggle request type, and returns
        /// only a bool.
        /// </summary>
        [OperationContract]
        bool InsertLog(ChangeStatusActionRequest request);
    }
}
