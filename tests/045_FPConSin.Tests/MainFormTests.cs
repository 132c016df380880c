/*
 * Tests the Contribuição Sindical MainForm and its ContribuicoesUserControl, which keeps one
 * record per year and union listing employees with a yes or no authorization. Setup follows the
 * program's entry point and opens the first company. The seeded data holds a 2024 record for union
 * 4501 (code 45) and a 2025 record for union 4601. Cabecalho, Autoriza and Ok work the editor in
 * that order: header, then employees, then confirm. Results are read back through
 * ContribuicaoSindicalBiz.Existe(sindicato, ano) and Busca, and the record grid's years through
 * Anos. Bloqueia moves the company's BloquearAte date so that earlier years count as blocked.
 */
using System.Linq;
using System.Windows.Forms;
using FPConSin;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using Xunit;

namespace FPConSin.Tests
{
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;
        private readonly ContribuicoesUserControl control;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Nome = "Contribuição Sindical" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // The control is fetched once here; Dispose looks for this exact instance among the
            // InicializouEmpresa handlers.
            control = Ambiente.Campo<ContribuicoesUserControl>(form, "contribuicoesUserControl");
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Ambiente.Campo<MenuItem>(form, "arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        public void Dispose()
        {
            // The control never leaves RadarInstance's company event (one form a program).
            var campo = typeof(RadarInstance).GetField("InicializouEmpresa", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            // Rebuilds the static InicializouEmpresa delegate by combining, from null, every
            // handler whose target is not this control. If the field was null, the ?. chain leaves
            // it null. Without this step the static event would keep the disposed control and call
            // it whenever a later test opens a company.
            campo.SetValue(null, ((System.Delegate) campo.GetValue(null))?.GetInvocationList().Where(h => h.Target != control).Aggregate((System.Delegate) null, System.Delegate.Combine));
            form.Dispose();
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(control, nome);

        /// <summary>
        /// This is the employee grid inside the record editor, not the grid of records.
        /// </summary>
        private WKGrid Funcionarios => Campo<WKGrid>("funcionariosGrid");

        /// <summary>
        /// A new Biz is created on each access, so it always works against the company that is
        /// currently open.
        /// </summary>
        private ContribuicaoSindicalBiz Biz => new ContribuicaoSindicalBiz(RadarInstance.EmpresaAtual);

        /// <summary>
        /// Returns the first column of every record row, which holds the year as text.
        /// </summary>
        private string[] Anos => Enumerable.Range(0, control.Grid.RowCount).Select(i => (string) control.Grid.GridControl.Rows[i].Cells[0].Value).ToArray();

        private void Cabecalho(string ano, ushort sindicato)
        {
            Campo<TextBox>("anoTextBox").Text = ano;
            // IdSindicato is set directly, so the union code never has to be typed.
            Campo<SindicatoTextBox>("sindicatoTextBox").IdSindicato = sindicato;
        }

        private void Autoriza(uint id, bool sim, string botao = "adicionarButton")
        {
            // Selects exactly one employee by id and chooses Sim or Não. The default button adds a
            // row; "alterarButton" changes the selected row instead.
            Campo<FuncionarioTextBoxSelecaoMultipla>("funcionarioTextBox").SetIdsSelecionados(new[] { id });
            (sim ? Campo<RadioButton>("simRadioButton") : Campo<RadioButton>("naoRadioButton")).Checked = true;
            Campo<Button>(botao).PerformClick();
        }

        private void Ok() => Campo<Button>("okButton").PerformClick();

        /// <summary>
        /// December of the given year is written to BloquearAte, so after Bloqueia(2024) the 2024
        /// records can no longer be deleted or altered.
        /// </summary>
        private void Bloqueia(int ano)
        {
            var empresa = Repositorio.Le<Empresa>(0, 1);
            empresa.BloquearAte = new MesAno(12, ano);
            Repositorio.Grava(0, 1, empresa);
        }

        [Fact]
        public void AbrirEmpresaListaAsContribuicoes()
        {
            // The seeded records appear in year order, and the first row is union code 45.
            Assert.Equal(new[] { "2024", "2025" }, Anos);
            Assert.Equal("45", control.Grid.GridControl.Rows[0].Cells[1].Value);
            Assert.Equal("Sindicato dos Metalúrgicos", control.Grid.GridControl.Rows[0].Cells[2].Value);
        }

        [Fact]
        public void SindicatoPeloCodigoDaGradeOuPelaListaDoF4()
        {
            Campo<TextBox>("anoTextBox").Text = "2026";
            var caixa = Campo<SindicatoTextBox>("sindicatoTextBox");
            // The box does not resolve the internal id 4501 when typed. It resolves the code the
            // grid shows, so "45" gives 4501, fills the description label and enables the employee
            // box.
            caixa.Text = "4501";
            Assert.Equal(0, caixa.IdSindicato);
            caixa.Text = "45";
            Assert.Equal(new object[] { (ushort) 4501, "Sindicato dos Metalúrgicos", true }, new object[] { caixa.IdSindicato, Campo<Label>("sindicatoDescricaoLabel").Text, Campo<Control>("funcionarioTextBox").Enabled });

            var linhas = new string[0];
            ambiente.Ao<SelecaoRegistroForm>(f =>
            {
                var lista = Ambiente.Campo<ListBox>(f, "lista");
                linhas = lista.Items.Cast<string>().ToArray();
                lista.SelectedIndex = 1;
                ((Button) f.AcceptButton).PerformClick();
            });
            // OnKeyDown is protected, so F4 is raised through reflection. The handler registered
            // above records the list lines and picks the second one, which gives union 4601.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(caixa, new object[] { new KeyEventArgs(Keys.F4) });
            Assert.Equal(new[] { "45 - Sindicato dos Metalúrgicos", "46 - Sindicato dos Comerciários" }, linhas);
            Assert.Equal(4601, caixa.IdSindicato);
        }

        [Fact]
        public void IncluiContribuicaoComAutorizacoesEmVermelhoQuemNaoAutorizou()
        {
            Cabecalho("2026", 4501);
            Autoriza(4501, true);
            Autoriza(4503, false);
            // Row 1 is employee 4503, who did not authorize; the cell shows "Não" in red.
            Assert.Equal("Não", Funcionarios.GridControl.Rows[1].Cells[2].Value);
            Assert.Equal(System.Drawing.Color.Red, Funcionarios.GridControl.Rows[1].Cells[2].Style.ForeColor);
            Ok();

            var gravada = Biz.Existe(4501, 2026);
            // Employees are stored in the order they were added, and the second one is marked not
            // authorized.
            Assert.Equal(new uint[] { 4501, 4503 }, gravada.IdsFuncionarios);
            Assert.False(gravada.GetContribuicoes()[1].Autorizado);
            Assert.Equal(new[] { "2024", "2025", "2026" }, Anos);
        }

        [Fact]
        public void AnoESindicatoJaCadastradosAbremORegistro()
        {
            // A year and union pair that already exists opens the saved record, with its two
            // employees, instead of starting an inclusion.
            Cabecalho("2024", 4501);

            Assert.False(control.Editor.EmInclusao);
            Assert.Equal(2, Funcionarios.RowCount);
        }

        [Fact]
        public void RegistroAbertoPeloAnoESindicatoGravadoUmaVezNaLista()
        {
            Cabecalho("2026", 4501);
            Autoriza(4501, true);
            Ok();
            // Entering the same pair again reopens the record just saved, so 4503 is appended to
            // it and 2026 still appears only once in the grid.
            Cabecalho("2026", 4501);
            Autoriza(4503, true);
            Ok();

            Assert.Equal(new uint[] { 4501, 4503 }, Biz.Existe(4501, 2026).IdsFuncionarios);
            Assert.Equal(new[] { "2024", "2025", "2026" }, Anos);
        }

        [Fact]
        public void AlteraAutorizacaoERemoveEmpregado()
        {
            // The 2024 record is selected, its second employee (4502) is switched to authorized
            // and its first is removed, leaving only 4502.
            control.Grid.GridControl.Rows[0].Selected = true;
            Funcionarios.GridControl.Rows[1].Selected = true;
            Autoriza(4502, true, "alterarButton");
            Funcionarios.GridControl.Rows[0].Selected = true;
            Campo<Button>("removerButton").PerformClick();
            Ok();

            var gravada = Biz.Existe(4501, 2024);
            Assert.Equal(new uint[] { 4502 }, gravada.IdsFuncionarios);
            Assert.True(gravada.GetContribuicoes()[0].Autorizado);
        }

        [Fact]
        public void ExcluiAposConfirmarERecusaAnoBloqueado()
        {
            // Row 1 is the 2025 record, and excluding it removes that record. After
            // Bloqueia(2024), excluding the remaining 2024 record is refused and it stays.
            control.Grid.GridControl.Rows[1].Selected = true;
            Ambiente.Campo<MenuItem>(form, "editarExcluirMenuItem").PerformClick();
            Assert.Null(Biz.Existe(4601, 2025));
            Assert.Equal(new[] { "2024" }, Anos);

            Bloqueia(2024);
            control.Grid.GridControl.Rows[0].Selected = true;
            Ambiente.Campo<MenuItem>(form, "editarExcluirMenuItem").PerformClick();
            Assert.NotNull(Biz.Existe(4501, 2024));
            Assert.StartsWith("Não é permitido excluir contribuições", ambiente.Mensagens.Last());
        }

        [Fact]
        public void ArvoresEFiltroMostramSoOsEscolhidos()
        {
            var datas = Ambiente.Campo<CompetenciaTreeView>(form, "dataTreeView");
            // Selecting the 2025 node under the first root node limits the grid to 2025. On the
            // employee tab, node 4502 leaves only 2024, and selecting the root node resets the
            // list before the filter form narrows it to 2025.
            datas.SelectedNode = datas.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Tag.Equals(2025));
            Assert.Equal(new[] { "2025" }, Anos);

            Ambiente.Campo<TabControl>(form, "treeTabControl").SelectedIndex = 1;
            var empregados = Ambiente.Campo<FuncionarioTreeView>(form, "funcionarioTreeView");
            empregados.SelectedNode = empregados.Nodes[0].Nodes.Cast<TreeNode>().First(n => ((FuncionarioSimplificado) n.Tag).Id == 4502);
            Assert.Equal(new[] { "2024" }, Anos);

            empregados.SelectedNode = empregados.Nodes[0];
            ambiente.Ao<FiltroForm>(f =>
            {
                // The filter form's fields are found by control name; cs_ano holds the year.
                f.Controls.Find("cs_ano", true)[0].Text = "2025";
                ((Button) f.AcceptButton).PerformClick();
            });
            form.ExibeFiltro();
            Assert.Equal(new[] { "2025" }, Anos);
        }

        [Fact]
        public void FiltroPeloCodigoDoSindicatoQueAGradeMostra()
        {
            var linhas = new string[0];
            ambiente.Ao<FiltroForm>(f =>
            {
                var sindicatos = (SindicatoTextBoxSelecaoMultipla) f.Controls.Find("cs_sind", true)[0];
                // The nested handler records the union list and closes it without choosing
                // anything. The text "45" typed afterwards is what filters, by the code the grid
                // shows.
                ambiente.Ao<SelecaoItensForm>(l => { linhas = Ambiente.Campo<CheckedListBox>(l, "lista").Items.Cast<string>().ToArray(); l.Close(); });
                sindicatos.Seleciona();
                sindicatos.Text = "45";
                ((Button) f.AcceptButton).PerformClick();
            });
            form.ExibeFiltro();
            Assert.Equal(new[] { "45 - Sindicato dos Metalúrgicos", "46 - Sindicato dos Comerciários" }, linhas);
            Assert.Equal(new[] { "2024" }, Anos);
        }

        [Theory]
        [InlineData("", 4501, 4501u, "Campo 'Ano' deve ser informado.")]
        [InlineData("2026", 0, 4501u, "Campo 'Sindicato' deve ser informado.")]
        [InlineData("2026", 4501, 0u, "As autorizaçoes devem ser informadas.")]
        [InlineData("2031", 4501, 4501u, "Período da contribuição deve ser menor ou igual")]
        [InlineData("2023", 4501, 4501u, "Período da contribuição deve ser maior que o mês/ano de bloqueio")]
        public void RecusaInclusaoIncompletaOuForaDoPeriodo(string ano, ushort sindicato, uint funcionario, string mensagem)
        {
            // The header starts valid and an employee is added unless funcionario is 0; Cabecalho
            // then puts the case's values in. Every case must be refused and leave the two stored
            // records untouched.
            Cabecalho("2026", 4501);
            if (funcionario != 0)
                Autoriza(funcionario, true);
            Cabecalho(ano, sindicato);
            Ok();

            Assert.StartsWith(mensagem, ambiente.Mensagens.Last());
            Assert.Equal(2, Biz.Busca(new ContribuicaoSindicalFiltro()).Length);
        }

        [Fact]
        public void RecusaSegundoRegistroDoMesmoAnoESindicato()
        {
            // The 2025 record is loaded and given the 2024 and 4501 pair, which already exists.
            // The save is refused and the 2025 record is kept.
            control.Grid.GridControl.Rows[1].Selected = true;
            Campo<TextBox>("anoTextBox").Text = "2024";
            Campo<SindicatoTextBox>("sindicatoTextBox").IdSindicato = 4501;
            Ok();

            Assert.Equal("Contribuição já existente para o sindicato e ano informados.", ambiente.Mensagens.Last());
            Assert.NotNull(Biz.Existe(4601, 2025));
        }

        [Fact]
        public void RecusaAlterarRegistroDeAnoJaBloqueado()
        {
            Bloqueia(2024);
            // With 2024 blocked, moving the 2024 record to 2026 is refused, and no 2026 record
            // appears.
            control.Grid.GridControl.Rows[0].Selected = true;
            Campo<TextBox>("anoTextBox").Text = "2026";
            Ok();

            Assert.StartsWith("Não é permitido alterar contribuições com período igual ou menor", ambiente.Mensagens.Last());
            Assert.Null(Biz.Existe(4501, 2026));
        }

        [Theory]
        [InlineData("2024", new uint[] { 4501, 4502 })]
        [InlineData("2026", new uint[] { 4501, 4502, 4503 })]
        public void OferecidosSaoOsDoSindicatoEmMarcoOuAdmitidosDepoisNoAno(string ano, uint[] ids)
        {
            Cabecalho(ano, 4501);

            // The employee box's filter lists who may be offered for that year and union: 4501 and
            // 4502 for 2024, and 4503 as well for 2026.
            var filtro = (FuncionarioFiltro) Campo<FuncionarioTextBoxSelecaoMultipla>("funcionarioTextBox").Filtro;
            Assert.Equal(ids, filtro.Ids);
        }

        [Fact]
        public void EmpregadoJaListadoViraOcorrenciaEOsOutrosEntram()
        {
            Cabecalho("2026", 4501);
            Autoriza(4501, true);
            int ocorrencias = -1;
            ambiente.Ao<OcorrenciaForm>(f => { ocorrencias = f.Grid.RowCount; f.Close(); });
            // One of the two typed codes belongs to an employee already in the grid. It becomes
            // the single ocorrência, the other is added, and the grid ends with two rows.
            Campo<FuncionarioTextBoxSelecaoMultipla>("funcionarioTextBox").Text = "451, 453";
            Campo<Button>("adicionarButton").PerformClick();

            Assert.Equal(1, ocorrencias);
            Assert.Equal(2, Funcionarios.RowCount);
        }
    }
}
