/*
 * Declares the WCF contract for sign-up, authentication, password handling, per-user preferences
 * and permissions. The authentication operations share AuthenticateRequest but differ in result:
 * an AuthenticateReponse, a CurrentUser, or only a bool. Password-reset steps share
 * PasswordResetRequest, and permission records are saved, fetched and checked through their own
 * request types.
 */
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;
using System.Collections.Generic;
using System.ServiceModel;
using zalraria.business.contract.Dto;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IMembershipService
    {
        [OperationContract]
        bool Signup(SignupRequest request);

        [OperationContract]
        AuthenticateReponse Authenticate(AuthenticateRequest request);

        [OperationContract]
        bool InsertLoginLogOut(AuthenticateRequest request);

        /// <summary>
        /// Returns the same AuthenticateReponse as Authenticate, while the next two return
        /// CurrentUser, so callers that need the user object must pick one of those.
        /// </summary>
        [OperationContract]
        AuthenticateReponse AuthenticateWithFbs(AuthenticateRequest request);

        [OperationContract]
        CurrentUser AuthenticateWithGroup(AuthenticateRequest request);

        [OperationContract]
        CurrentUser AuthenticateWithPermissionGroup(AuthenticateRequest request);

        [OperationContract]
        bool AuthenticateToken(AuthenticateRequest request);

        [OperationContract]
        bool IsEmailExists(AuthenticateRequest request);

        [OperationContract]
        bool RequestPasswordReset(AuthenticateRequest request);

        /// <summary>
        /// The validity check, the user's own password change and the admin password change all
        /// take PasswordResetRequest, so the request must carry what each step needs.
        /// </summary>
        [OperationContract]
        bool IsPasswordResetRequestValid(PasswordResetRequest request);

        [OperationContract]
        bool ChangePassword(PasswordResetRequest request);
        [OperationContract]
        bool ChangePasswordByAdmin(PasswordResetRequest request);

        /// <summary>
        /// ChangeActiveLang and ChangeMenu name their parameter actionRequest, unlike their
        /// neighbours. WCF uses parameter names in the message wrapper, so renaming either one
        /// changes the wire format.
        /// </summary>
        [OperationContract]
        bool ChangeActiveLang(ItemActionRequest actionRequest);

        [OperationContract]
        bool ChangeActiveTheme(ItemActionRequest request);

        [OperationContract]
        bool ChangeMenu(ItemActionRequest actionRequest);

        [OperationContract]
        AuthenticateFieldValueResponse AuthenticateWithFieldValue(AuthenticateFieldValueRequest request);

        [OperationContract]
        bool ClearDelegation(ItemActionRequest request);

        [OperationContract]
        bool RequestSendPassword(AuthenticateRequest request);

        [OperationContract]
        bool SavePermission(PermissionRequest request);

        [OperationContract]
        bool DeletePermission(ItemActionRequest request);

        [OperationContract]
        PermissionDto GetPermission(ItemActionRequest request);

        [OperationContract]
        IEnumerable<PermissionDto> GetPermissionsByUserPublicId(ItemActionRequest request);

        [OperationContract]
        IEnumerable<PermissionDto> GetPermissionsByPermissionGroupPublicId(ItemActionRequest request);

        [OperationContract]
        bool CheckPermission(CheckPermissionRequest request);

        /// <summary>
        /// Without OperationContract this method is not part of the exposed WCF contract, so only
        /// in-process code holding the interface can call it.
        /// </summary>
        void PermissionTest();
        
    }
}
