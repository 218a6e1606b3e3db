/*
 * Holds the shared constants of the utils library: system limits, separator and symbol strings,
 * cookie, connection-string and API key names, culture codes, parameter names and formula
 * keywords, plus two lazily built CultureInfo instances and two keyword lists. Other helpers read
 * some of these directly: StringHelper checks public IDs against SYSTEM_PUBLIC_ID_LENGTH and joins
 * items with SYSTEM_SPERATOR, trimming the trailing one with SYSTEM_SPERATORS. Const values are
 * compiled into the code that uses them, so a changed value reaches other assemblies only when
 * they are rebuilt.
 */
using System.Collections.Generic;
using System.Globalization;

namespace zalraria.utils
{
    public class ConstHelper
    {
        #region System Settings
        // System Limits
        public const string SYSTEM_LIMIT_PREFIX = "SYSTEM_LIMIT_";
        /// <summary>
        /// The limits are plain numbers; nothing in this class checks them, so any enforcement lies
        /// with the code that reads them.
        /// </summary>
        public const int SYSTEM_LIMIT_MAX_PAGE_SIZE = 5000;
        public const int SYSTEM_LIMIT_MAX_CUSTOM_OBJECT_COUNT = 500;
        public const int SYSTEM_LIMIT_MAX_FIELD_COUNT = 9000;
        public const int SYSTEM_LIMIT_MAX_KANBAN_COLUMN_COUNT = 15;
        public const int SYSTEM_LIMIT_MAX_DOCUMENT_COUNT = 10;
        public const int SYSTEM_LIMIT_MAX_GROUP_COUNT_FOR_USER = 10;
        public const int SYSTEM_LIMIT_MAX_VISIBLE_MENU_ITEM_COUNT = 5;
        public const int SYSTEM_LIMIT_MAX_CUSTOM_TABLE_FIELD_COUNT_PER_TABLE = 20;
        public const int SYSTEM_LIMIT_MAX_CUSTOM_TABLE_ROW_ITEM_COUNT = 100;
        public const int SYSTEM_LIMIT_MAX_BUSINESSRULE_COUNT = 25;
        public const int SYSTEM_LIMIT_MAX_BUSINESSRULE_ACTION_COUNT = 10;
        public const int SYSTEM_LIMIT_MAX_BUSINESSRULE_CRITERIA_COUNT = 5;
        public const int SYSTEM_LIMIT_MAX_LOOKUP_FIELD_COUNT = 5;
        public const int SYSTEM_LIMIT_MAX_LOOKUP_DETAIL_COUNT = 10;
        #endregion

        // ID LENGTH
        public const int SYSTEM_PUBLIC_ID_LENGTH = 32;

        // SEPERATORS
        public const string SYSTEM_SPERATOR = "|";
        /// <summary>
        /// Char-array twin of SYSTEM_SPERATOR in the shape TrimEnd takes; JoinWithSystemSeparator
        /// appends the string and trims with this array, so both must hold the same character or a
        /// trailing separator would survive.
        /// </summary>
        public static readonly char[] SYSTEM_SPERATORS = { '|' };

        // SYMBOLS
        public const string SHARP = "#";
        public const string PLUS = "+";
        public const string STAR = "*";
        public const string SPACE = " ";

        // INTERCEPTORS
        public const string DEFAULT_TRANSACTION_INTERCEPTOR = "DefaultTransactionInterceptor";

        // BOOL
        public const string TRUE = "True";
        /// <summary>
        /// TRUE and FALSE match the text bool.ToString() produces, and bool.TryParse, used by
        /// Extensions.ToBoolean, reads them back, so a value written as TRUE comes back as true.
        /// </summary>
        public const string FALSE = "False";
        public const string IsActive = "IsActive";
        public const string AutoId = "AutoId";

