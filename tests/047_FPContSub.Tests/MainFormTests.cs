/*
 * UI tests that work the FPContSub main form as a user would. Inicia creates the form through
 * RadarWinApp, shows it, and opens the first company by answering AbrirEmpresaForm through
 * ambiente.Ao. Tests then type into fields of the current user control and press its OK button or
 * menu items. They check results both in the grid and through a fresh ContribuicaoSubstituidaBiz.
 * Ambiente answers dialogs and collects message boxes in Mensagens, which several assertions
 * compare in order. The seeded data holds three individual entries, two of them members of group
 * 4701.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace FPContSub.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// The form is null until Inicia, which is why Dispose uses the null-conditional call.
        /// </summary>
        private MainForm form;

        public MainFormTests()
        {
            // This turns on the period checks whose messages
            // MesesForaDoPeriodoOuBloqueadosSaoRecusados expects; Dispose clears it again.
            Environment.SetEnvironmentVariable("CriticarPeriodoLancamentos", "true");
        }

        // As EntryPoint starts the program (argument /C: the group view).
        private void Inicia(params string[] argumentos)
        {
            // Dispose resets these to an empty array, so the next test starts without /C.
            RadarWinApp.Argumentos = argumentos;
            var app = new RadarWinApp { Titulo = "Contribuições Substituídas", Nome = "Contribuições Substituídas" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            // Module and arguments are set before CriaMainForm, so the form is built with them.
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // When the user lacks permission, this leaves no company open, as
            // PermissoesDecidemOAcesso checks.
            AbreEmpresa();
        }

        private void AbreEmpresa()
        {
            // The handler must be registered before the menu click that shows the dialog. It picks
            // the first company and presses the accept button.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        public void Dispose()
        {
            form?.Dispose();
            RadarWinApp.Argumentos = new string[0];
            Environment.SetEnvironmentVariable("CriticarPeriodoLancamentos", null);
            ambiente.Dispose();
        }

        /// <summary>
        /// Private fields are read by name, so renaming a field breaks these tests at run time, not
        /// at compile time.
        /// </summary>
        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        /// <summary>
        /// This is read again on every use from controleAtual, so it follows a switch between the
        /// individual and group views.
        /// </summary>
        private CotnribuicoesBaseUserControl Controle => Campo<CotnribuicoesBaseUserControl>("controleAtual");

        private T Tela<T>(string nome) => Ambiente.Campo<T>(Controle, nome);

        /// <summary>
        /// A new Biz on the current company each time means every query sees the stored state, not
        /// a cached copy.
        /// </summary>
        private ContribuicaoSubstituidaBiz Biz => new ContribuicaoSubstituidaBiz(RadarInstance.EmpresaAtual);

        private ContribuicaoSubstituida[] Individuais => Biz.Busca(new ContribuicaoSubstituidaFiltro());

        /// <summary>
        /// Gives null when no group is stored; SingleOrDefault throws if there is more than one.
        /// </summary>
        private ContribuicaoSubstituidaColetiva Grupo => Biz.BuscaColetivas(new ContribuicaoSubstituidaFiltro()).SingleOrDefault();

        private void Seleciona(Func<ContribuicaoSubstituida, bool> qual)
        {
            // The index in the editor's data source is used as the grid row index, so both must
            // stay in the same order. If nothing matches, FindIndex returns -1 and Rows[-1]
            // throws.
            var lista = ((System.Collections.IList) Controle.Editor.DataSource).Cast<ContribuicaoSubstituida>().ToList();
            // Clearing first leaves exactly one row selected, so OK or delete acts on that record
            // alone.
            Controle.Grid.GridControl.ClearSelection();
            Controle.Grid.GridControl.Rows[lista.FindIndex(c => qual(c))].Selected = true;
        }

        private void Individual(string funcionario, string inicio, string fim)
        {
            Tela<TextBox>("funcionarioTextBox").Text = funcionario;
            Tela<DataTextBox>("inicioPeriodoTextBox").Text = inicio;
            Tela<DataTextBox>("finalPeriodoTextBox").Text = fim;
            Tela<Button>("okButton").PerformClick();
        }

        private void Exclui() => Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

        [Fact]
        public void AbrirEmpresaListaAsContribuicoesIndividuais()
        {
            Inicia();
            Assert.IsType<IndividualUserControl>(Controle);
            Assert.Equal(3, Controle.Grid.RowCount);
            Assert.Equal(2, Individuais.Count(c => c.IdColetivo == 4701));
        }

        [Fact]
        public void CodigoDigitadoMostraONomeDoEmpregado()
        {
            Inicia();
            Tela<TextBox>("funcionarioTextBox").Text = "4";
            var nome = Tela<Label>("labelDescricaoNome");
            Assert.Equal("Daniel Rocha", nome.Text);
            // Mono draws nothing in a label lower than a line of its font.
            Assert.True(nome.Height >= TextRenderer.MeasureText(nome.Text, nome.Font).Height);
        }

        [Fact]
        public void OkRoladoAteOFimFicaOndeEstaAoSerPressionado()
        {
            Inicia();
            var ok = Tela<Button>("okButton");
            // Scrolls as far right as the display rectangle allows, so the OK button is tested at
            // the end of the scroll range.
            Controle.AutoScrollPosition = new System.Drawing.Point(Controle.DisplayRectangle.Width, 0);
            var posicao = Controle.AutoScrollPosition;
            // The OK button, mapped through screen coordinates, must lie inside the control's
            // visible client area.
            Assert.True(Controle.ClientRectangle.Contains(Controle.RectangleToClient(ok.RectangleToScreen(ok.ClientRectangle))));

            // Pressed, OK takes the focus first.
            ok.Select();
            Assert.Equal(posicao, Controle.AutoScrollPosition);
            ok.PerformClick();
            // With no employee typed, OK shows only the validation message and stores nothing.
            Assert.Equal(new[] { "O empregado deve ser informado." }, ambiente.Mensagens);
        }

        [Fact]
        public void IncluiAlteraParaNovoMesEExcluiIndividual()
        {
            Inicia();
            Tela<ComboBox>("tipoContribuicaoComboBox").SelectedItem = TipoContribuicaoSubstituida.Parcial;
            Individual("1", "01/2025", "03/2025");
            var nova = Individuais.Single(c => c.InicioPeriodo == new MesAno(1, 2025));
            Assert.Equal(TipoContribuicaoSubstituida.Parcial, nova.TipoContribuicao);
            Assert.Equal(4, Controle.Grid.RowCount);

            // A new start month: the old record goes and a new one is stored.
            Seleciona(c => c.Id == nova.Id);
            // Moving the start to 02/2025 re-keys the record, and the old one is removed, so the
            // count stays at 4.
            Individual("1", "02/2025", "03/2025");
            var alterada = Individuais.Single(c => c.IdFuncionario == 1 && c.InicioPeriodo.Ano == 2025);
            Assert.Equal(new MesAno(2, 2025), alterada.Codigo.MesAno);
            Assert.Equal(4, Individuais.Length);

            Seleciona(c => c.Id == alterada.Id);
            Exclui();
            Assert.Contains("Tem certeza que deseja excluir a contribuição selecionada?", ambiente.Mensagens);
            Assert.Equal(3, Individuais.Length);
            Assert.Equal(3, Controle.Grid.RowCount);
        }

        [Fact]
        public void NovoInicioSobrepostoRecusadoDeixaAContribuicaoComoEstava()
        {
            Inicia();
            // Employee 1 also has the seeded 01/2024..06/2024 entry. Moving this 09/2024 start
            // back to 05/2024 overlaps it and is refused; 08/2024 does not overlap and is saved.
            Individual("1", "09/2024", "10/2024");
            var segunda = Individuais.Single(c => c.InicioPeriodo == new MesAno(9, 2024));
            Seleciona(c => c.Id == segunda.Id);
            Individual("1", "05/2024", "10/2024");

            Assert.Contains("sobrepõe", ambiente.Mensagens.Single());
            Assert.Equal(new MesAno(9, 2024), Individuais.Single(c => c.Id == segunda.Id).InicioPeriodo);
            Assert.Equal(4, Individuais.Length);
            Assert.Equal(4, Controle.Grid.RowCount);

            Individual("1", "08/2024", "10/2024");
            Assert.Equal(new MesAno(8, 2024), Individuais.Single(c => c.IdFuncionario == 1 && c.FinalPeriodo == new MesAno(10, 2024)).InicioPeriodo);
            Assert.Equal(4, Individuais.Length);
        }

        [Fact]
        public void InicioDevolvidoAoGravadoDepoisDaRecusaGrava()
        {
            Inicia();
            Individual("1", "09/2024", "10/2024");
            var segunda = Individuais.Single(c => c.InicioPeriodo == new MesAno(9, 2024));
            Seleciona(c => c.Id == segunda.Id);
            Individual("1", "05/2024", "10/2024");
            // Each refused save adds its own message, so two refusals give two.
            Individual("1", "05/2024", "10/2024");
            Assert.Equal(2, ambiente.Mensagens.Count(m => m.Contains("sobrepõe")));

            // The start typed back: the period overlaps only the record itself.
            Individual("1", "09/2024", "11/2024");
            Assert.Equal(2, ambiente.Mensagens.Count);
            // The new end 11/2024 is saved with no further message, and the record keeps its id.
            Assert.Equal(new MesAno(11, 2024), Individuais.Single(c => c.Id == segunda.Id).FinalPeriodo);
            Assert.Equal(4, Individuais.Length);
            Assert.Equal(4, Controle.Grid.RowCount);
        }

        [Fact]
        public void InicioDevolvidoNaLinhaDeMembroDoGrupoDepoisDaRecusaGrava()
        {
            Inicia();
            // This adds a 01/2025..03/2025 entry for employee 2. Moving group member 4702 to start
            // 02/2025 with an empty end overlaps it and is refused, leaving 03/2024. Restoring
            // 03/2024 with an end of 11/2024 then saves.
            Individual("2", "01/2025", "03/2025");
            Seleciona(c => c.Id == 4702);
            Individual("2", "02/2025", "");
            Assert.Contains("sobrepõe", ambiente.Mensagens.Single());
            Assert.Equal(new MesAno(3, 2024), Individuais.Single(c => c.Id == 4702).InicioPeriodo);

            Individual("2", "03/2024", "11/2024");
            Assert.Single(ambiente.Mensagens);
            Assert.Equal(new MesAno(11, 2024), Individuais.Single(c => c.Id == 4702).FinalPeriodo);
            Assert.Equal(4, Individuais.Length);
        }

        [Fact]
        public void ExcluirIndividualDeGrupoTiraDoGrupoQueSaiQuandoVazio()
        {
            Inicia();
            // Deleting employee 2's member row leaves group 4701 with only employee 3. Deleting
            // that last member removes the group itself and leaves one individual.
            Seleciona(c => c.IdFuncionario == 2);
            Exclui();
            Assert.Equal(new uint[] { 3 }, Grupo.GetIdsFuncionarios());

            Seleciona(c => c.IdFuncionario == 3);
            Exclui();
            Assert.Null(Grupo);
            Assert.Single(Individuais);
        }

        [Fact]
        public void ColetivoGravaGrupoDesmarcaEExcluiEmpregados()
        {
            Inicia("/C");
            Assert.IsType<ColetivoUserControl>(Controle);
            Assert.Equal(1, Controle.Grid.RowCount);
            var selecao = Tela<SelecaoFuncionariosControl>("selecaoFuncionariosControl");

            // Employee 1 already has an entry in 01/2024..06/2024: its save fails, the others go on.
            Tela<DataTextBox>("inicioPeriodoTextBox").Text = "05/2024";
            selecao.Selecionados = new uint[] { 1, 4001, 4002 };
            bool ocorrencias = false;
            // The failures are listed in an OcorrenciaForm; the handler notes it appeared and
            // closes it so the test can go on.
            ambiente.Ao<OcorrenciaForm>(f => { ocorrencias = true; f.Close(); });
            Tela<Button>("okButton").PerformClick();
            Assert.True(ocorrencias);
            var grupo = Biz.BuscaColetivas(new ContribuicaoSubstituidaFiltro()).Single(g => g.InicioPeriodo == new MesAno(5, 2024));
            Assert.Equal(new uint[] { 4001, 4002 }, grupo.GetIdsFuncionarios());
            Assert.Equal(2, Individuais.Count(c => c.IdColetivo == grupo.Id));
            Assert.Equal(2, Controle.Grid.RowCount);

            // Unticking an employee deletes his entry.
            Controle.Grid.GridControl.Rows[1].Selected = true;
            selecao.Selecionados = new uint[] { 4002 };
            Tela<Button>("okButton").PerformClick();
            Assert.Equal(new uint[] { 4002 }, Individuais.Where(c => c.IdColetivo == grupo.Id).Select(c => c.IdFuncionario));

            // Deleting with some ticked removes only those; with all, the whole group.
            Controle.Grid.GridControl.ClearSelection();
            Controle.Grid.GridControl.Rows[0].Selected = true;
            // Only employee 2 is ticked, so deleting group 4701 removes just that member and
            // leaves employee 3.
            selecao.Selecionados = new uint[] { 2 };
            Exclui();
            Assert.Equal(new uint[] { 3 }, Biz.LeColetivo(new ChaveCompostaFuncionario(default(MesAno), 0, 4701)).GetIdsFuncionarios());
            Controle.Grid.GridControl.ClearSelection();
            Controle.Grid.GridControl.Rows[0].Selected = true;
            Exclui();
            Assert.Null(Biz.LeColetivo(new ChaveCompostaFuncionario(default(MesAno), 0, 4701)));
            Assert.Equal(1, Controle.Grid.RowCount);
        }

        [Fact]
        public void ArvoresEFiltroRestringemALista()
        {
            Inicia();
            var arvore = Campo<RadarDataTreeView>("dataTreeView");
            Campo<MenuItem>("cadastroIndividualMenuItem").PerformClick();
            // The date tree holds year nodes with month nodes below them; choosing 03/2024 leaves
            // the two entries of that month.
            var ano = arvore.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "2024");
            arvore.SelectedNode = ano.Nodes.Cast<TreeNode>().Single(n => n.Text == "03/2024");
            Assert.Equal(2, Controle.Grid.RowCount);

            var funcionarios = Campo<FuncionarioTreeView>("funcionarioTreeView");
            Campo<TabControl>("treeTabControl").SelectedTab = Campo<TabPage>("funcionarioTabPage");
            // An employee node narrows the list to that employee's one entry.
            funcionarios.SelectedNode = funcionarios.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.Contains("Ana"));
            Assert.Equal(1, Controle.Grid.RowCount);

            funcionarios.SelectedNode = funcionarios.Nodes[0];
            // The filter dialog is a plain Form. The handler fills the field found by name and
            // confirms with OK, and the list then shows two rows.
            ambiente.Ao<Form>(f =>
            {
                f.Controls.Find("csi_tp", true)[0].Text = "2";
                f.DialogResult = DialogResult.OK;
            });
            Campo<MenuItem>("exibirFiltroMenuItem").PerformClick();
            Assert.Equal(2, Controle.Grid.RowCount);
        }

        [Fact]
        public void ExportaEImportaAsIndividuais()
        {
            Inicia();
            string arquivo = Path.GetTempFileName();
            // Exports to a temporary file; after every individual is deleted, importing it must
            // bring back employees 1, 2 and 3.
            ambiente.Ao<RadarExportacaoForm>(f => { f.Arquivo = arquivo; ((Button) f.AcceptButton).PerformClick(); });
            Campo<MenuItem>("exportarMenuItem").PerformClick();
            foreach (var c in Individuais)
                Biz.Exclui(c);

            ambiente.Ao<RadarImportacaoForm>(f => { f.Arquivo = arquivo; ((Button) f.AcceptButton).PerformClick(); });
            Campo<MenuItem>("importarMenuItem").PerformClick();
            // The file is removed before the assertion, so a failing check leaves no file behind.
            File.Delete(arquivo);
            Assert.Equal(new uint[] { 1, 2, 3 }, Individuais.Select(c => c.IdFuncionario).OrderBy(i => i));
        }

        [Fact]
        public void MesesForaDoPeriodoOuBloqueadosSaoRecusados()
        {
            Inicia();
            // The three refusals come in this order. First the end before the start, then a start
            // after the movement period's final month 12/2030, then a start not after the 12/2023
            // block month.
            Individual("1", "05/2025", "04/2025");
            Individual("1", "05/2031", "");
            Individual("1", "12/2023", "");
            Assert.Equal(new[] { "O final do período informado deve ser maior ou igual ao início do período.",
                "O início do período deve ser menor ou igual ao campo \"Mês Final\" do período de movimentação do Radar Empresarial (12/2030).",
                "O início do período deve ser maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais (12/2023)." }, ambiente.Mensagens);
            Assert.Equal(3, Individuais.Length);

            // The entry is stored through Biz with a 06/2023 start, inside the blocked range, so
            // deleting it from the form is refused and the count stays 4.
            var antiga = new ContribuicaoSubstituida { Codigo = new ChaveCompostaFuncionario(default(MesAno), 4001, 0), InicioPeriodo = new MesAno(6, 2023) };
            Biz.Grava(ref antiga);
            // The grid is refreshed so the record stored directly through Biz appears in the data
            // source that Seleciona searches.
            Campo<MenuItem>("exibirAtualizarMenuItem").PerformClick();
            Seleciona(c => c.Id == antiga.Id);
            Exclui();
            Assert.Contains("bloqueio", ambiente.Mensagens.Last());
            Assert.Equal(4, Individuais.Length);
        }

        [Fact]
        public void PermissoesDecidemOAcesso()
        {
            // SEMACESSO has no permission, so no company opens for it. CONSULTA holds only
            // ConsultarContSub, so it can open the company but cannot include records.
            Repositorio.Grava(0, 2, new Usuario { Id = 2, Nome = "CONSULTA" });
            Repositorio.Grava(0, 1, new Permissao { Id = 1, Usuario = "CONSULTA", Nome = "ConsultarContSub" });
            Repositorio.Grava(0, 3, new Usuario { Id = 3, Nome = "SEMACESSO" });
            Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "SEMACESSO");
            Inicia();
            Assert.False(RadarInstance.TemEmpresaAberta);

            Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "CONSULTA");
            AbreEmpresa();
            Assert.True(RadarInstance.TemEmpresaAberta);
            Assert.False(form.PodeIncluirRegistros());
        }

        [Fact]
        public void ListaPorPeriodoFicaNoPeriodoDeVisualizacao()
        {
            Inicia();
            var antiga = new ContribuicaoSubstituida { Codigo = new ChaveCompostaFuncionario(default(MesAno), 4001, 0), InicioPeriodo = new MesAno(6, 2019) };
            Biz.Grava(ref antiga);
            // Even with the widest range, the list keeps its three rows and leaves out the 06/2019
            // entry.
            Controle.Editor.MostraContribuicoesPeriodo(MesAno.MinValue, MesAno.MaxValue);
            Assert.Equal(3, ((System.Collections.IList) Controle.Editor.DataSource).Count);
        }
    }
}
