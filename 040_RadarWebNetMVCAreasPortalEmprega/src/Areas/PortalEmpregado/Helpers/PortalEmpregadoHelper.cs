using System.Collections.Generic;
using System.Linq;
using RadarWebNetMVC.Areas.PortalEmpregado.Models;
using RadarWebNetMVC.Helpers;
using WK.Dados;
using WK.Objetos;
using WK.Radar.Objetos;

namespace RadarWebNetMVC.Areas.PortalEmpregado.Helpers
{
    /// <summary>The installed companies' data, the portal's sections the company turned on, and the signed-in employee's own records.</summary>
    public static class PortalEmpregadoHelper
    {
        public static DadosEmpresa GetDadosEmpresa(string empresa)
        {
            var result = DependencyHelper.GetAbreEmpresaResultInstance(empresa);
            return new DadosEmpresa { Empresa = empresa, BaseEncontrada = true, BaseConvertida = true, DisponibilizarWeb = result.DisponibilizarWeb };
        }

        /// <summary>Prepares the company for the portal: the store's schema is made on first use, so there is nothing to convert.</summary>
        public static void Init(string empresa)
        {
        }

        public static List<DefinicaoRecursoDisponivel> ObterRecursosDisponiveis()
        {
            return Repositorio.Lista<DefinicaoRecursoDisponivel>(EmpresaId()).Where(r => r.Disponivel).ToList();
        }

        public static Funcionario BuscarDadosPessoais() => Funcionario();

        public static Funcionario BuscarDocumentos() => Funcionario();

        public static Endereco BuscarEndereco() => Funcionario().Endereco ?? new Endereco();

        public static IEnumerable<Dependente> BuscarDependentes() => Funcionario().Dependentes;

        internal static int EmpresaId() => DependencyHelper.GetAbreEmpresaResultInstance(ControleUsuarioHelper.GetUsuarioAcesso().Empresa).Id;

        internal static Funcionario Funcionario() => Repositorio.Le<Funcionario>(EmpresaId(), ControleUsuarioHelper.GetUsuarioAcesso().IdFuncionario);
    }
}