        // Common Formulas
        public const string IsActiveFormulaName = "ISACTIVE";
        /// <summary>
        /// These are the forms StringHelper.ToFormulaName gives for the property names above:
        /// IsActive slugs to isactive and upper-cases to ISACTIVE, and AutoId likewise becomes
        /// AUTOID.
        /// </summary>
        public const string AutoIdFormulaName = "AUTOID";

        // COOKIES
        public const string __CrmAuth = "__CrmAuth";
        public const string __CrmLang = "__CrmLang";
        public const string __CrmTheme = "__CrmTheme";

        // CONNECTION STRING KEYS
        public const string ZalraRia = "ZalraRia";
        public const string ZalraRiaDbContext = "ZalraRiaDbContext";

        // API KEYS
        public const string LocaleApiKey = "LocaleApiKey";
        public const string MessagingApiKey = "MessagingApiKey";

        // CULTURE CODES
        public const string tr = "tr";
        public const string en = "en";

        /// <summary>
        /// Full culture names used to build CultureTR and CultureEN; tr and en above are only the
        /// two-letter language codes.
        /// </summary>
        public const string CultureNameTR = "tr-TR";
        public const string CultureNameEN = "en-US";

        /// <summary>
        /// Caches behind CultureTR and CultureEN; each stays null until its property is first read.
        /// </summary>
        private static CultureInfo _cultureTR;
        private static CultureInfo _cultureEN;
        public static CultureInfo CultureTR
        {
            get
            {
                // Builds the culture on first read and reuses it afterwards. There is no lock, so
                // two threads reading first at the same moment may each create one and the later
                // assignment wins; both describe the same culture.
                return _cultureTR ?? (_cultureTR = new CultureInfo(CultureNameTR));
            }
        }

        public static CultureInfo CultureEN
        {
            get
            {
                // Same lazy pattern as CultureTR, for en-US.
                return _cultureEN ?? (_cultureEN = new CultureInfo(CultureNameEN));
            }
        }

        // LANGUAGES
        public const string TURKISH = "TURKISH";
        public const string ENGLISH = "ENGLISH";

        // WEBAPI
        public const string Authorization = "Authorization";

        // GROUP NAMES
        public const string Anonymous = "Anonymous";
        public const string Admin = "Admin";
        public const string Everyone = "Everyone";
        public const string Default = "Default";

        public const string LocalhostIP = "127.0.0.1";

        public const string STRING_ZERO_NUMBER = "0";
        public const string HOME_URL = "/";

        public const string WORD_EXTENTION = ".docx";
        public const string PDF_EXTENTION = ".pdf";

        public const string MEDIA_TYPE_JSON = "application/json";
        public const string MEDIA_TYPE_PDF = "application/pdf";
        public const string MEDIA_TYPE_UNKNOWN = "application/x-unknown";

        #region COMPANY PATH NAMES
        public const string COMPANY_TYPES_PATH = "CompanyTypesPath";
        public const string COMPANY_FILES_PATH = "CompanyFilesPath";
        public const string COMPANY_TEMPLATES_PATH = "CompanyTemplatesPath";
        public const string COMPANY_EXCEL_REPORTS_PATH = "ExcelReportsPath";
        #endregion

        #region ERROR KEYS
        public const string ERROR = "#error";
        #endregion

        #region DESCRIPTION SEARCH KEYS
        #region PARAMETERS
        /// <summary>
        /// Every PRM_ value already begins with '@'; adding another prefix when using one would
        /// double it.
        /// </summary>
        public const string PRM_COMPANY_ID = "@companyId";
        public const string PRM_FIELD_ID = "@publicId";
        public const string PRM_CUSTOM_OBJECT_ID = "@customObjectId";
        public const string PRM_USER_ID = "@userId";
        public const string PRM_GROUP_ID = "@groupId";
        public const string PRM_GROUP_IDS = "@groupIds";
        public const string PRM_PAGE_SIZE = "@pageSize";
        public const string PRM_PAGE_NUMBER = "@pageNumber";
        public const string PRM_IS_CONTROLLING_FILTER_AND = "@isControllingFilterAnd";
        public const string PRM_QUERY = "@query";
        public const string PRM_VIEW_FILTER_ID = "@viewFilterId";

