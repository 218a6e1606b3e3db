/*
 * At startup registers one route, then installs ServiceResolver as the MVC dependency resolver.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace zalraria.api
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RegisterRoutes(RouteTable.Routes);
            DependencyResolver.SetResolver(new ServiceResolver());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            // Controller and action have no defaults, so V1/X/5 maps to controller V1, action X,
            // id 5, while a bare V1 matches nothing.
            routes.MapRoute("Default", "{controller}/{action}/{id}", new { id = UrlParameter.Optional });
        }
    }
}
