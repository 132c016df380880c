using System;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;

namespace FPCalcVT.Exemplo
{
    // Opens a company through the Abrir Empresa dialog, reads its transport-voucher calculation of
    // the month (argument MM/AAAA, default 03/2024) and shows the result dialog over it, as the
    // calculation form that is not in the code would after a run.
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            using (var abrir = new AbrirEmpresaForm())
            {
                if (abrir.ShowDialog() != DialogResult.OK || abrir.Empresa == null || !RadarInstance.AbreEmpresa(abrir.Empresa))
                    return;
            }
            var mesAno = args.Length > 0 ? new MesAno(int.Parse(args[0].Split('/')[0]), int.Parse(args[0].Split('/')[1])) : new MesAno(3, 2024);
            using (var form = CriaForm(mesAno, RadarInstance.EmpresaAtual))
                form.ShowDialog();
        }

        /// <summary>The dialog over the companies' calculations of the month, viewed (not just run): an office copy sees all its office's companies.</summary>
        public static ResultadoCalculoValeTransporteForm CriaForm(MesAno mesAno, params AbreEmpresaResult[] empresas)
        {
            return new ResultadoCalculoValeTransporteForm
            {
                Resultados = empresas.Select(e => new ResultadoCalculoVT { Empresa = e, CalculoVT = new CalculoValeTransporteBiz(e).Existe(mesAno) }).ToArray(),
                VisualizarMultiEmpresa = RadarInstance.LePersonalizacaoEmpresaAtual(RadarInstance.EmpresaAtual).CopiaEscritorio
            };
        }
    }
}
