/*
 * Stores detail search criteria for a field in a table, plus an expression built from numbers,
 * brackets and and/or. The characters of that expression are checked before use, alongside the
 * field and table ids.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using Zalbeno.Common.Security;
using zalraria.utils;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace zalraria.business.contract.Request
{
    public class DetailSearchCriteriaRequest : BaseRequest, ISecureCustomAction
    {
        [DataMember]
        public string FieldPublicId { get; set; }

        [DataMember]
        public string TablePublicId { get; set; }

        [DataMember]
        public string CustomObjectPublicId { get; set; }

        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public List<Criteria> DetailSearchCriterias { get; set; }

        [DataMember]
        public string CriteriaExpression { get; set; }

        public DetailSearchCriteriaRequest()
        {
            ActionName = PermissionTypeAction.CustomFieldOrderManage;
            DetailSearchCriterias = new List<Criteria>();
        }

        [DataMember]
        public PermissionTypeAction ActionName { get; internal set; }

        /// <summary>
        /// Operator precedence groups this as (bad field or table id) or (expression present and a
        /// disallowed character found). The allowed characters are digits, space, braces,
        /// parentheses and the letters of and/or in either case. The test works per character, not
        /// per word. Example: "1 and (2 or 3)" passes, while "1 &amp;&amp; 2" fails on the
        /// ampersand.
        /// </summary>
        public bool IsNotValid()
        {
            return
                (StringHelper.IsNotPublicId(FieldPublicId) || StringHelper.IsNotPublicId(TablePublicId))
                ||
                Zalbeno.Common.Helpers.StringHelper.IsNotEmpty(CriteriaExpression) && Regex.Match(CriteriaExpression, "[^1234567890 {}()andANDorOR]").Success;
        }
    }
}
