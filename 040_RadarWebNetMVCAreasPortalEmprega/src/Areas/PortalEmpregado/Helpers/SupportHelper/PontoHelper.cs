using System;
using RadarWebNetMVC.Helpers;
using WK.Dados;
using WK.Radar.Ponto.Objetos;

namespace RadarWebNetMVC.Areas.PortalEmpregado.Helpers.SupportHelper
{
    public static class PontoHelper
    {
        /// <summary>Stores a punch of the signed-in employee at the moment.</summary>
        public static void Marcar(DateTime horaAtual)
        {
            var empresa = PortalEmpregadoHelper.EmpresaId();
            Repositorio.Grava(empresa, Repositorio.NovoId<Marcacao>(empresa), new Marcacao { IdFuncionario = ControleUsuarioHelper.GetUsuarioAcesso().IdFuncionario, Data = horaAtual });
        }
    }
}
