using System.Web.Mvc;
using System.Web.Routing;
using RadarWebNetMVC.Helpers;

namespace RadarWebNetMVC.Atributos
{
    /// <summary>Only employees pass; a contractor is sent back to the portal's home page.</summary>
    public class AreaRestritaAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var usuario = ControleUsuarioHelper.GetUsuarioAcesso();
            if (usuario != null && usuario.Contratado)
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary { { "action", "Index" }, { "controller", "Home" }, { "area", "PortalEmpregado" } });
        }
    }
}
