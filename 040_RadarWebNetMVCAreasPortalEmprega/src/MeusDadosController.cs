/*
 * Shows the signed-in employee's personal data, documents, address and dependents, each page gated
 * by its own role on top of the class-wide checks, and returns one dependent as JSON for the
 * dependents page.
 */
using System.Linq;
using System.Web.Mvc;
using RadarWebNetMVC.Areas.PortalEmpregado.Helpers;
using RadarWebNetMVC.Areas.PortalEmpregado.Models;
using RadarWebNetMVC.Atributos;

namespace RadarWebNetMVC.Areas.PortalEmpregado.Controllers
{
    [ControllerAutorizado]
    [SessionValid]
    [AreaRestrita]
    public class MeusDadosController : Controller
    {
        #region Actions

        [Authorize(Roles = "DADOS_PESSOAIS")]
        public ViewResult DadosPessoais()
        {
            var dadosPessoais = PortalEmpregadoHelper.BuscarDadosPessoais();

            return View(dadosPessoais);
        }

        [Authorize(Roles = "DOCUMENTOS")]
        public ViewResult Documentos()
        {
            var documentos = PortalEmpregadoHelper.BuscarDocumentos();

            return View(documentos);
        }

        [Authorize(Roles = "ENDERECO")]
        public ViewResult Endereco()
        {
            var endereco = PortalEmpregadoHelper.BuscarEndereco();

            return View(endereco);
        }

        [Authorize(Roles = "DEPENDENTES")]
        public ViewResult Dependentes()
        {
            var dependentes = PortalEmpregadoHelper.BuscarDependentes();

            return View(dependentes);
        }
        #endregion

        #region Json

        [HttpGet]
        [Authorize(Roles="DEPENDENTES")]
        public ActionResult BuscaDadosDependente(int id)
        {
            // id is a zero-based position in the list the helper returns, so it only matches while
            // that list keeps the order of the page that showed it; an id outside the list throws
            // ArgumentOutOfRangeException.
            var dependentes = PortalEmpregadoHelper.BuscarDependentes().ToList();
            return Json(dependentes[id], JsonRequestBehavior.AllowGet);
        }
        #endregion

    }
}
