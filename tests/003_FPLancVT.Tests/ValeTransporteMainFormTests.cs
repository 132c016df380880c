/*
 * Opens the vale-transporte example's main form with its first company and checks what its grid
 * lists. Filtering goes through the filter dialog, and editing goes through the form's editor. The
 * constructor registers a handler with ambiente.Ao before the menu click that opens the company
 * dialog; Filtra does the same for the filter dialog, so each dialog is answered when it opens.
 */
using System.Linq;
using System.Windows.Forms;
using FPLancVT.Exemplo;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using Xunit;

namespace FPLancVT.Tests
{
    public class ValeTransporteMainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;
        /// <summary>
        /// Set by Filtra from the filter dialog's caption, so the title can be checked after the
        /// dialog has closed.
        /// </summary>
        private string titulo;

        public ValeTransporteMainFormTests()
        {
            // As the example's EntryPoint starts it.
            var app = new RadarWinApp { Nome = "Lançamentos de Vales-Transporte" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Menu("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        private MenuItem Menu(string nome) => Ambiente.Campo<MenuItem>(form, nome);

        /// <summary>
        /// The ids of the records in the grid rows' Tag, in the order shown.
        /// </summary>
        private int[] Ids => form.WKGrid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => ((LancamentoValeTransporteColetivo) r.Tag).Id).ToArray();

        /// <summary>
        /// Typing an id into lanc_id and accepting leaves only that record listed; an empty id
        /// lists all three again.
        /// </summary>
        private void Filtra(string id)
        {
            ambiente.Ao<FiltroForm>(f =>
            {
                titulo = f.Text;
                f.Controls.Find("lanc_id", true)[0].Text = id;
                ((Button) f.AcceptButton).PerformClick();
            });
            Menu("exibirFiltroMenuItem").PerformClick();
        }

        [Fact]
        public void AbrirEmpresaListaOsTresLancamentos()
        {
            Assert.Equal(new[] { 1, 2, 3 }, Ids);
        }

        [Fact]
        public void FiltroPorIdDeixaSoOLancamentoEComTituloDoFiltro()
        {
            Filtra("2");

            Assert.Equal("Filtro de Vales-Transporte", titulo);
            Assert.Equal(Shortcut.F9, Menu("exibirFiltroMenuItem").Shortcut);
            Assert.Equal(new[] { 2 }, Ids);
        }

        [Fact]
        public void LimparOFiltroMostraTodosDeNovo()
        {
            Filtra("2");
            Filtra("");

            Assert.Equal(new[] { 1, 2, 3 }, Ids);
        }

        [Fact]
        public void FiltroSemCorrespondenteDeixaAGradeVazia()
        {
            Filtra("99");

            Assert.Empty(Ids);
            Assert.Empty(ambiente.Mensagens);
        }

        [Fact]
        public void LancamentoGravadoSubstituiOMesmoIdEOutroIdEntraComoNovo()
        {
            // Edits the record of the second row (id 2) and saves it. A new one is then included
            // and saved.
            form.Editor.EditaRegistros(form.WKGrid.GridControl.Rows[1].Tag);
            ((LancamentoValeTransporteColetivo) form.Editor.RegistroAtual.Editado).Descricao = "Alterado";
            form.Editor.Grava();
            form.Editor.OnInclusao();
            ((LancamentoValeTransporteColetivo) form.Editor.RegistroAtual.Editado).Descricao = "Novo";
            form.Editor.Grava();
            // An empty filter reloads the grid: id 2 is replaced in place, and the new record is
            // listed after the others as id 4.
            Filtra("");

            var lista = form.WKGrid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => (LancamentoValeTransporteColetivo) r.Tag).ToList();
            Assert.Equal(new[] { 1, 2, 3, 4 }, lista.Select(l => l.Id));
            Assert.Equal("Alterado", lista[1].Descricao);
            Assert.Equal("Novo", lista[3].Descricao);
        }
    }
}
