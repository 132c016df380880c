/*
 * Drives the Agrupamento de Relatórios main form and its RelatorioAgrupamentoUserControl. It
 * checks the tree and grid of groupings and that each grouping is saved with its reports, layouts,
 * copies and filters, read back through AgrupamentoRelatoriosBiz. Inicia builds the form inside
 * each test so a test can store users first, and it opens the first company before anything else,
 * which Gravados and Grava need because they bind to RadarInstance.EmpresaAtual. A report is added
 * through the user control: pick the type, type the copies, answer the layout dialog through a
 * handler registered with ambiente.Ao, then click adicionar. OK then saves the whole grouping.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace FPAgrRel.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private MainForm form;

        public void Dispose()
        {
            form?.Dispose();
            ambiente.Dispose();
        }

        /// <summary>As EntryPoint starts the program, then opens the demo company.</summary>
        private void Inicia()
        {
            var app = new RadarWinApp { Nome = "Agrupamento de Relatórios" };
            RadarInstance.Modulo = Modulo.AgrupamentoDeRelatórios;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>(form, "arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        /// <summary>
        /// Takes the owner explicitly, so the same lookup reaches controls of the form, of the user
        /// control and of the dialogs.
        /// </summary>
        private static T Campo<T>(object dono, string nome) => Ambiente.Campo<T>(dono, nome);

        /// <summary>
        /// Fetched again on each use, so it only works after Inicia has created form.
        /// </summary>
        private RelatorioAgrupamentoUserControl Uc => Campo<RelatorioAgrupamentoUserControl>(form, "relatorioAgrupamentoUserControl");

        private static void Seleciona(ComboBox combo, object valor) => combo.SelectedItem = valor;

        /// <summary>Chooses the report, copies and (through Filtro...) its dialog's first layout, then adds it.</summary>
        private void Relatorio<TForm>(TipoRelatorioAgrupamento tipo, string copias, bool filtro = true) where TForm : Form
        {
            Seleciona(Campo<ComboBox>(Uc, "tipoRelatorioAgrupamentoComboBox"), tipo);
            var copiasTextBox = Campo<TextBox>(Uc, "copiasTextBox");
            // Copies are written only when the box is enabled. For ResumoCalculo the "5" passed
            // below is ignored and the report is saved with 1 copy.
            if (copiasTextBox.Enabled)
                copiasTextBox.Text = copias;
            // With filtro false the layout dialog is never opened, so the report is added without
            // a filter.
            if (filtro)
            {
                // Registered before the filter click that opens TForm. The first layout is chosen
                // only when none is selected, so a layout the dialog already selected is kept.
                ambiente.Ao<TForm>(f =>
                {
                    var lista = Campo<ListBox>(f, "leiautesListBox");
                    if (lista.SelectedIndex < 0)
                        lista.SelectedIndex = 0;
                    ((Button) f.AcceptButton).PerformClick();
                });
                Campo<Button>(Uc, "filtroButton").PerformClick();
            }
            Campo<Button>(Uc, "adicionarButton").PerformClick();
        }

        private void Cabecalho(string nome, TipoAgrupamentoRelatorios tipo)
        {
            Campo<TextBox>(form, "nomeTextBox").Text = nome;
            Seleciona(Campo<ComboBox>(form, "tipoAgrupamentoRelatoriosComboBox"), tipo);
        }

        private void Ok() => Campo<Button>(form, "okButton").PerformClick();

        private static AgrupamentoRelatorios[] Gravados() => new AgrupamentoRelatoriosBiz(RadarInstance.EmpresaAtual).Busca();

        private static void Grava(uint codigo, TipoAgrupamentoRelatorios tipo)
        {
            var a = new AgrupamentoRelatorios { Codigo = codigo, Nome = "G" + codigo, Tipo = tipo };
            new AgrupamentoRelatoriosBiz(RadarInstance.EmpresaAtual).Grava(ref a);
        }

        [Fact]
        public void ArvoreTemUmNoPorTipoEAListaSegueONo()
        {
            Inicia();
            Grava(1, TipoAgrupamentoRelatorios.Guias);
            Grava(2, TipoAgrupamentoRelatorios.Ferias);
            // The refresh is clicked so the view lists the groupings stored through Grava.
            Campo<MenuItem>(form, "exibirAtualizarMenuItem").PerformClick();
            var arvore = Campo<TreeView>(form, "agrupamentoTreeView");
            var grid = Campo<WKGrid>(form, "agrupamentoGrid");

            // The root has one child per TipoAgrupamentoRelatorios, in this order, including Não
            // Usar.
            Assert.Equal(new[] { "Não Usar", "Admissão", "Folha de Pagamento", "Férias", "Rescisão", "Guias" }, arvore.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(2, grid.RowCount);
            // Nodes[3] is Férias, so only the grouping with code 2 is listed; selecting the root
            // lists both again.
            arvore.SelectedNode = arvore.Nodes[0].Nodes[3];
            Assert.Equal("2", Assert.Single(grid.GridControl.Rows.Cast<DataGridViewRow>()).Cells[0].Value);
            arvore.SelectedNode = arvore.Nodes[0];
            Assert.Equal(2, grid.RowCount);
        }

        [Fact]
        public void IncluiAgrupamentoComRelatoriosModelosCopiasEFiltros()
        {
            Inicia();
            // Nothing is stored yet, so the suggested code is 1.
            Assert.Equal("1", Campo<TextBox>(form, "codigoTextBox").Text);
            Cabecalho("Mensal", TipoAgrupamentoRelatorios.FolhaPagamento);
            Relatorio<SelecaoLeiauteReciboPagamentoForm>(TipoRelatorioAgrupamento.FolhaPagamento, "2");
            Relatorio<SelecaoLeiauteResumoCalculoForm>(TipoRelatorioAgrupamento.ResumoCalculo, "5");
            // Once a report is in the list, the grouping type can no longer be changed.
            Assert.False(Campo<ComboBox>(form, "tipoAgrupamentoRelatoriosComboBox").Enabled);
            Ok();

            Assert.Empty(ambiente.Mensagens);
            var gravado = Assert.Single(Gravados());
            Assert.Equal("Mensal", gravado.Nome);
            var relatorios = gravado.RelatoriosAgrupamento;
            Assert.Equal("FolhaPagamento ResumoCalculo", string.Join(" ", relatorios.Select(r => r.Relatorio)));
            // FolhaPagamento keeps its 2 copies while ResumoCalculo gets 1, because its copies box
            // was disabled.
            Assert.Equal(new[] { 2, 1 }, relatorios.Select(r => r.Copias));
            Assert.Equal(new[] { "Recibo de Pagamento", "Modelo RCO" }, relatorios.Select(r => r.GetModelo()));
            Assert.NotNull(((RelatorioAgrupamento<FiltroReciboPagamento>) relatorios[0]).Filtro);
            Assert.NotNull(((RelatorioAgrupamento<RelatorioResumoCalculoFiltro>) relatorios[1]).Filtro);

            var codigo = Campo<TextBox>(form, "codigoTextBox");
            codigo.Text = "1";
            // OnLeave is protected, so it is called through reflection to act as if focus left the
            // code box. Code 1 then loads the saved grouping, and its two reports fill the user
            // control's grid.
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(codigo, new object[] { EventArgs.Empty });
            Assert.Equal(2, Campo<WKGrid>(Uc, "wkGrid").RowCount);
            Assert.Equal("Modelo RCO", Campo<WKGrid>(Uc, "wkGrid").GridControl.Rows[1].Cells[1].Value);
        }

        [Fact]
        public void DoisContratosComFiltrosECopiasProprios()
        {
            Inicia();
            Cabecalho("Admissão", TipoAgrupamentoRelatorios.Admissao);
            // Two Contrato reports can coexist in one grouping, each with its own layout and
            // copies; the dialog handler picks the layout by its Modelo.
            foreach (var (modelo, copias) in new[] { ("Contrato por Prazo Indeterminado", "2"), ("Contrato de Experiência", "1") })
            {
                Seleciona(Campo<ComboBox>(Uc, "tipoRelatorioAgrupamentoComboBox"), TipoRelatorioAgrupamento.Contrato);
                Campo<TextBox>(Uc, "copiasTextBox").Text = copias;
                ambiente.Ao<SelecaoLeiauteRelatorioContratosForm>(f =>
                {
                    var lista = Campo<ListBox>(f, "leiautesListBox");
                    lista.SelectedItem = lista.Items.Cast<WK.Radar.Relatorio.Leiaute.LeiauteRelatorio>().Single(l => l.Modelo == modelo);
                    ((Button) f.AcceptButton).PerformClick();
                });
                Campo<Button>(Uc, "filtroButton").PerformClick();
                Campo<Button>(Uc, "adicionarButton").PerformClick();
                // Adding clears the copies box, so each pass types its copies again.
                Assert.Equal(string.Empty, Campo<TextBox>(Uc, "copiasTextBox").Text);
            }
            Ok();

            var relatorios = Assert.Single(Gravados()).RelatoriosAgrupamento;
            Assert.Equal(new[] { "Contrato por Prazo Indeterminado 2", "Contrato de Experiência 1" }, relatorios.Select(r => r.GetModelo() + " " + r.Copias));
            Assert.All(relatorios, r => Assert.Equal(TipoRelatorioAgrupamento.Contrato, r.Relatorio));
        }

        /// <summary>A Contrato report with that layout and copies, added.</summary>
        private void Contrato(string modelo, string copias)
        {
            Seleciona(Campo<ComboBox>(Uc, "tipoRelatorioAgrupamentoComboBox"), TipoRelatorioAgrupamento.Contrato);
            Campo<TextBox>(Uc, "copiasTextBox").Text = copias;
            FiltroContrato(modelo);
            Campo<Button>(Uc, "adicionarButton").PerformClick();
        }

        private void FiltroContrato(string modelo)
        {
            ambiente.Ao<SelecaoLeiauteRelatorioContratosForm>(f =>
            {
                var lista = Campo<ListBox>(f, "leiautesListBox");
                lista.SelectedItem = lista.Items.Cast<WK.Radar.Relatorio.Leiaute.LeiauteRelatorio>().Single(l => l.Modelo == modelo);
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<Button>(Uc, "filtroButton").PerformClick();
        }

        private void SelecionaLinha(int linha) => Campo<WKGrid>(Uc, "wkGrid").GridControl.Rows[linha].Selected = true;

        [Fact]
        public void AlteracaoRecusadaDeixaALinhaComoEstava()
        {
            Inicia();
            Cabecalho("Admissão", TipoAgrupamentoRelatorios.Admissao);
            Contrato("Contrato de Experiência", "2");
            SelecionaLinha(0);
            // Zero copies are refused on alterar with the "diferente de 0" message, and the Nenhum
            // type is refused with the Relatório message, so the row keeps 2 copies in column 2.
            Campo<TextBox>(Uc, "copiasTextBox").Text = "0";
            Campo<Button>(Uc, "alterarButton").PerformClick();
            Seleciona(Campo<ComboBox>(Uc, "tipoRelatorioAgrupamentoComboBox"), TipoRelatorioAgrupamento.Nenhum);
            Campo<Button>(Uc, "alterarButton").PerformClick();
            Assert.Equal("2", Campo<WKGrid>(Uc, "wkGrid").GridControl.Rows[0].Cells[2].Value?.ToString());
            Ok();

            Assert.Equal(new[] { "O valor deve ser diferente de 0", "O campo \"Relatório\" deve ser informado" }, ambiente.Mensagens);
            var relatorio = Assert.Single(Assert.Single(Gravados()).RelatoriosAgrupamento);
            // The saved report is still Contrato with 2 copies.
            Assert.Equal((TipoRelatorioAgrupamento.Contrato, 2), (relatorio.Relatorio, relatorio.Copias));
        }

        [Fact]
        public void FiltroSemAlterarNaoMudaALinhaERemoverTiraASelecionada()
        {
            Inicia();
            Cabecalho("Admissão", TipoAgrupamentoRelatorios.Admissao);
            Contrato("Contrato de Experiência", "2");
            Contrato("Contrato de Experiência", "3");
            SelecionaLinha(0);
            // Choosing another layout through the filter on the selected row, without clicking
            // alterar, leaves the row as it was, so row 0 is saved as Contrato de Experiência 2.
            FiltroContrato("Contrato por Prazo Indeterminado");
            // Clears row 0's selection so that only row 1, the 3-copy report, is removed.
            Campo<WKGrid>(Uc, "wkGrid").GridControl.ClearSelection();
            SelecionaLinha(1);
            Campo<Button>(Uc, "removerButton").PerformClick();
            Ok();

            var relatorio = Assert.Single(Assert.Single(Gravados()).RelatoriosAgrupamento);
            Assert.Equal("Contrato de Experiência 2", relatorio.GetModelo() + " " + relatorio.Copias);
        }

        [Fact]
        public void CodigoExistenteAbreRecebeNovoCodigoEExclui()
        {
            Inicia();
            Grava(7, TipoAgrupamentoRelatorios.Guias);
            var codigo = Campo<TextBox>(form, "codigoTextBox");
            codigo.Text = "7";
            // Leaving the code box with 7 loads the stored grouping: its name G7 comes from Grava,
            // and the tree moves to its Guias node.
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(codigo, new object[] { EventArgs.Empty });
            Assert.Equal("G7", Campo<TextBox>(form, "nomeTextBox").Text);
            Assert.Equal("Guias", Campo<TreeView>(form, "agrupamentoTreeView").SelectedNode.Text);
            // The new code saves the same grouping under 9, so exactly one grouping remains.
            Campo<TextBox>(form, "novoCodigoTextBox").Text = "9";
            Ok();
            Assert.Equal(9u, Assert.Single(Gravados()).Codigo);

            // Deleting the selected row after the confirmation leaves nothing stored.
            Campo<WKGrid>(form, "agrupamentoGrid").GridControl.Rows[0].Selected = true;
            Campo<MenuItem>(form, "editarExcluirMenuItem").PerformClick();
            Assert.Contains("Tem certeza que deseja excluir este agrupamento de relatórios?", ambiente.Mensagens);
            Assert.Empty(Gravados());
        }

        [Fact]
        public void TipoNenhumERelatorioSemFiltroSaoRecusados()
        {
            Inicia();
            Campo<TextBox>(form, "nomeTextBox").Text = "Sem tipo";
            // OK without a type is refused with the Tipo message before any report is added.
            Ok();
            Cabecalho("Guias", TipoAgrupamentoRelatorios.Guias);
            // Without a filter the GPS report is refused on adicionar, so the grid stays empty and
            // nothing is saved.
            Relatorio<SelecaoLeiauteGPSEmpresasForm>(TipoRelatorioAgrupamento.GuiasGPSNormal, "1", filtro: false);

            Assert.Equal(new[] { "O campo \"Tipo\" deve ser informado ", "O filtro deve ser preenchido" }, ambiente.Mensagens);
            Assert.Equal(0, Campo<WKGrid>(Uc, "wkGrid").RowCount);
            Assert.Empty(Gravados());
        }

        [Fact]
        public void CadaRelatorioTemOFiltroDoSeuDialogo()
        {
            Inicia();
            var combo = Campo<ComboBox>(Uc, "tipoRelatorioAgrupamentoComboBox");
            // Both members are private, so reflection is used to create the report for the
            // selected type and to read the instance being edited.
            var instancia = typeof(RelatorioAgrupamentoUserControl).GetMethod("InstanciaRelatorioAgrupamento", BindingFlags.Instance | BindingFlags.NonPublic);
            var emEdicao = typeof(RelatorioAgrupamentoUserControl).GetProperty("RelatorioAgrupamentoEmEdicao", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (TipoRelatorioAgrupamento tipo in Enum.GetValues(typeof(TipoRelatorioAgrupamento)))
            {
                if (tipo == TipoRelatorioAgrupamento.Nenhum)
                    continue;
                // The combo is cut down to the one type so that SelectedIndex 0 selects it.
                combo.Items.Clear();
                combo.Items.Add(tipo);
                combo.SelectedIndex = 0;
                instancia.Invoke(Uc, null);
                var item = emEdicao.GetValue(Uc);
                // Registered for the base SelecaoLeiauteForm, so one handler answers the layout
                // dialog of whichever type is being tested. A layout M is added so the list is
                // never empty.
                ambiente.Ao<SelecaoLeiauteForm>(f =>
                {
                    var lista = Campo<ListBox>(f, "leiautesListBox");
                    lista.Items.Add(new WK.Radar.Relatorio.Leiaute.LeiauteRelatorio { Modelo = "M" });
                    lista.SelectedIndex = 0;
                    ((Button) f.AcceptButton).PerformClick();
                });
                Campo<Button>(Uc, "filtroButton").PerformClick();
                // The type name is passed as the failure message, naming the report whose dialog
                // left it unfit to save.
                Assert.True(((RelatorioAgrupamentoBase) item).ValidoParaGravar(), tipo.ToString());
            }
        }

        [Fact]
        public void PermissaoDecideSeOUsuarioPodeIncluir()
        {
            // CONSULTA is stored with no permissions.
            Repositorio.Grava(0, 2, new Usuario { Id = 2, Nome = "CONSULTA" });
            Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "CONSULTA");
            Inicia();
            // With WK_RADAR_USUARIO set to CONSULTA, inclusion is refused. After the variable is
            // cleared, the assertion expects the same form to allow it, so the answer follows the
            // variable at each call.
            Assert.False(form.PodeIncluirRegistros());
            Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", null);
            Assert.True(form.PodeIncluirRegistros());
        }
    }
}
