using System;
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
            using (var form = CriaForm(RadarInstance.EmpresaAtual, mesAno))
                form.ShowDialog();
        }

        /// <summary>The dialog over the company's calculation of the month (viewed, not just run, so an office copy sees its office's companies).</summary>
        public static ResultadoCalculoValeTransporteForm CriaForm(AbreEmpresaResult empresa, MesAno mesAno)
        {
            using (var biz = new CalculoValeTransporteBiz(empresa))
            {
                return new ResultadoCalculoValeTransporteForm
                {
                    Resultados = new[] { new ResultadoCalculoVT { Empresa = empresa, CalculoVT = biz.Existe(mesAno) } },
                    VisualizarMultiEmpresa = true
                };
            }
        }
    }
}
