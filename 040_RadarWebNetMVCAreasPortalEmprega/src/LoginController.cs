/*
 * Signs an employee or a contracted worker into the portal for one company. The GET action gathers
 * the companies installed for RadarPonto and RadarFolha, stores their details in the session and
 * pre-fills the form from a login cookie; the POST action requires that session list, validates
 * the chosen company against it, authenticates, then writes the auth cookie, the login cookie and
 * the session user and loads the resources available to that user. When several employments share
 * one CPF and password, the form comes back with a list to pick from and is posted again with the
 * chosen code. Logout clears forms authentication and the session.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using RadarWebNetMVC.Areas.PortalEmpregado.Helpers;
using RadarWebNetMVC.Areas.PortalEmpregado.Models;
using RadarWebNetMVC.Atributos;
using RadarWebNetMVC.Helpers;
using RadarWebNetMVC.Models;
using WK;
using WK.Objetos;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using RadarWebNetMVC.Areas.PortalEmpregado.Helpers.SupportHelper;

namespace RadarWebNetMVC.Areas.PortalEmpregado.Controllers
{
    public class LoginController : Controller
    {

        #region Public Methods

        public ActionResult Index()
        {
            // CodigoRetorno 0 tells the view no employee choice is pending; the POST action sets 2
            // when it needs one.
            ViewBag.CodigoRetorno = 0;

            List<string> erros = new List<string>();
            List<string> empresasEncontradas = new List<string>();
            try
            {
                string[] empresasInstaladas
                    = RadarInterop.GetEmpresasInstaladas(
                    new FiltroEmpresas
                    {
                        Modulo = Modulo.RadarPonto,
                        FiltrarVersaoDaBase = true,
                        VerificarLocalizacao = true
                    });

                // A null or empty result adds nothing, while a thrown exception is recorded as an
                // error for that module.
                if ((empresasInstaladas != null)
                    && (empresasInstaladas.Length > 0))
                    empresasEncontradas.AddRange(empresasInstaladas);
            }
            catch
            {
                erros.Add("Ocorreu uma falha ao adquirir as bases com personalização do Radar Ponto");
            }

            try
            {
                string[] empresasInstaladas
                    = RadarInterop.GetEmpresasInstaladas(
                    new FiltroEmpresas
                    {
                        Modulo = Modulo.RadarFolha,
                        FiltrarVersaoDaBase = true,
                        VerificarLocalizacao = true
                    });

                if ((empresasInstaladas != null)
                    && (empresasInstaladas.Length > 0))
                    empresasEncontradas.AddRange(empresasInstaladas);
            }
            catch
            {
                erros.Add("Ocorreu uma falha ao adquirir as bases com personalização do Radar Folha");
            }

            // If either lookup failed, the view is returned before the session list is set, so the
            // POST action sends the user back here instead of signing in.
            if (erros.Count > 0)
            {
                foreach (var erro in erros)
                    ModelState.AddModelError("", erro);

                return View("Index");
            }
            
            // A company with both modules is returned by both lookups, so duplicates are removed
            // before details are loaded.
            empresasEncontradas = empresasEncontradas.Distinct().ToList();
            var dadosEmpresas = new List<DadosEmpresa>();

            foreach (var empresa in empresasEncontradas)
            {
                var dadosEmpresa = PortalEmpregadoHelper.GetDadosEmpresa(empresa);

                dadosEmpresas.Add(dadosEmpresa);
            }

            // The POST action reads this list to decide whether a company may sign in.
            Session["EmpresasInstaladas"] = dadosEmpresas;

            var cookie = Request.Cookies["login"];
            if (cookie != null)
            {
                var usuario = new LogOnModel();
                // The company name is shown upper-cased, the same form the POST action stores.
                usuario.Empresa = ((string)cookie.Values["Empresa"]).ToUpper();
                usuario.Codigo = (string)cookie.Values["Codigo"];

                var valor = false;
                // A missing or unparseable flag leaves the property unset instead of failing.
                if (bool.TryParse(cookie.Values["TipoAcesso"], out valor))
                {
                    usuario.ContribuinteIndividual = valor;
                }

                var valorCpfFuncionario = false;
                if (bool.TryParse(cookie.Values["UsaCpf"], out valorCpfFuncionario))
                {
                    usuario.CpfFuncionario = valorCpfFuncionario;
                }

                return View(usuario);
            }

            return View();
        }

        [HttpPost]
        public ActionResult Index(LogOnModel usuario)
        {
            ViewBag.CodigoRetorno = 0;
            ViewBag.CPFs = "";

            // With no company nothing else can be checked, so the form returns with the generic
            // access message.
            if (String.IsNullOrEmpty(usuario.Empresa))
            {
                var errorMsg = "A empresa informada não existe ou não possui permissão de acesso via RadarWeb";
                ModelState.AddModelError("", errorMsg);
                return View("Index");
            }

            usuario.Empresa = usuario.Empresa.ToUpper();
            ControleUsuarioHelper.ClearReferralUrl();

            // If the session list is missing (expired, or the GET action failed), the user is sent
            // back to the GET action so the list is built before any company is opened.
            var empInstaladas = Session["EmpresasInstaladas"] as List<DadosEmpresa>;
            if (empInstaladas == null)
                return RedirectToAction("Index");
            if (empInstaladas != null)
            {
                var msg = string.Empty;
                // Matching ignores case, so a name typed in any case finds its entry.
                var emp = empInstaladas.FirstOrDefault(x => x.Empresa.Equals(usuario.Empresa, StringComparison.InvariantCultureIgnoreCase));
                if (emp != null)
                {
                    // A base that was found but not converted is reported as a version mismatch;
                    // only otherwise is the web-access flag checked, and an unknown company gets
                    // the same message as one without web access.
                    if ((emp.BaseEncontrada == true)
                        && (emp.BaseConvertida == false))                        
                        msg = "Versão da base de dados incompatível com a versão do sistema.";

                    else if (emp.DisponibilizarWeb == false)
                        msg = "A empresa informada não existe ou não possui permissão de acesso via RadarWeb";
                }
                else
                {
                    msg = "A empresa informada não existe ou não possui permissão de acesso via RadarWeb"; 
                }

                if (!string.IsNullOrEmpty(msg))
                {
                    ModelState.AddModelError("", msg);
                    return View("Index");
                }                
            }

            // Every later lookup and login runs against the company opened here.
            var result = DependencyHelper.GetAbreEmpresaResultInstance(usuario.Empresa);
            var filialBiz = DependencyHelper.GetInstance<FilialBiz>(result);
            var login = false;

            if (!usuario.ContribuinteIndividual)
            {
                #region Empregado
                Funcionario funcionario = null;

                // Everything except digits and commas is removed, so a masked CPF such as
                // 123.456.789-09 becomes 12345678909; when nothing remains, 0 is parsed.
                var codigo = Regex.Replace(usuario.Codigo, "[^0-9,]", "");
                var codigoNum = ulong.Parse(StringHelper.IsEmpty(codigo) ? "0" : codigo);

                if (!usuario.CpfFuncionario)
                {
                    funcionario = ControleUsuarioHelper.FazerLoginFuncionario(result, (uint)codigoNum, usuario.Senha);
                }
                else
                {
                    // A positive CodigoSelecaoFuncionario means the user already picked one
                    // employment from the list sent back earlier, so that code is used directly
                    // with the password.
                    if (usuario.CodigoSelecaoFuncionario > 0)
                    {
                        funcionario = ControleUsuarioHelper.FazerLoginFuncionario(result, usuario.CodigoSelecaoFuncionario, usuario.Senha);
                    }
                    else
                    {
                        var funcionarios = ControleUsuarioHelper.BuscarFuncionariosCpf(result, codigoNum);

                        if (funcionarios.Count() <= 0)
                        {
                            var msg = "CPF ou senha inválidos.";
                            ModelState.AddModelError("", msg);
                            return View("Index");
                        }

                        // One CPF can match several employee records; only those whose password
                        // validates are offered.
                        if (funcionarios.Count() > 1)
                        {
                            var selecaoFuncionarios = new List<SelecaoEmpregadoModel>(funcionarios.Count());
                            foreach (var f in funcionarios)
                            {
                                var filial = f.GetFilial(DateTime.MinValue);
                                // A branch id of 0 leaves the branch code blank instead of reading
                                // a branch.
                                var codigoFilial = filial != 0 ? filialBiz.Le(filial).Codigo.ToString() : string.Empty;

                                if (f.ValidatePassword(usuario.Senha))
                                    selecaoFuncionarios.Add(new SelecaoEmpregadoModel
                                    {
                                        Nome = f.Nome,
                                        Codigo = f.Codigo,
                                        DataAdmissao = f.DataAdmissao.ToString("dd/MM/yyyy"),
                                        Filial = codigoFilial,
                                    });
                            }

                            // With two or more matches the view gets the candidates and
                            // CodigoRetorno 2 and must be posted again with a choice; with none,
                            // funcionario stays null and the generic invalid-login message
                            // follows.
                            if (selecaoFuncionarios.Count() > 1)
                            {
                                ViewBag.CodigoRetorno = 2;
                                ViewBag.CPFs = selecaoFuncionarios.ToArray();
                                return View("Index", usuario);
                            }
                            if (selecaoFuncionarios.Count() == 1)
                            {
                                funcionario = ControleUsuarioHelper.FazerLoginFuncionario(result, (uint)selecaoFuncionarios.First().Codigo, usuario.Senha);
                            }

                        }
                        else
                            funcionario = ControleUsuarioHelper.FazerLoginFuncionario(result, funcionarios.First().Codigo, usuario.Senha);
                    }


                }

                if (funcionario != null)
                {
                    // The persistent auth cookie carries the code exactly as typed as its user
                    // name, masked CPF included.
                    FormsAuthentication.SetAuthCookie(usuario.Codigo.ToString(CultureInfo.InvariantCulture), true);

                    AdicionarCookieLogin(usuario);

                    ControleUsuarioHelper.SetUsuarioAcesso(ControleUsuarioHelper.FazerLogin(result, funcionario));
                    login = true;
                }

                #endregion
            }
            else  // se for contratado
            {
                #region Contratado

                // Contracted workers are only supported when the company base has the RadarFolha
                // module.
                if (!result.PossuiModulo(Modulo.RadarFolha))
                {

                    ModelState.AddModelError("", "Funcionalidade não disponível para uma base sem personalização do Radar Folha.");
                    return View(usuario);
                }

                var terceiro = ControleUsuarioHelper.FazerLoginTerceiro(result, (uint)ulong.Parse(usuario.Codigo), usuario.Senha);
                if (terceiro != null)
                {
                    FormsAuthentication.SetAuthCookie(usuario.Codigo.ToString(CultureInfo.InvariantCulture), true);

                    AdicionarCookieLogin(usuario);

                    ControleUsuarioHelper.SetUsuarioAcesso(ControleUsuarioHelper.FazerLogin(result, terceiro));
                    login = true;
                }

                #endregion
            }

            if (!login)
            {
                // Clearing the selected code makes the next attempt start from the CPF lookup
                // again rather than reuse an earlier choice.
                usuario.CodigoSelecaoFuncionario = 0;
                ModelState.AddModelError("", "Código ou senha inválidos.");
                return View("Index", usuario);
            }

            try
            {
                // An InvalidOperationException here is read as a base that still needs conversion
                // by the desktop programs.
                PortalEmpregadoHelper.Init(result.Empresa);
            }
            catch (InvalidOperationException)
            {
                ModelState.AddModelError("", "É necessário executar o Radar Ponto e Radar Folha para conversão de base.");
                return View(usuario);
            }

            // Resources are loaded only after a successful Init, so the session list matches the
            // company just opened.
            CarregarRecursosDisponíveis();

            return RedirectToAction("Index", "Home");
        }

        /// <summary>
        /// Stores company, access type, code and CPF flag, the four values the GET action reads
        /// back to pre-fill the form; the password is not stored. Booleans are written with
        /// invariant culture so bool.TryParse can read them.
        /// </summary>
        private void AdicionarCookieLogin(LogOnModel usuario)
        {
            var cookie = new HttpCookie("login");

            cookie.Values["Empresa"] = usuario.Empresa;
            cookie.Values["TipoAcesso"] = usuario.ContribuinteIndividual.ToString(CultureInfo.InvariantCulture);
            cookie.Values["Codigo"] = usuario.Codigo.ToString(CultureInfo.InvariantCulture);
            cookie.Values["UsaCpf"] = usuario.CpfFuncionario.ToString(CultureInfo.InvariantCulture);

            // A ten-year expiry keeps the form pre-filled across browser sessions.
            cookie.Expires = DateTimeHelper.Now.AddYears(10);

            Response.Cookies.Add(cookie);
        }

        public void Logout()
        {
            FormsAuthentication.SignOut();
            FormsAuthentication.RedirectToLoginPage();

            // The session is dropped as well, so the company list and user must be rebuilt at the
            // next login.
            Session.Abandon();
            Session.RemoveAll();
        }

        private void CarregarRecursosDisponíveis()
        {
            var recursosDisponíveis = PortalEmpregadoHelper.ObterRecursosDisponiveis();
            // A null result is stored as an empty list so readers of the session value always find
            // a list.
            Session["RecursosDisponiveis"] = recursosDisponíveis ?? new List<DefinicaoRecursoDisponivel>();
        }

        #endregion

    }
}
