/*
 * Exercises the programações window. Each test starts the main form with the first company open,
 * then changes the type, saves dates through the date box and OK, deletes through the menu, or
 * filters through the filter dialog. Results are checked both in the grid's first column and in
 * what ProgramacaoBiz reads from the database. The grid lists only the selected type within the
 * viewing period, while Gravadas counts every stored record of a type.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DFProg;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using Xunit;

namespace DFProg.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Programações", Nome = "Programações" };
            RadarInstance.Modulo = Modulo.Programação;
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

        private WKGrid Grid => Campo<WKGrid>("programacoesGrid");

        /// <summary>
        /// Reads the first column of every grid row, which holds the date as text.
        /// </summary>
        private string[] Datas => Enumerable.Range(0, Grid.RowCount).Select(i => (string) Grid.GridControl.Rows[i].Cells[0].Value).ToArray();

        private Programacao[] Gravadas(TipoProgramacao tipo) => new ProgramacaoBiz(RadarInstance.EmpresaAtual).Busca(new ProgramacaoFiltro { TipoProgramacao = tipo });

        private void Grava(string data)
        {
            Campo<DataTextBox>("dataTextBox").Text = data;
            Campo<Button>("okButton").PerformClick();
        }

        /// <summary>
        /// Registers the filter dialog's handler before ExibeFiltro opens the dialog. Empty limits
        /// remove the date filter.
        /// </summary>
        private void Filtra(string de, string ate)
        {
            ambiente.Ao<FiltroForm>(f =>
            {
                f.Controls.Find("prog_data", true)[0].Text = de;
                f.Controls.Find("prog_data_fim", true)[0].Text = ate;
                ((Button) f.AcceptButton).PerformClick();
            });
            form.ExibeFiltro();
        }

        [Fact]
        public void AbrirEmpresaListaOsDoTipoNoPeriodoDeVisualizacao()
        {
            // The 2019 entry of the same type lies before the viewing period.
            Assert.Equal(new[] { "10/03/2024", "01/07/2025" }, Datas);
        }

        [Fact]
        public void OutroTipoRecarregaALista()
        {
            Campo<EnumComboBox<TipoProgramacao>>("tipoComboBox").TipoSelecionado = TipoProgramacao.Eventos;

            Assert.Equal(new[] { "15/11/2024" }, Datas);
        }

        [Fact]
        public void IncluiNoTipoEscolhidoERecusaDataForaDaMovimentacao()
        {
            Campo<EnumComboBox<TipoProgramacao>>("tipoComboBox").TipoSelecionado = TipoProgramacao.Eventos;
            Grava("05/02/2026");
            Assert.Equal(new[] { "15/11/2024", "05/02/2026" }, Datas);
            Assert.Contains(Gravadas(TipoProgramacao.Eventos), p => p.Data == new DateTime(2026, 2, 5));

            // A date in 2031 lies outside the movement period, so the save is refused with a
            // message and the stored count stays at 2.
            Grava("01/01/2031");
            Assert.StartsWith("A data deve estar dentro do período de movimentação", ambiente.Mensagens.Last());
            Assert.Equal(2, Gravadas(TipoProgramacao.Eventos).Length);
        }

        [Fact]
        public void AlteraEExclui()
        {
            Grid.GridControl.Rows[0].Selected = true;
            Grava("11/03/2024");
            Assert.Equal(new[] { "11/03/2024", "01/07/2025" }, Datas);
            // Three Ferias records remain stored because the 2019 record outside the viewing
            // period is counted too.
            Assert.Equal(3, Gravadas(TipoProgramacao.Ferias).Length);

            Grid.GridControl.Rows[1].Selected = true;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Assert.Equal(new[] { "11/03/2024" }, Datas);
            Assert.DoesNotContain(Gravadas(TipoProgramacao.Ferias), p => p.Id == 4102);
        }

        [Fact]
        public void DepoisDeExcluirOkGravaUmNovo()
        {
            Grid.GridControl.Rows[1].Selected = true;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            // Deleting leaves the editor in inclusion, so the next OK creates a new record and
            // does not rewrite id 4102.
            Assert.Equal("Inclusão", Campo<Label>("acaoLabel").Text);

            Grava("15/08/2025");
            Assert.Equal(new[] { "10/03/2024", "15/08/2025" }, Datas);
            Assert.Contains(Gravadas(TipoProgramacao.Ferias), p => p.Data == new DateTime(2025, 8, 15) && p.Id != 4102);
        }

        [Fact]
        public void FiltroEstreitaEGravarOuExcluirMantemOFiltrado()
        {
            Filtra("01/01/2025", "31/12/2025");
            Assert.Equal(new[] { "01/07/2025" }, Datas);

            // A date saved while a filter is active shows in the filtered list. After deleting
            // 01/07/2025 and clearing the filter, only 10/03/2024 and 01/08/2025 are left.
            Grava("01/08/2025");
            Assert.Equal(new[] { "01/07/2025", "01/08/2025" }, Datas);
            Grid.GridControl.Rows[0].Selected = true;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            Filtra("", "");
            Assert.Equal(new[] { "10/03/2024", "01/08/2025" }, Datas);
        }

        [Fact]
        public void OTipoDoEditorPrevaleceSobreODoFiltro()
        {
            var editor = form.Editor;
            // Calls CarregaProgramacoes through reflection with an Eventos filter. The editor
            // still loads its own type, so the three Ferias records come back.
            editor.GetType().GetMethod("CarregaProgramacoes").Invoke(editor, new object[] { new ProgramacaoFiltro { TipoProgramacao = TipoProgramacao.Eventos } });

            Assert.Equal(3, ((System.Collections.IList) editor.DataSource).Count);
            Assert.All(((System.Collections.IList) editor.DataSource).Cast<Programacao>(), p => Assert.Equal(TipoProgramacao.Ferias, p.TipoProgramacao));
        }
    }
}
