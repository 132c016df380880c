/*
 * Returns the logo of the signed-in user's branch as a 140 by 140 PNG, or sends a visitor without
 * a session user to the portal's login page.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using RadarWebNetMVC.Atributos;
using RadarWebNetMVC.Helpers;
using RadarWebNetMVC.Models;
using WK;
using WK.Radar;
using WK.Radar.Biz;
using RadarWebNetMVC.Areas.PortalEmpregado.Helpers;
using System.Web.Routing;

namespace RadarWebNetMVC.Areas.PortalEmpregado.Controllers
{
    [ControllerAutorizado]
    [SessionValid]
    public class LogotipoController : Controller
    {
        public ActionResult Index()
        {
            var usuario = ControleUsuarioHelper.GetUsuarioAcesso();

            if (usuario != null)
            {
                // The company is opened from the name stored with the session user.
                var result = new AbreEmpresaResult(usuario.Empresa, 0xffff, false, false);
                var bizFilial = new FilialBiz(result);
                var ms = bizFilial.GetLogotipo(result, usuario.IdFilial, 140, 140);

                return File(ms, "image/png");
            }

            // The area value keeps the redirect inside the employee portal instead of another
            // area's login.
            return RedirectToRoute(new RouteValueDictionary { { "action", "Index" }, { "controller", "Login" }, { "area", "PortalEmpregado" } });
        }
    }
}
