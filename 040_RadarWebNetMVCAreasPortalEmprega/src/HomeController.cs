/*
 * Shows the portal's landing page to a signed-in user with a valid session; it loads no data.
 */
using System;
using System.Web.Mvc;
using RadarWebNetMVC.Atributos;
using RadarWebNetMVC.Helpers;

namespace RadarWebNetMVC.Areas.PortalEmpregado.Controllers
{
    [ControllerAutorizado]
    [SessionValid]
    public class HomeController : Controller
    {
        #region Public Methods

        public ActionResult Index()
        {
            return View();
        }

        #endregion

    }
}
