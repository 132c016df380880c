using System.Linq;
using System.Windows.Forms;
using DFEvProg;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace DFEvProg.Tests
{
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Rubricas Programadas", Nome = "Rubricas Programadas" };
            RadarInstance.Modulo = Modulo.RubricasProgramadas;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private static T Campo<T>(object dono, string nome) => Ambiente.Campo<T>(dono, nome);

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        private EvtosProgramadosBiz Biz => new EvtosProgramadosBiz(RadarInstance.EmpresaAtual);

        private DataUserControl Painel => Campo<DataUserControl>("lancamentoAtual");

        private void Ok() => Campo<WKButton>("okButton").PerformClick();

        private string[] Log() => Repositorio.Lista<string>(0).ToArray();

        [Fact]
        public void AbrirEmpresaListaOPeriodoEAArvoreFiltra()
        {
            Assert.Equal(2, Grid.RowCount);
            form.SelecionaNodoCompetencia(new Competencia(1, 2025));
            Assert.Equal(1, Grid.RowCount);
            Assert.Equal("01/2025", Grid.GridControl.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void IncluiEmpregadoPorVariasRubricasNumIntervalo()
        {
            Campo<MenuItem>("editarIncluirPorNEventosMenuItem").PerformClick();
            var painel = Assert.IsType<LancamentoEmpregadoPorNEventosUserControl>(Painel);
            Campo<FuncionarioTextBox>(painel, "funcionarioTextBox").Text = "2";
            Campo<CompetenciaTextBox>(painel, "compInicialTextBox").Text = "04/2025";
            Campo<CompetenciaTextBox>(painel, "compFinalTextBox").Text = "06/2025";
            foreach (var (codigo, valor) in new[] { ("1", "100,00"), ("3", "50,00") })
            {
                Campo<EventoTextBox>(painel, "eventoTextBox").Text = codigo;
                Campo<ValorRegraControl>(painel, "valorCalculoTextBox").Text = valor;
                Campo<Button>(painel, "adicionarButton").PerformClick();
            }
            Ok();

            Assert.Empty(ambiente.Mensagens);
            var novo = Biz.Busca(new EvtosProgramadosFiltro { IdFuncionario = 2, CompetenciaInicial = new Competencia(5, 2025) }).Single();
            Assert.Equal(new Competencia(6, 2025), novo.CompetenciaFinal);
            Assert.Equal(new ushort[] { 4201, 4203 }, novo.GetEventos());
            Assert.Equal(3, Grid.RowCount);
        }
    }
}
