/*
 * Drives the company-groups form: a group has a code, a description and a list of company codes
 * moved between the available and selected list boxes. Tests open the first company and work the
 * buttons, the grid selection, the filter dialog and print preview. Results are checked against
 * `GrupoEmpresasBiz`, the grid and the messages collected by `Ambiente`. In inclusion the group
 * code comes from `codigoTextBox`; when editing, that box is disabled and `novoCodigoTextBox`
 * holds the code to save, while the group keeps its `Id`.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using Xunit;

namespace DFGrpEmp.Tests
{
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Grupos de Empresas", Nome = "Grupos de Empresas" };
            RadarInstance.Modulo = Modulo.GCF_GrupoEmpresa;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        /// <summary>
        /// Shortcuts to named controls on the form; the name strings must match the form's field
        /// names.
        /// </summary>
        private WKGrid Grid => Campo<WKGrid>("wkGrid");
        private ListBox Disponiveis => Campo<ListBox>("empDisponiveisListBox");
        private ListBox Selecionadas => Campo<ListBox>("empSelecionadasListBox");
        private WKTextBox Codigo => Campo<WKTextBox>("codigoTextBox");
        private WKTextBox NovoCodigo => Campo<WKTextBox>("novoCodigoTextBox");
        private WKTextBox Descricao => Campo<WKTextBox>("descricaoTextBox");

        private GrupoEmpresasBiz Biz => new GrupoEmpresasBiz(RadarInstance.EmpresaAtual);

        /// <summary>
        /// The handler picks the first company in the dialog and accepts it; it is registered
        /// before the click that opens the dialog.
        /// </summary>
        private void AbreEmpresa()
        {
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        private void Clica(string botao) => Campo<WKButton>(botao).PerformClick();

        private void Seleciona(int linha) => Grid.GridControl.Rows[linha].Selected = true;

        /// <summary>
        /// Copies the list box items so they can be compared as an array.
        /// </summary>
        private object[] Itens(ListBox lista) => lista.Items.Cast<object>().ToArray();

        [Fact]
        public void AbrirEmpresaListaGruposESugereCodigo()
        {
            AbreEmpresa();

            Assert.Equal(1, Grid.RowCount);
            Assert.Equal("Grupo Demonstração", Grid.GridControl.Rows[0].Cells[1].Value);
            Assert.True(form.Editor.EmInclusao);
            // One group already uses code 1, so 2 is suggested; both companies are available for a
            // new group.
            Assert.Equal("2", Codigo.Text);
            Assert.Equal(new object[] { "1", "2501" }, Itens(Disponiveis));
            Assert.True(Campo<MenuItem>("editarIncluirMenuItem").Enabled);
        }

        [Fact]
        public void IncluiGrupoComAsEmpresasDaDireita()
        {
            AbreEmpresa();
            // In inclusion `codigoTextBox` decides the code: the group is saved as 9, and the 4
            // typed in the new-code box is ignored.
            Codigo.Text = "9";
            NovoCodigo.Text = "4";
            Descricao.Text = "Grupo Sul";
            // Add-all and then remove-all puts every company back on the left; then "1" is added
            // with the button and "2501" by double click, and "1" is removed again.
            Clica("addAllButton");
            Clica("removeAllButton");
            Disponiveis.SelectedIndex = 0;
            Clica("addButton");
            Disponiveis.SelectedIndex = 0;
            // The double-click handler is private, so it is invoked by reflection with null sender
            // and args.
            typeof(MainForm).GetMethod("empDisponiveisListBox_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
            Selecionadas.SelectedIndex = 0;
            Clica("removeButton");
            Assert.Equal(new object[] { "1" }, Itens(Disponiveis));
            Clica("okButton");

            Assert.Empty(ambiente.Mensagens);
            var grupo = Biz.Busca().Single(g => g.Codigo == 9);
            Assert.Equal("Grupo Sul", grupo.Descricao);
            Assert.Equal(new[] { "2501" }, grupo.Empresas);
            Assert.Equal(2, Grid.RowCount);
            // The next suggestion is 10, one past the 9 just saved.
            Assert.Equal("10", Codigo.Text);
        }

        [Fact]
        public void InclusaoSemEmpresaDescricaoOuCodigoERecusada()
        {
            AbreEmpresa();
            // The three attempts fail in this order: no company selected, no description, no code;
            // each attempt gets one message and nothing is saved.
            Descricao.Text = "Sem empresas";
            Clica("okButton");
            Descricao.Text = "";
            Clica("addAllButton");
            Clica("okButton");
            Descricao.Text = "Sem código";
            Codigo.Text = "";
            Clica("okButton");

            Assert.Equal(new[] { "Ao menos uma empresa deve ser selecionada.", "Campo \"Descrição\" deve ser informado", "Campo \"Código\" deve ser informado" }, ambiente.Mensagens);
            Assert.Single(Biz.Busca());
        }

        [Fact]
        public void AlteraGrupoComNovoCodigoMantendoOId()
        {
            AbreEmpresa();
            Seleciona(0);
            Assert.False(form.Editor.EmInclusao);
            // While editing, the code box is disabled; the left list shows only the companies
            // outside the group.
            Assert.False(Codigo.Enabled);
            Assert.Equal(new object[] { "2501" }, Itens(Disponiveis));

            NovoCodigo.Text = "";
            Clica("okButton");
            // An empty new code is refused with its own message.
            Assert.Equal(new[] { "Campo \"Novo Código\" deve ser informado" }, ambiente.Mensagens);

            // The selection is cleared before selecting again so that the row reloads.
            Grid.GridControl.ClearSelection();
            Seleciona(0);
            // Clearing the disabled code box has no effect; the new code 7 is saved onto the same
            // group, `Id` 1.
            Codigo.Text = "";
            NovoCodigo.Text = "7";
            Clica("okButton");

            var grupo = Assert.Single(Biz.Busca());
            Assert.Equal(1, grupo.Id);
            Assert.Equal(7, grupo.Codigo);
            // Still only the earlier message, so this save went through silently and the grid
            // shows 7.
            Assert.Single(ambiente.Mensagens);
            Assert.Equal("7", Grid.GridControl.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void NovoCodigoEmUsoMostraAMensagemEMantemOGrupoDigitado()
        {
            // Adds a second group stored with `Id` and code 2, which is selected as row 1.
            Repositorio.Grava(0, 2, new GrupoEmpresas { Id = 2, Codigo = 2, Descricao = "Grupo Norte", Empresas = { "1" } });
            AbreEmpresa();
            Seleciona(1);
            NovoCodigo.Text = "1";
            Descricao.Text = "Grupo Nordeste";
            Clica("okButton");

            // A code in use is reported, and the form stays in editing with the typed description
            // and code.
            Assert.Equal(new[] { "Já existe um grupo de empresas com o código 1." }, ambiente.Mensagens);
            Assert.False(form.Editor.EmInclusao);
            Assert.Equal("Grupo Nordeste", Descricao.Text);
            Assert.Equal("1", NovoCodigo.Text);

            NovoCodigo.Text = "3";
            Clica("okButton");

            Assert.Single(ambiente.Mensagens);
            // The edited group keeps `Id` 2, now with code 3 and the new description, and the form
            // returns to inclusion.
            Assert.Equal(new[] { "1 Grupo Demonstração", "3 Grupo Nordeste" }, Biz.Busca().OrderBy(g => g.Id).Select(g => g.Codigo + " " + g.Descricao));
            Assert.True(form.Editor.EmInclusao);
        }

        [Fact]
        public void ExcluiGrupo()
        {
            AbreEmpresa();
            Seleciona(0);
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            // The only message is the delete confirmation; afterwards no groups remain and the
            // grid is empty.
            Assert.Equal(new[] { "Tem certeza que deseja excluir este grupo de empresas?" }, ambiente.Mensagens);
            Assert.Empty(Biz.Busca());
            Assert.Equal(0, Grid.RowCount);
        }

        [Fact]
        public void ImprimirMostraAsLinhasDaListaSobOTituloDaJanela()
        {
            AbreEmpresa();
            ImpressaoGrid documento = null;
            // Captures the document and closes the preview at once, so no dialog is left open.
            ambiente.Ao<PrintPreviewDialog>(d =>
            {
                documento = (ImpressaoGrid) d.Document;
                d.Close();
            });
            Campo<MenuItem>("arquivoImprimirMenuItem").PerformClick();

            // The title is the window title followed by the company name; each page row is the
            // group's code and description.
            Assert.Equal("Grupos de Empresas - Empresa Demonstração Ltda", documento.Titulo);
            Assert.Equal(new[] { "Código", "Descrição" }, documento.Cabecalho);
            Assert.Equal(new[] { "1", "Grupo Demonstração" }, Assert.Single(Assert.Single(documento.Paginas)));
        }

        /// <summary>
        /// Fills the filter dialog's code range and description boxes, then accepts it; the handler
        /// must be registered before the menu opens the dialog.
        /// </summary>
        private void Filtra(string de, string ate, string descricao)
        {
            ambiente.Ao<FiltroForm>(f =>
            {
                f.Controls["grupo_cod"].Text = de;
                f.Controls["grupo_cod_fim"].Text = ate;
                f.Controls["grupo_desc"].Text = descricao;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("exibirFiltroMenuItem").PerformClick();
        }

        [Fact]
        public void FiltraPorCodigoSemLimiteComZeroEPorDescricao()
        {
            foreach (ushort codigo in new ushort[] { 5, 65535 })
                Repositorio.Grava(0, codigo, new GrupoEmpresas { Id = codigo, Codigo = codigo, Descricao = "Grupo " + codigo, Empresas = { "1" } });
            AbreEmpresa();

            // An end code of 0 means no upper limit, so both 5 and 65535 pass and group 1 is below
            // the range.
            Filtra("5", "0", "");
            Assert.Equal(new object[] { "5", "65535" }, Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));

            // Codes 1 to 5 keep groups 1 and 5; the lower-case description fragment matches only
            // group 1's description, whose case differs.
            Filtra("1", "5", "demonstra");
            Assert.Equal("Grupo Demonstração", Assert.Single(Grid.GridControl.Rows.Cast<DataGridViewRow>()).Cells[1].Value);
        }

        [Fact]
        public void SemPermissaoNaoEntra()
        {
            Repositorio.Grava(0, 2, new Usuario { Id = 2, Nome = "SEMACESSO" });
            // The user is chosen through the environment variable, and this user has no permission
            // record.
            System.Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "SEMACESSO");
            AbreEmpresa();

            // The company stays closed, and a single message is shown.
            Assert.False(RadarInstance.TemEmpresaAberta);
            Assert.Single(ambiente.Mensagens);
        }
    }
}
