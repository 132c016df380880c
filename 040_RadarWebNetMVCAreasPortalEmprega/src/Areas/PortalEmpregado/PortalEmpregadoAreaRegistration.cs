using System.Web.Mvc;

namespace RadarWebNetMVC.Areas.PortalEmpregado
{
    public class PortalEmpregadoAreaRegistration : AreaRegistration
    {
        public override string AreaName => "PortalEmpregado";

        public override void RegisterArea(AreaRegistrationContext context)
        {
            context.MapRoute("PortalEmpregado_default", "PortalEmpregado/{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional },
                new[] { "RadarWebNetMVC.Areas.PortalEmpregado.Controllers" });
        }
    }
}
