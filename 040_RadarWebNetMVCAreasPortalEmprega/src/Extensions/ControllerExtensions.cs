using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace RadarWebNetMVC.Extensions
{
    public static class ControllerExtensions
    {
        /// <summary>Keeps the values in a cookie of the name for a year, so the page can fill them in again.</summary>
        public static void SalvarCookie(this Controller controller, Dictionary<string, string> valores, string nome)
        {
            var cookie = new HttpCookie(nome) { Expires = DateTime.Now.AddYears(1) };
            foreach (var valor in valores)
                cookie.Values[valor.Key] = valor.Value;
            controller.Response.Cookies.Add(cookie);
        }
    }
}
