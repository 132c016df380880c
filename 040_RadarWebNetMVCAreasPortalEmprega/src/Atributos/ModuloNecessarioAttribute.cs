using System.Web.Mvc;
using System.Web.Routing;
using RadarWebNetMVC.Helpers;
using WK.Radar;

namespace RadarWebNetMVC.Atributos
{
    /// <summary>Only users of a company with the module installed pass; the others go back to the portal's home page.</summary>
    public class ModuloNecessarioAttribute : ActionFilterAttribute
    {
        private readonly Modulo modulo;

        public ModuloNecessarioAttribute(Modulo modulo)
        {
            this.modulo = modulo;
        }

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var usuario = ControleUsuarioHelper.GetUsuarioAcesso();
            if (usuario != null && !DependencyHelper.GetAbreEmpresaResultInstance(usuario.Empresa).PossuiModulo(modulo))
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary { { "action", "Index" }, { "controller", "Home" }, { "area", "PortalEmpregado" } });
        }
    }
}
