/*
 * Serves an employee's vacation records and the receipt for one vacation calculation, through a
 * list page and three endpoints. Each endpoint parses two numeric ids, hands them to FolhaHelper,
 * and reports failure as JSON with sucesso false and a message; the PDF endpoint returns the file
 * itself on success. The validation endpoint echoes the ids back, so a page can check first and
 * then request the PDF with the same pair. Failures in sending and in PDF generation go to the
 * Windows event log, or to trace output if that write fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Web.Mvc;
using RadarWebNetMVC.Areas.PortalEmpregado.Helpers;
using RadarWebNetMVC.Areas.PortalEmpregado.Models;
using RadarWebNetMVC.Atributos;
using RadarWebNetMVC.Extensions;
using RadarWebNetMVC.Helpers;
using WK.Radar;

namespace RadarWebNetMVC.Areas.PortalEmpregado.Controllers
{
    /// <summary>
    /// All actions inherit these filters, including the FERIAS role and the RadarFolha module
    /// requirement.
    /// </summary>
    [ControllerAutorizado]
    [SessionValid]
    [Authorize(Roles = "FERIAS")]
    [AreaRestrita]
    [ModuloNecessario(Modulo.RadarFolha)]
    public class FeriasController : Controller
    {
        #region Public Methods

        public ViewResult Index()
        {
            var ferias = FolhaHelper.BuscaFerias();

            return View(ferias);
        }

        #endregion

        #region Json

        [HttpPost]
        public ActionResult EnviarEmail(string idFerias, string idCalculoFerias, 
                                        string para, string assunto, string mensagem)
        {
            // The recipient is stored in the email cookie before sending, so it is kept even when
            // parsing or sending then fails.
            this.SalvarCookie(new Dictionary<string, string>
                                  {
                                      {"para", para}
                                  }, "email");

            try
            {

                // uint.Parse throws on empty, non-numeric or negative ids, which lands in the
                // catch below like a send failure; a false result means the helper ran but did not
                // send.
                var retorno = FolhaHelper.EncaminharFerias(uint.Parse(idFerias), uint.Parse(idCalculoFerias), para, assunto, mensagem);

                return retorno
                    ? Json(new { sucesso = true }, JsonRequestBehavior.AllowGet)
                    : Json(new { sucesso = false, mensagem = "Erro ao enviar e-mail. Por favor verifique as configurações de e-mail no Radar Empresarial." },
                           JsonRequestBehavior.AllowGet);
            }
            catch(Exception ex)
            {
                // The event source is the assembly title. This throws if the assembly has no
                // AssemblyTitleAttribute.
                var sSource = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(
                                Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute), false)).Title;
                // Records where the failure happened plus the exception's message, stack and
                // source, one field per line.
                var sLog = "Local: " +
                           MethodBase.GetCurrentMethod().DeclaringType.FullName + "." + MethodBase.GetCurrentMethod().Name +
                           "\r\nMessage: " + ex.Message +
                           "\r\nStackTrace:\r\n" + ex.StackTrace +
                           "\r\nSource:\r\n" + ex.Source;

                var sEvent = 3; //Erro ao enviar 

                try
                {
                    // If the event log can't be written, the same text goes to trace listeners
                    // instead so the error is still recorded.
                    EventLog.WriteEntry(sSource, sLog, EventLogEntryType.Error, sEvent);
                }
                catch (Exception)
                {
                    Trace.TraceError(sLog);
                }

                // An exception with a blank message is replaced by a fixed text; otherwise its own
                // message is shown to the user.
                return Json(new { sucesso = false, mensagem = string.IsNullOrWhiteSpace(ex.Message) ? "Falha ao gerar comprovante de rendimento. Por favor verifique as configurações de leiaute no Radar Folha." : ex.Message }, JsonRequestBehavior.AllowGet);
            }
        }

        public ActionResult GerarFeriasPDF(string idFerias, string idCalculoFerias)
        {
            try
            {
                // A null or empty path means the helper produced no file, which is answered with
                // JSON rather than a PDF.
                var filePath = FolhaHelper.GerarFeriasPDF(uint.Parse(idFerias), uint.Parse(idCalculoFerias));
                if (!string.IsNullOrEmpty(filePath))
                {
                    var fi = new FileStream(filePath, FileMode.Open);
                    // FileStreamResult writes the stream to the response and disposes it
                    // afterwards, which closes the file.
                    return new FileStreamResult(fi, "application/pdf");
                }
                return Json(
                    new
                    {
                        sucesso = false,
                        mensagem =
                            "Falha ao gerar PDF. Por favor verifique o cálculo do recibo de férias."
                    },
                    JsonRequestBehavior.AllowGet);
            }
            catch(Exception ex)
            {
                var sSource = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(
                                Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute), false)).Title;
                var sLog = "Local: " +
                           MethodBase.GetCurrentMethod().DeclaringType.FullName + "." + MethodBase.GetCurrentMethod().Name +
                           "\r\nMessage: " + ex.Message +
                           "\r\nStackTrace:\r\n" + ex.StackTrace +
                           "\r\nSource:\r\n" + ex.Source;

                var sEvent = 2; //Erro ao gerar PDF

                try
                {
                    EventLog.WriteEntry(sSource, sLog, EventLogEntryType.Error, sEvent);
                }
                catch (Exception)
                {
                    Trace.TraceError(sLog);
                }

                return Json(new { sucesso = false, mensagem = string.IsNullOrWhiteSpace(ex.Message) ? "Erro ao gerar recibo de pagamento. Por favor verifique as configurações de leiaute no Radar Folha." : ex.Message }, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult ValidateGerarFeriasPDF(string idFerias, string idCalculoFerias)
        {
            try
            {
                // The helper signals problems only by throwing; returning normally counts as
                // success.
                FolhaHelper.ValidateGerarFeriasPDF(uint.Parse(idFerias), uint.Parse(idCalculoFerias));

                return Json(
                            new
                                {
                                    sucesso = true,
                                    idFerias,
                                    idCalculoFerias
                                },
                            JsonRequestBehavior.AllowGet);

            }
            catch(Exception ex)
            {
                // Unlike the other two endpoints, failures here are returned without being logged.
                return Json(new { sucesso = false, mensagem = string.IsNullOrWhiteSpace(ex.Message) ? "Erro ao gerar recibo de pagamento. Por favor verifique as configurações de leiaute no Radar Folha." : ex.Message }, JsonRequestBehavior.AllowGet);
            }
        }

        #endregion
    }
}
