/*
 * Records a time-clock punch for the signed-in employee, available only with the RadarPonto
 * module, and answers the page's POST with JSON success or failure.
 */
using System;
using System.Web.Mvc;
using RadarWebNetMVC.Atributos;
using RadarWebNetMVC.Helpers;
using WK.Radar;
using RadarWebNetMVC.Areas.PortalEmpregado.Helpers;
using RadarWebNetMVC.Areas.PortalEmpregado.Models;
using RadarWebNetMVC.Areas.PortalEmpregado.Helpers.SupportHelper;

namespace RadarWebNetMVC.Areas.PortalEmpregado.Controllers
{
    [ControllerAutorizado]
    [SessionValid]
    [VerificaConvencaoColetiva]
    [ModuloNecessario(Modulo.RadarPonto)]
    public class MarcacaoController : Controller
    {

        #region Actions

        public ViewResult Index()
        {
            return View();
        }

        #endregion

        #region Json

        [HttpPost]
        public JsonResult Marcar()
        {
            // The punch uses the web server's local clock at the moment the request is handled,
            // not a time sent by the browser.
            var horaAtual = DateTime.Now;

            try
            {
                PontoHelper.Marcar(horaAtual);
            }
            catch(Exception ex)
            {
                // The exception message is put in brackets after a fixed prefix, as in "Erro ao
                // marcar hora. (text)".
                return Json(
                    new { sucesso = false, mensagem = string.Format("Erro ao marcar hora. ({0})", ex.Message) },
                    JsonRequestBehavior.AllowGet);
            }

            return Json(new { sucesso = true, mensagem = "Marcação realizada com sucesso." },
                        JsonRequestBehavior.AllowGet);
        }

        #endregion

    }
}
