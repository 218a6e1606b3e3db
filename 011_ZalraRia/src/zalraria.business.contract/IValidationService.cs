/*
 * WCF contract for validation rules, shaped like ISetScriptService: create and update share
 * ValidationRuleRequest, single-item calls take an ItemActionRequest, and listings come paged,
 * paged with an is-active filter, or unpaged by custom object id. CheckFormulaSyntax is the only
 * operation with its own request and response pair.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IValidationService
    {
        [OperationContract]
        bool CreateValidationRule(ValidationRuleRequest request);

        [OperationContract]
        bool UpdateValidationRule(ValidationRuleRequest request);

        [OperationContract]
        bool IsValidationRuleNameExists(ItemActionRequest request);

        [OperationContract]
        bool DeleteValidationRule(ItemActionRequest request);

        [OperationContract]
        bool ChangeStatusValidationRule(ChangeStatusActionRequest request);

        [OperationContract]
        ValidationRuleDto GetValidationRule(ItemActionRequest request);

        [OperationContract]
        PagedDto<ValidationRuleDto> GetValidationRules(PagedActionRequest request);

        [OperationContract]
        PagedDto<ValidationRuleDto> GetValidationRulesWithIsActive(PagedActionWithIsActiveRequest request);

        /// <summary>
        /// Returns an unpaged sequence, so every matching rule is sent in one reply.
        /// </summary>
        [OperationContract]
        IEnumerable<ValidationRuleDto> GetValidationRulesByCustomObjectId(ItemActionRequest request);

        [OperationContract]
        CheckFormulaSyntaxResponse CheckFormulaSyntax(CheckFormulaSyntaxRequest request);
    }
}
