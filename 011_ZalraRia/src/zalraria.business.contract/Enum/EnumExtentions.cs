/*
 * Gives each listed enumeration a GetId extension that returns its underlying integer by a plain
 * cast, so callers get a numeric id without writing the cast themselves.
 */
using Zalbeno.Common.Enumerations;

namespace zalraria.business.contract.Enum
{
    public static class EnumExtentions
    {
        /// <summary>
        /// The cast yields the member's declared number, so renumbering an enum member changes what
        /// GetId returns for it and for every caller comparing ids.
        /// </summary>
        public static int GetId(this FieldTypes type)
        {
            return (int)type;
        }

        public static int GetId(this PageItemTypes type)
        {
            return (int)type;
        }

        public static int GetId(this PermissionTypeAction type)
        {
            return (int)type;
        }

        public static int GetId(this PermissionTypeCustomObject type)
        {
            return (int)type;
        }

        public static int GetId(this OrganizationalUnits type)
        {
            return (int)type;
        }

        public static int GetId(this OrganizationalUnitQueryDepths type)
        {
            return (int)type;
        }

        public static int GetId(this ValidationTypes type)
        {
            return (int)type;
        }

        public static int GetId(this ZalraRiaViews type)
        {
            return (int)type;
        }

        public static int GetId(this RecordLogType type)
        {
            return (int)type;
        }

        public static int GetId(this FormTemplateOutputTypes type)
        {
            return (int)type;
        }

        /// <summary>
        /// Takes the AggregateFunctions type, which is a separate type from the AggregateFunction
        /// Enumeration class in this namespace; that class gets no GetId here.
        /// </summary>
        public static int GetId(this AggregateFunctions type)
        {
            return (int)type;
        }

        public static int GetId(this IntegrationApplications type)
        {
            return (int)type;
        }

        public static int GetId(this RequestFrom type)
        {
            return (int)type;
        }
    }

}
