using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using RadarWebNetMVC.Models;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;

namespace RadarWebNetMVC.Helpers
{
    /// <summary>Signs in an employee (by code or CPF) or a contractor, and keeps the signed-in user in the session.</summary>
    public static class ControleUsuarioHelper
    {
        private static HttpSessionStateBase Session => new HttpSessionStateWrapper(HttpContext.Current.Session);

        public static void ClearReferralUrl()
        {
            Session.Remove("ReferralUrl");
        }

        /// <summary>The employee with the code, if the password is his; else null.</summary>
        public static Funcionario FazerLoginFuncionario(AbreEmpresaResult result, long codigo, string senha)
        {
            var funcionario = Repositorio.Lista<Funcionario>(result.Id).FirstOrDefault(f => f.Codigo == codigo);
            return funcionario != null && funcionario.ValidatePassword(senha) ? funcionario : null;
        }

        /// <summary>The employee records with the CPF.</summary>
        public static IEnumerable<Funcionario> BuscarFuncionariosCpf(AbreEmpresaResult result, ulong cpf)
        {
            return Repositorio.Lista<Funcionario>(result.Id).Where(f => f.Cpf == cpf.ToString("00000000000"));
        }

        /// <summary>The contractor with the code, if the password is his; else null.</summary>
        public static Terceiro FazerLoginTerceiro(AbreEmpresaResult result, uint codigo, string senha)
        {
            var terceiro = Repositorio.Lista<Terceiro>(result.Id).FirstOrDefault(t => t.Codigo == codigo);
            return terceiro != null && terceiro.ValidatePassword(senha) ? terceiro : null;
        }

        public static UsuarioAcesso FazerLogin(AbreEmpresaResult result, Funcionario funcionario)
        {
            return new UsuarioAcesso { Empresa = result.Empresa, IdFilial = funcionario.GetFilial(DateTime.Today), IdFuncionario = funcionario.Id, Nome = funcionario.Nome };
        }

        public static UsuarioAcesso FazerLogin(AbreEmpresaResult result, Terceiro terceiro)
        {
            return new UsuarioAcesso { Empresa = result.Empresa, IdFuncionario = terceiro.Id, Nome = terceiro.Nome, Contratado = true };
        }

        public static void SetUsuarioAcesso(UsuarioAcesso usuario)
        {
            Session["UsuarioAcesso"] = usuario;
        }

        public static UsuarioAcesso GetUsuarioAcesso()
        {
            return HttpContext.Current.Session == null ? null : Session["UsuarioAcesso"] as UsuarioAcesso;
        }
    }
}
