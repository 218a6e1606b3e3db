/*
 * Wires MVC's dependency lookups: only V1Controller is built here, with nine business services and
 * a new context for every call, and every other request is left to MVC's defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using zalraria.api.Controllers;
using zalraria.business;

namespace zalraria.api
{
    // Creates the API controller with the business services, all on one ZalraRiaDbContext per controller.
    public class ServiceResolver : IDependencyResolver
    {
        public object GetService(Type serviceType)
        {
            // Any other type gets null, which MVC treats as not provided and falls back to its
            // default for that service.
            if (serviceType != typeof(V1Controller)) return null;

            var context = new ZalraRiaDbContext();
            return new V1Controller(new MembershipService(context), new ViewFilterService(context),
                new DataSummaryService(context), new RecordService(context), new LookupRelationService(context),
                new CompanyService(context), new FieldService(context), new DocumentService(context),
                new CustomTableService(context));
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            // Empty for every type, so where MVC asks for lists it uses only its built-in
            // registrations.
            return Enumerable.Empty<object>();
        }
    }
}