        public const string PRM_ORDERING_FIELD_ID = "@orderingFieldId";
        public const string PRM_LOOKUP_FIELD_ID = "@lookupFieldId";

        public const string PRM_PARENT_VALUE_IDS = "@parentValueIds";
        public const string PRM_DEPTH = "@depth";
        public const string PRM_INCLUDE_ITSELF = "@includeItself";

        public const string PRM_IS_SYSTEM = "@isSystem";

        #endregion PARAMETERS

        #endregion

        #region FORMULA KEYS
        // USER MAPPING KEY NAMES
        public const string ORGANIZATIONALUNIT_USER_KEY = "CURRENT_USER";
        /// <summary>
        /// The CURRENT_USER_ keys all begin with the ORGANIZATIONALUNIT_USER_KEY text;
        /// SYSTEM_KEYWORDS below lists only some of them, plus two names made by suffix.
        /// </summary>
        public const string ORGANIZATIONALUNIT_USER_S_ADMIN_KEY = "CURRENT_USER_S_ADMIN";
        public const string ORGANIZATIONALUNIT_USER_LEVEL1_MANAGER = "CURRENT_USER_LEVEL1_MANAGER";
        public const string ORGANIZATIONALUNIT_USER_LEVEL2_MANAGER = "CURRENT_USER_LEVEL2_MANAGER";
        public const string ORGANIZATIONALUNIT_USER_LEVEL3_MANAGER = "CURRENT_USER_LEVEL3_MANAGER";
        public const string ORGANIZATIONALUNIT_USER_BUDDY = "CURRENT_USER_BUDDY";
        public const string ORGANIZATIONALUNIT_USERGROUP_KEY = "CURRENT_USER_GROUPS";
        public const string ORGANIZATIONALUNIT_USERGROUP_PARENT_KEY = "CURRENT_USER_GROUP_PARENT";
        public const string ORGANIZATIONALUNIT_PERMISSIONGROUP_KEY = "CURRENT_USER_PERMISION_GROUPS";
        public const string ORGANIZATIONALUNIT_PERMISSIONGROU_PARENT_KEY = "CURRENT_USER_PERMISION_GROUP_PARENT";

        public const string LOCATION_KEY = "CURRENT_USER_LOCATION";

        public const string SEARCH_ENABLED = "ChoosenFieldBasedSearchCacheServiceEnabled";

        /// <summary>
        /// Builds a fresh list on every read, so a caller that adds or removes entries changes only
        /// its own copy. It holds eight entries: the literal PRM, three CURRENT_USER keys,
        /// CURRENT_USER_ID and CURRENT_USER_EMAIL made by appending a suffix to
        /// ORGANIZATIONALUNIT_USER_KEY, and the two formula names.
        /// </summary>
        public static List<string> SYSTEM_KEYWORDS
        {
            get
            {
                return new List<string>
                {
                     "PRM",
                     ORGANIZATIONALUNIT_USER_KEY,
                     ORGANIZATIONALUNIT_USERGROUP_KEY,
                     ORGANIZATIONALUNIT_PERMISSIONGROUP_KEY,
                     ORGANIZATIONALUNIT_USER_KEY + "_ID",
                     ORGANIZATIONALUNIT_USER_KEY + "_EMAIL",

                     IsActiveFormulaName,
                     AutoIdFormulaName
                };
            }
        }

        /// <summary>
        /// Also rebuilt on every read; all seven entries begin with Formula followed by a value
        /// kind.
        /// </summary>
        public static List<string> FORMULA_FIELDS
        {
            get
            {
                return new List<string>
                {
                     "FormulaString",
                     "FormulaNumber",
                     "FormulaDate",
                     "FormulaDateTime",
                     "FormulaTextArea",
                     "FormulaSpatial",
                     "FormulaOrganizationalUnit",
                };
            }
        }

        #endregion

    }
}
