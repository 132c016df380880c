/*
 * UI tests for the PNExcedente example form. After opening the first company, the constructor
 * keeps two user controls. One holds the incidence filters, multi-select boxes for branch, union,
 * department, cost centre, role and employee. The other lists hour bands, each mapped to a
 * situation id. Filter tests type ids and read back GetIncidencia, or round-trip a rule through
 * SetIncidencias. Band tests add, change and remove bands by limit and situation and read the grid
 * text. Bands are kept in order of start: each one ends where the next begins, and the last has no
 * end.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PNExcedente;
using PNExcedente.Example;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace PNExcedente.Tests
{
    public class ExcedenteTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;
        private readonly IncidenciasExcedenteUserControl incidencias;
        private readonly IntervalosUserControl intervalos;

        public ExcedenteTests()
        {
            // As EntryPoint starts the example.
            var app = new RadarWinApp { Titulo = "Excedente", Nome = "Excedente" };
            RadarInstance.Modulo = Modulo.Ponto;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Ambiente.Campo<MenuItem>(form, "arquivoAbrirEmpresaMenuItem").PerformClick();
            incidencias = Ambiente.Campo<IncidenciasExcedenteUserControl>(form, "incidenciasExcedenteUserControl");
            intervalos = Ambiente.Campo<IntervalosUserControl>(form, "intervalosUserControl");
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        /// <summary>
        /// The filter boxes are fields named after the filter with the TextBoxSelecaoMultipla
        /// suffix.
        /// </summary>
        private TextBox Filtro(string nome) => Ambiente.Campo<TextBox>(incidencias, nome + "TextBoxSelecaoMultipla");

        private T Banda<T>(string nome) => Ambiente.Campo<T>(intervalos, nome);

        private WKGrid Grid => Banda<WKGrid>("intervalosGrid");

        /// <summary>
        /// Column 0 holds the range text and column 1 the situation name.
        /// </summary>
        private string[] Linhas(int coluna) => Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => (string) r.Cells[coluna].Value).ToArray();

        private void Adiciona(string limite, string situacao)
        {
            Banda<HoraTextBox>("limiteTextBox").Text = limite;
            Banda<SituacaoTextBox>("situacaoTextBox").Text = situacao;
            Banda<WKButton>("adicionarButton").PerformClick();
        }

        private void Seleciona(int linha) => Grid.GridControl.Rows[linha].Selected = true;

        [Fact]
        public void ArquivoSairFechaAJanela()
        {
            Ambiente.Campo<MenuItem>(form, "arquivoSairMenuItem").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void EmpregadoDesligaEReligaOsOutrosFiltros()
        {
            Filtro("filial").Text = "1";
            Filtro("sindicato").Text = "46";
            Filtro("departamento").Text = "4601";

            // Choosing an employee disables every other filter and empties it.
            Filtro("funcionario").Text = "1";

            foreach (var nome in new[] { "filial", "sindicato", "departamento", "centroCusto", "cargo" })
            {
                Assert.False(Filtro(nome).Enabled);
                Assert.Equal(string.Empty, Filtro(nome).Text);
            }
            Assert.False(Ambiente.Campo<Label>(incidencias, "departamentosLabel").Visible);
            Assert.Equal("Ana Souza", Ambiente.Campo<Label>(incidencias, "funcionarioLabel").Text);
            // Cleared before being disabled: the rule holds the employee alone.
            var incidencia = incidencias.GetIncidencia();
            Assert.Equal(new uint[] { 1 }, incidencia.Empregados);
            Assert.Empty(incidencia.Filiais);
            Assert.Empty(incidencia.Sindicatos);
            Assert.Empty(incidencia.Departamentos);

            // Clearing the employee enables the filters again but does not restore the values they
            // had before.
            Filtro("funcionario").Text = string.Empty;

            Assert.True(Filtro("departamento").Enabled);
            Assert.True(Ambiente.Campo<Label>(incidencias, "departamentosLabel").Visible);
            Assert.Equal(string.Empty, Filtro("filial").Text);
        }

        [Fact]
        public void OkImprimeOsFiltrosQueSetIncidenciasMostraDeNovo()
        {
            Filtro("filial").Text = "1";
            Filtro("departamento").Text = "4601";
            Filtro("centroCusto").Text = "5401,5402";
            Filtro("cargo").Text = "3901";
            var saida = new StringWriter();
            // OK writes the chosen filters to the console, which is captured here.
            Console.SetOut(saida);

            Ambiente.Campo<WKButton>(form, "okButton").PerformClick();

            // Multiple ids are printed joined by ", ".
            Assert.Contains("Centros de custo: 5401, 5402", saida.ToString());
            var incidencia = incidencias.GetIncidencia();
            // Filters left blank come back as empty arrays, not null.
            Assert.Equal(new ushort[] { 1 }, incidencia.Filiais);
            Assert.Empty(incidencia.Sindicatos);
            Assert.Equal(new ushort[] { 3901 }, incidencia.Cargos);
            Assert.Empty(incidencia.Empregados);

            // An empty rule clears the boxes; setting the saved rule again brings the text back
            // joined by commas without spaces and looks up the role's name.
            incidencias.SetIncidencias(new IncidenciasExcedente());
            Assert.Equal(string.Empty, Filtro("centroCusto").Text);
            incidencias.SetIncidencias(incidencia);

            Assert.Equal("5401,5402", Filtro("centroCusto").Text);
            Assert.Equal("4601", Filtro("departamento").Text);
            Assert.Equal("Motorista", Ambiente.Campo<Label>(incidencias, "cargoLabel").Text);
        }

        [Fact]
        public void BandasListadasPeloInicioComTerminoESituacao()
        {
            // Added out of order (0, 5, 2) and listed by start: 0 to 2, 2 to 5, then from 5 on.
            Adiciona("000:00", "5401");
            Adiciona("005:00", "5402");
            Adiciona("002:00", "5403");
            // A rule shown again whose band's situation is no longer there.
            var bandas = intervalos.GetIntervalos().ToList();
            // GetIntervalos returns them in the same order, so index 1 is the 02:00 band, which
            // was given situation 5403.
            bandas[1].IdSituacao = 9999;
            intervalos.SetIntervalos(bandas);

            Assert.Equal(new[] { "De 00:00 até 02:00", "De 02:00 até 05:00", "A partir de 05:00" }, Linhas(0));
            // The 05:00 band keeps 5402; only the band with the unknown id shows "Situação não
            // encontrada".
            Assert.Equal(new[] { "Horas extras 50%", "Situação não encontrada", "Horas extras 100%" }, Linhas(1));
            // The not-found name is shown in red.
            Assert.Equal(System.Drawing.Color.Red, Grid.GridControl.Rows[1].Cells[1].Style.ForeColor);
            // The last band ends at TimeSpan.MaxValue, which marks it as open-ended.
            Assert.Equal(TimeSpan.MaxValue, intervalos.GetIntervalos().Last().HoraFim);
        }

        [Fact]
        public void SituacaoQueNaoExisteERecusadaAoAdicionarEAlterar()
        {
            // An id with no situation gets the same message as an empty one.
            Adiciona("000:00", "999");
            Assert.Equal(new[] { "A situação deve ser informada." }, ambiente.Mensagens);
            Assert.Equal(0, Grid.RowCount);

            Adiciona("000:00", "5401");
            Seleciona(0);
            Banda<SituacaoTextBox>("situacaoTextBox").Text = "999";
            Banda<WKButton>("alterarButton").PerformClick();

            Assert.Equal(2, ambiente.Mensagens.Count);
            // A change to an unknown situation is refused, and the band keeps 5401.
            Assert.Equal((ushort) 5401, intervalos.GetIntervalos().Single().IdSituacao);
            Assert.Equal(new[] { "Horas extras 50%" }, Linhas(1));
        }

        [Fact]
        public void AlterarERemoverRefazemOsTerminos()
        {
            Adiciona("000:00", "5401");
            Adiciona("002:00", "5402");
            Adiciona("005:00", "5403");

            Seleciona(2);
            Assert.Equal("5403", Banda<SituacaoTextBox>("situacaoTextBox").Text);
            // The 05:00 band moves to 01:00, so the bands become 0 to 1, 1 to 2, then from 2 on.
            Banda<HoraTextBox>("limiteTextBox").Text = "001:00";
            Banda<WKButton>("alterarButton").PerformClick();
            Assert.Equal(new[] { "De 00:00 até 01:00", "De 01:00 até 02:00", "A partir de 02:00" }, Linhas(0));

            Seleciona(1);
            // Removing the 01:00 band makes the 00:00 band run to 02:00.
            Banda<WKButton>("removerButton").PerformClick();
            Assert.Equal(new[] { "De 00:00 até 02:00", "A partir de 02:00" }, Linhas(0));
        }

        [Fact]
        public void BandaSemSituacaoOuNoInicioDeOutraERecusada()
        {
            Adiciona("001:00", string.Empty);
            Assert.Equal(new[] { "A situação deve ser informada." }, ambiente.Mensagens);
            Assert.Equal(0, Grid.RowCount);

            Adiciona("000:00", "5401");
            Adiciona("005:00", "5402");
            // A limit equal to an existing band's start is refused.
            Adiciona("005:00", "5403");
            Assert.Equal("O limite informado não pode ser igual a hora início de um intervalo já existente.", ambiente.Mensagens.Last());
            Assert.Equal(2, Grid.RowCount);

            // An earlier band's start may not repeat either.
            Adiciona("000:00", "5403");
            // The repeated 00:00 is refused as well, giving a second message of this kind.
            Assert.Equal(2, ambiente.Mensagens.Count(m => m.StartsWith("O limite informado")));
            Assert.Equal(2, Grid.RowCount);
        }

        [Fact]
        public void BandaNoInicioDaUnicaERecusada()
        {
            Adiciona("000:00", "5401");
            // With only one band, repeating its start is also refused.
            Adiciona("000:00", "5402");
            Assert.Equal(new[] { "O limite informado não pode ser igual a hora início de um intervalo já existente." }, ambiente.Mensagens);
            Assert.Equal(1, Grid.RowCount);
        }

        [Fact]
        public void AlterarABandaMaisAltaSemMudarOInicioDeixaElaMesmaDeFora()
        {
            Adiciona("000:00", "5401");
            Adiciona("005:00", "5402");

            Seleciona(1);
            Banda<SituacaoTextBox>("situacaoTextBox").Text = "5403";
            // Changing only the situation of the top band passes: its own start is not treated as
            // a clash.
            Banda<WKButton>("alterarButton").PerformClick();

            Assert.Empty(ambiente.Mensagens);
            Assert.Equal(new[] { "Horas extras 50%", "Horas excedentes ao banco" }, Linhas(1));
        }
    }
}
