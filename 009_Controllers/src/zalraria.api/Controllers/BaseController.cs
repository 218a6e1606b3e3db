/*
 * Base MVC controller that only exposes a settable CurrentCompany.
 */
using System.Web.Mvc;
using zalraria.business.contract.Dto;

namespace zalraria.api.Controllers
{
    public class BaseController : Controller
    {
        public CurrentCompany CurrentCompany { get; set; }
    }
}
