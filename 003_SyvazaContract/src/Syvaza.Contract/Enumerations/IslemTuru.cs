/*
 * Four operation kinds numbered 1 to 4. Unlike most sets in this namespace, the display strings
 * are English words identical to the field names: Insert, Update, Delete and Download.
 */
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Enumerations
{
    public class IslemTuru : Enumeration
    {
        private IslemTuru(int value, string displayName) : base(value, displayName) { }

        public static readonly IslemTuru Insert = new IslemTuru(1, "Insert");
        public static readonly IslemTuru Update = new IslemTuru(2, "Update");
        public static readonly IslemTuru Delete = new IslemTuru(3, "Delete");
        public static readonly IslemTuru Download = new IslemTuru(4, "Download");
    }
}
