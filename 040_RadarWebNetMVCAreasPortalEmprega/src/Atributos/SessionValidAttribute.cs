using System.Web.Mvc;
using System.Web.Routing;
using RadarWebNetMVC.Helpers;

namespace RadarWebNetMVC.Atributos
{
    /// <summary>Only a session that holds the signed-in user passes; otherwise the portal's login page.</summary>
    public class SessionValidAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (ControleUsuarioHelper.GetUsuarioAcesso() == null)
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary { { "action", "Index" }, { "controller", "Login" }, { "area", "PortalEmpregado" } });
        }
    }
}
