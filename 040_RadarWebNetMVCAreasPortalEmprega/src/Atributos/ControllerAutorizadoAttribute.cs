using System.Web.Mvc;

namespace RadarWebNetMVC.Atributos
{
    /// <summary>Only a signed-in user passes; otherwise forms authentication sends him to the login page.</summary>
    public class ControllerAutorizadoAttribute : AuthorizeAttribute
    {
    }
}
