/*
 * Request origins with explicit values 1 and 2; 0 names none.
 */
namespace Zalbeno.Common.Enumerations
{
    public enum RequestFrom
    {
        API = 1,
        ReadExcel = 2
    }
}
