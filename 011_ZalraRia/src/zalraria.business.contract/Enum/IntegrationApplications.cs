/*
 * Identifies which external application an integration targets, numbered from one.
 */
namespace zalraria.business.contract.Enum
{
    public enum IntegrationApplications
    {
        LogoGo = 1,
        LogoTiger = 2
    }
}
