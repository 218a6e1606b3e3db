using System.Data.Entity;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Syvaza.PostgreSql.EF6;

namespace zalraria.api
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            DbConfiguration.SetConfiguration(new PostgreSqlConfiguration());
            RegisterRoutes(RouteTable.Routes);
            DependencyResolver.SetResolver(new ServiceResolver());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.MapRoute("Default", "{controller}/{action}/{id}", new { id = UrlParameter.Optional });
        }
    }
}
