using System.Web.Mvc;
using System.Web.Routing;
using RadarWebNetMVC.Helpers;

namespace RadarWebNetMVC.Atributos
{
    /// <summary>Only users of a company whose collective agreement allows web punches pass; the others go back to the portal's home page.</summary>
    public class VerificaConvencaoColetivaAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var usuario = ControleUsuarioHelper.GetUsuarioAcesso();
            if (usuario != null && !DependencyHelper.GetAbreEmpresaResultInstance(usuario.Empresa).PermiteMarcacaoWeb)
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary { { "action", "Index" }, { "controller", "Home" }, { "area", "PortalEmpregado" } });
        }
    }
}
