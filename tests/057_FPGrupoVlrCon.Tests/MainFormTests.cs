/*
 * Drives the accounting-value group main form end to end. Groups are written straight through
 * GrupoValorContabilBiz, and the first company is opened through its dialog. Tests then type into
 * fields, select grid rows and click buttons, reaching each by its member name. The list of value
 * ids on screen is read from form.Valores and compared with what gets saved, while ambiente
 * collects the messages shown. Each test gets its own form and ambiente, disposed in that order.
 */
using System.Linq;
using System.Windows.Forms;
using FPGrupoVlrCon;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace FPGrupoVlrCon.Tests
{
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As Program.Main starts the program.
            var app = new RadarWinApp { Titulo = "Grupo de Valores Contábeis", Nome = "Grupo de Valores Contábeis" };
            RadarInstance.Modulo = Modulo.VlrContabeis;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        private WKGrid ValoresGrid => Campo<WKGrid>("valoresContabeisGrid");

        /// <summary>
        /// Bound to the company read from the repository rather than the one opened in the form, so
        /// groups can be written before AbreEmpresa.
        /// </summary>
        private GrupoValorContabilBiz Biz => new GrupoValorContabilBiz(Repositorio.Le<Empresa>(0, 1));

        private void GravaGrupo(ushort codigo, params ushort[] ids)
        {
            // The description is built from the code, for example "Grupo 5" for code 5, which
            // tests check on screen.
            var grupo = new GrupoValorContabil { Codigo = codigo, Descricao = "Grupo " + codigo, IdValores = ids.ToList() };
            Biz.Grava(ref grupo);
        }

        private void AbreEmpresa()
        {
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        /// <summary>
        /// Value codes as typed, separated by commas; both the add and alter buttons read this box.
        /// </summary>
        private void Valores(string codigos) => Campo<ValorContabilTextBoxSelecaoMultipla>("valorContabilTextBox").Text = codigos;

        private void Clica(string botao) => Campo<Button>(botao).PerformClick();

        /// <summary>
        /// Ids of the values listed on screen, in row order.
        /// </summary>
        private ushort[] IdsNaTela => form.Valores.Select(v => v.Id).ToArray();

        [Fact]
        public void AbrirEmpresaSugereCodigoEListaGrupos()
        {
            GravaGrupo(1, 1001);
            AbreEmpresa();

            // With group 1 saved, the form suggests 2 as the next code and leaves the description
            // empty.
            Assert.Equal("2", Campo<WKTextBox>("codigoTextBox").Text);
            Assert.Equal("", Campo<WKTextBox>("descricaoTextBox").Text);
            Assert.Equal(1, Grid.RowCount);
            Assert.Equal("Grupo 1", Grid.GridControl.Rows[0].Cells[1].Value);
        }

        [Fact]
        public void IncluiGrupoComValoresNaOrdem()
        {
            AbreEmpresa();
            Campo<WKTextBox>("descricaoTextBox").Text = "Folha";
            // Codes 3 and 1, typed out of order, are saved as ids 1001 and 1003.
            Valores("3,1");
            Clica("adicionarButton");
            Clica("okButton");

            // No code was typed, so the suggested code 1 was used.
            var grupo = Biz.Existe(1);
            Assert.Equal("Folha", grupo.Descricao);
            Assert.Equal(new ushort[] { 1001, 1003 }, grupo.IdValores);
            Assert.Equal(1, Grid.RowCount);
            // After OK the form suggests the next code and clears its value list.
            Assert.Equal("2", Campo<WKTextBox>("codigoTextBox").Text);
            Assert.Empty(form.Valores);
        }

        [Fact]
        public void CodigoExistenteDigitadoPassaAAlterar()
        {
            GravaGrupo(5, 1002);
            AbreEmpresa();
            // Focus moves into the code box and then out again, so that leaving it loads group 5
            // and switches from inclusion to alteration.
            Campo<WKTextBox>("codigoTextBox").Focus();
            Campo<WKTextBox>("codigoTextBox").Text = "5";
            Campo<WKTextBox>("descricaoTextBox").Focus();

            Assert.False(form.Editor.EmInclusao);
            Assert.Equal("Grupo 5", Campo<WKTextBox>("descricaoTextBox").Text);
            Assert.Equal(new ushort[] { 1002 }, IdsNaTela);
        }

        [Fact]
        public void AlteraGrupoTrocandoUmaLinhaPorDoisERemovendoOutro()
        {
            GravaGrupo(1, 1001, 1002);
            AbreEmpresa();
            Grid.GridControl.Rows[0].Selected = true;
            Campo<WKTextBox>("descricaoTextBox").Text = "Outro";
            // Alterar drops the selected 1001 row and appends the typed 1003 and 1002 after the
            // remaining 1002.
            ValoresGrid.GridControl.Rows[0].Selected = true;
            Valores("3,2");
            Clica("alterarButton");
            Assert.Equal(new ushort[] { 1002, 1003, 1002 }, IdsNaTela);
            // Removing the third row leaves 1002 and 1003 on screen, and they are saved as 1003,
            // 1002.
            ValoresGrid.GridControl.Rows[2].Selected = true;
            Clica("removerButton");
            // The code box is overwritten with 8, yet the group is renamed to the new code 9 and
            // is still the only group.
            Campo<WKTextBox>("codigoTextBox").Text = "8";
            Campo<WKTextBox>("novoCodigoTextBox").Text = "9";
            Clica("okButton");

            var grupo = Biz.Busca().Single();
            Assert.Equal(9, grupo.Codigo);
            Assert.Equal("Outro", grupo.Descricao);
            Assert.Equal(new ushort[] { 1003, 1002 }, grupo.IdValores);
        }

        [Fact]
        public void ExcluiGrupo()
        {
            GravaGrupo(1, 1001);
            GravaGrupo(2, 1002);
            AbreEmpresa();
            Grid.GridControl.Rows[0].Selected = true;
            // Exclusion is called on the editor directly, with the first row selected.
            form.Editor.Exclui();

            Assert.Equal(new ushort[] { 2 }, Biz.Busca().Select(g => g.Codigo));
            Assert.Equal(1, Grid.RowCount);
        }

        [Fact]
        public void RecusaValorRepetidoGrupoSemValoresESemDescricao()
        {
            AbreEmpresa();
            // Three refusals in order: OK with no description, OK with no values, then adding 2,1
            // while 1 is already listed. None of that last batch is added, so 2 is left out too.
            Clica("okButton");
            Campo<WKTextBox>("descricaoTextBox").Text = "Folha";
            Clica("okButton");
            Valores("1");
            Clica("adicionarButton");
            Valores("2,1");
            Clica("adicionarButton");

            Assert.Equal(new[] { "A descrição deve ser informada.", "Deve ser informado algum valor contábil.", "O valor contábil selecionado já foi adicionado." }, ambiente.Mensagens);
            Assert.Equal(new ushort[] { 1001 }, IdsNaTela);
            Assert.Empty(Biz.Busca());
        }

        [Fact]
        public void AlterarNaoVerificaRepetidoENovoCodigoSoPeloCampoDeInclusao()
        {
            AbreEmpresa();
            // In inclusion the typed code 4 is kept and novoCodigo 6 is ignored.
            Campo<WKTextBox>("codigoTextBox").Text = "4";
            Campo<WKTextBox>("novoCodigoTextBox").Text = "6";
            Campo<WKTextBox>("descricaoTextBox").Text = "Folha";
            Valores("1,2");
            Clica("adicionarButton");
            // Row 1 (1002) is replaced by 1 with no duplicate check, so 1001 is saved twice.
            ValoresGrid.GridControl.Rows[1].Selected = true;
            Valores("1");
            Clica("alterarButton");
            Clica("okButton");

            Assert.Empty(ambiente.Mensagens);
            Assert.Equal(new ushort[] { 1001, 1001 }, Biz.Existe(4).IdValores);
        }
    }
}
