/*
 * Drives the occupational health certificate (ASO) form: single certificates per employee, group
 * certificates that expand into one per employee, their exam grids, deletion rules, eSocial
 * events, filters, import and export, and start-up arguments. Data is seeded through ASOBiz before
 * Inicia, which builds the form and, without arguments, opens the first company. Grid rows carry
 * the stored objects in their Tag, so Linhas compares them directly to what the tests saved. Exam
 * grid helpers imitate a user editing cells, so the grid's own edit events run. Static state set
 * here (arguments, the environment variable) is reset in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FPASO;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.eSocial;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using Xunit;

namespace FPASO.Tests
{
    /// <summary>
    /// xUnit makes one instance per test, so the constructor and Dispose bracket each test.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// Not readonly: Inicia creates it, and one test builds it twice.
        /// </summary>
        private Form form;

        public MainFormTests()
        {
            // Set before any form is built and cleared in Dispose.
            Environment.SetEnvironmentVariable("CriticarPeriodoLancamentos", "true");
        }

        public void Dispose()
        {
            // Null when a test failed before Inicia.
            form?.Dispose();
            // Arguments are static, so they are cleared to keep the next test's start free of
            // them.
            RadarWinApp.Argumentos = new string[0];
            Environment.SetEnvironmentVariable("CriticarPeriodoLancamentos", null);
            ambiente.Dispose();
        }

        /// <summary>As EntryPoint starts the program (with these arguments), then opens the demo company.</summary>
        private void Inicia(params string[] argumentos)
        {
            // Must be set before the form is created, since the form reads them as it starts.
            RadarWinApp.Argumentos = argumentos;
            var app = new RadarWinApp { Nome = "Atestados/Exames - ASO" };
            RadarInstance.Modulo = Modulo.ASO;
            // The form type is fetched by name from the program's assembly.
            form = app.CriaMainForm(typeof(EntryPoint).Assembly.GetType("FPASO.MainForm"));
            form.Show();
            // With arguments the company step is skipped here; the argument test relies on the
            // program itself loading the employee.
            if (argumentos.Length > 0)
                return;
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Menu("arquivoAbrirEmpresaMenuItem");
        }

        /// <summary>
        /// Falls back to the first company while none is open, so tests can seed before Inicia.
        /// </summary>
        private static ASOBiz Biz => new ASOBiz(RadarInstance.EmpresaAtual ?? RadarInstance.GetEmpresas()[0]);

        /// <summary>
        /// Saves a periodic, fit certificate valid one year, with exam 3901 and procedure 1; Grava
        /// fills the Id through ref, so the returned object matches the grid's Tag.
        /// </summary>
        private static ASOEmpregado Atestado(uint funcionario, DateTime data)
        {
            var a = new ASOEmpregado { IdFuncionario = funcionario, Data = data, Validade = data.AddYears(1), Tipo = TipoAtestadoExame.ExamePeriodico, Resultado = TipoResultadoAtestadoExame.Apto };
            a.Exames.Add(new ExameEmpregado { Id = 3901, IdProcedimento = 1 });
            Biz.Grava(ref a);
            return a;
        }

        private void Menu(string nome) => Ambiente.Campo<MenuItem>(form, nome).PerformClick();

        /// <summary>
        /// Looked up on every use, so after switching to the group view the fields belong to the
        /// control shown then.
        /// </summary>
        private ASOUserControl Controle => form.Controls.OfType<ASOUserControl>().First();

        private T Campo<T>(string nome) => Ambiente.Campo<T>(Controle, nome);

        /// <summary>
        /// The stored object behind each row, in row order.
        /// </summary>
        private object[] Linhas => Controle.Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => r.Tag).ToArray();

        private void Seleciona(int id)
        {
            Controle.Grid.GridControl.ClearSelection();
            // First throws when no row carries that id, failing the test at selection time.
            Controle.Grid.GridControl.Rows.Cast<DataGridViewRow>().First(r => ((ASO) r.Tag).Id == id).Selected = true;
        }

        /// <summary>
        /// Sets the procedure cell of the first exam row.
        /// </summary>
        private void Procedimento(ExamesUserControl exames, object valor) => Ambiente.Campo<DataGridView>(exames, "ExamesGrid").Rows[0].Cells[4].Value = valor;

        /// <summary>Picks the offered exam by hand in the grid's new row, as the user does; then its procedure and employees.</summary>
        private static void Escolhe(ExamesUserControl exames, int indice, params object[] outras)
        {
            var grid = Ambiente.Campo<DataGridView>(exames, "ExamesGrid");
            // The last row is the grid's new row; picking an exam there adds a row, so the picked
            // exam then sits second from last, where the extra cells from column 4 on are written.
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
            grid.BeginEdit(true);
            ((ComboBox) grid.EditingControl).SelectedIndex = indice;
            grid.EndEdit();
            for (int i = 0; i < outras.Length; i++)
                grid.Rows[grid.Rows.Count - 2].Cells[4 + i].Value = outras[i];
        }

        /// <summary>Types a date into the Data cell of the exam picked last, as the user does.</summary>
        private static void DigitaData(ExamesUserControl exames, string data)
        {
            var grid = Ambiente.Campo<DataGridView>(exames, "ExamesGrid");
            // Second from last is the exam picked last; column 2 is its date.
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 2].Cells[2];
            grid.BeginEdit(true);
            grid.EditingControl.Text = data;
            grid.EndEdit();
        }

        private void OkVisivel()
        {
            var ok = Campo<Button>("okButton");
            // The OK button's rectangle, carried to screen and back to form coordinates, must lie
            // wholly inside the form's client area.
            Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(ok.RectangleToScreen(ok.ClientRectangle))));
        }

        [Fact]
        public void ArvoresDeMesEEmpregadoListamOsAtestados()
        {
            var maio = Atestado(2801, new DateTime(2025, 5, 10));
            var junho = Atestado(2802, new DateTime(2025, 6, 10));
            Inicia();

            var datas = Ambiente.Campo<RadarDataTreeView>(form, "dataTreeView");
            // Picks the May node under the year, found by the MesAno in its Tag; only the May
            // certificate is listed.
            datas.SelectedNode = datas.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "2025").Nodes.Cast<TreeNode>().First(n => new MesAno(5, 2025).Equals(n.Tag));
            Assert.Equal(new object[] { maio }, Linhas);

            var abas = Ambiente.Campo<TabControl>(form, "treeTabControl");
            abas.SelectedTab = Ambiente.Campo<TabPage>(form, "funcionarioTabPage");
            var funcionarios = Ambiente.Campo<FuncionarioTreeView>(form, "funcionarioTreeView");
            // In the employee tree, selecting 2802 lists only the June certificate.
            funcionarios.SelectedNode = funcionarios.Nodes[0].Nodes.Cast<TreeNode>().First(n => ((FuncionarioSimplificado) n.Tag).Id == 2802);
            Assert.Equal(new object[] { junho }, Linhas);
        }

        [Fact]
        public void IncluiAtestadoComExamesSugeridosParaCargoEIdade()
        {
            Inicia();
            Campo<FuncionarioTextBox>("funcionarioTextBox").IdFuncionario = 2801;
            Campo<DataTextBox>("dataAtestadoTextBox").Data = new DateTime(2025, 5, 10);
            Campo<TipoAtestadoComboBox>("tipoAtestadoComboBox").TipoAtestadoSelecionado = TipoAtestadoExame.Admissional;

            var exames = Campo<ExamesUserControl>("examesUserControl");
            // The role's admission exam, mandatory from 18, is suggested, and the validity and risks with it.
            Assert.Equal(new[] { 3901 }, exames.GetExames().Select(x => x.Id).ToArray());
            Campo<DataTextBox>("validadeAtestadoTextBox").Data = new DateTime(2026, 5, 10);
            Campo<BaseEnumComboBox>("resultadoComboBox").SelectedEnumValue = TipoResultadoAtestadoExame.Apto;

            Campo<Button>("okButton").PerformClick();
            // The suggested exam has no procedure, so OK is refused and nothing is stored for
            // 2801.
            Assert.Contains("Procedimento", string.Join("|", ambiente.Mensagens));
            Assert.DoesNotContain(Biz.Busca(), x => x.IdFuncionario == 2801);

            // Once procedure 7 is set, the same OK saves, and the new certificate appears in the
            // grid.
            Procedimento(exames, 7u);
            Campo<Button>("okButton").PerformClick();
            var gravado = Biz.Busca().Single(x => x.IdFuncionario == 2801);
            Assert.Equal(7u, gravado.Exames.Single().IdProcedimento);
            Assert.Contains(gravado, Linhas);
        }

        [Fact]
        public void EmpregadoDeCodigoSemRegistroDeveSerInformado()
        {
            Inicia();
            int gravados = Biz.Busca().Count();
            // Code 999 matches no employee.
            Campo<FuncionarioTextBox>("funcionarioTextBox").Text = "999";
            Campo<DataTextBox>("dataAtestadoTextBox").Data = new DateTime(2026, 7, 10);
            Campo<TipoAtestadoComboBox>("tipoAtestadoComboBox").TipoAtestadoSelecionado = TipoAtestadoExame.ExamePeriodico;
            Campo<DataTextBox>("validadeAtestadoTextBox").Data = new DateTime(2027, 7, 10);
            Campo<Button>("okButton").PerformClick();

            Assert.Equal(new[] { "O campo 'Empregado' deve ser informado." }, ambiente.Mensagens);
            Assert.Equal(gravados, Biz.Busca().Count());
            // After the refusal the form stays open.
            Assert.True(form.Visible);
        }

        [Fact]
        public void TipoEResultadoNenhumDevemSerInformados()
        {
            Inicia();
            var tipo = Campo<TipoAtestadoComboBox>("tipoAtestadoComboBox");
            var resultado = Campo<BaseEnumComboBox>("resultadoComboBox");
            Campo<FuncionarioTextBox>("funcionarioTextBox").IdFuncionario = 4601;
            Campo<DataTextBox>("dataAtestadoTextBox").Data = new DateTime(2025, 5, 10);
            Campo<DataTextBox>("validadeAtestadoTextBox").Data = new DateTime(2026, 5, 10);
            resultado.SelectedEnumValue = TipoResultadoAtestadoExame.Apto;
            // First OK with no type set gives the type message; the second, with result Nenhum,
            // gives the result message; neither saves and the employee stays filled.
            Campo<Button>("okButton").PerformClick();

            tipo.TipoAtestadoSelecionado = TipoAtestadoExame.ExamePeriodico;
            resultado.SelectedEnumValue = TipoResultadoAtestadoExame.Nenhum;
            Campo<Button>("okButton").PerformClick();
            Assert.Equal(new[] { "O campo 'Tipo' deve ser informado.", "O campo 'Resultado' deve ser informado." }, ambiente.Mensagens);
            Assert.DoesNotContain(Biz.Busca(), x => x.IdFuncionario == 4601);
            Assert.Equal(4601u, Campo<FuncionarioTextBox>("funcionarioTextBox").IdFuncionario);

            resultado.SelectedEnumValue = TipoResultadoAtestadoExame.Apto;
            Campo<Button>("okButton").PerformClick();
            var gravado = Biz.Busca().Single(x => x.IdFuncionario == 4601);
            Assert.Equal(new object[] { TipoAtestadoExame.ExamePeriodico, TipoResultadoAtestadoExame.Apto }, new object[] { gravado.Tipo, gravado.Resultado });
        }

        [Fact]
        public void AlteraEExcluiPerguntandoDuasVezesComEventosEnviados()
        {
            var atestado = Atestado(2801, new DateTime(2025, 5, 10));
            // A processed S2220 event registered under the certificate's eSocial code marks it as
            // already sent.
            var registro = new RegistroeSocial { Tipo = TipoRegistroeSocial.S2220, CodigoeSocial = ASO.GetCodigoeSocial(atestado.Id) };
            registro.Eventos.Add(new EventoeSocial { Status = StatusEventoeSocial.Processado });
            new WK.Radar.eSocial.Biz.RegistroeSocialBiz(RadarInstance.GetEmpresas()[0]).Grava(ref registro);
            Inicia();

            Seleciona(atestado.Id);
            Campo<TextBox>("medicoTextBox").Text = "Dr. Paulo Souza";
            Campo<Button>("okButton").PerformClick();
            Assert.Equal("Dr. Paulo Souza", Biz.Busca().Single(x => x.Id == atestado.Id).Medico);

            Seleciona(atestado.Id);
            Menu("editarExcluirMenuItem");
            // Deleting asks twice, and the sent events make the program keep the record flagged
            // deleted instead of removing it.
            Assert.Equal(2, ambiente.Mensagens.Count(m => m.Contains("Tem certeza que deseja excluir este atestado?")));
            // With events sent it stays, marked deleted.
            Assert.True(Biz.Busca().Single(x => x.Id == atestado.Id).Excluido);
        }

        [Fact]
        public void ColetivoGravaGrupoEUmAtestadoPorEmpregadoERetiraOsDeixados()
        {
            Inicia();
            Ambiente.Campo<WK.Windows.Forms.Command>(form, "exibirASOColetivoCommand").Execute();
            Campo<TipoAtestadoComboBox>("tipoAtestadoComboBox").TipoAtestadoSelecionado = TipoAtestadoExame.Admissional;
            Campo<DataTextBox>("dataAtestadoTextBox").Data = new DateTime(2025, 5, 10);
            Campo<DataTextBox>("validadeAtestadoTextBox").Data = new DateTime(2026, 5, 10);
            var exames = Campo<ExamesColetivosUserControl>("examesUserControl");
            // One exam naming two employees saves the group and one certificate for each.
            exames.SetExames(new List<ExameEmpregado> { new ExameEmpregado { Id = 3901, IdProcedimento = 1, Funcionarios = new List<uint> { 2801, 2802 } } });
            Campo<Button>("okButton").PerformClick();

            var coletivo = Biz.BuscaColetivos(new WK.Radar.Folha.Objetos.ASOFiltro()).Single();
            Assert.Equal(new uint[] { 2801, 2802 }, Biz.Busca().Where(x => x.IdColetivo == coletivo.Id).Select(x => x.IdFuncionario).OrderBy(x => x));

            Seleciona(coletivo.Id);
            // Dropping 2802 from the exam removes that employee's certificate from the group.
            exames.SetExames(new List<ExameEmpregado> { new ExameEmpregado { Id = 3901, IdProcedimento = 1, Funcionarios = new List<uint> { 2801 } } });
            Campo<Button>("okButton").PerformClick();
            Assert.Equal(new uint[] { 2801 }, Biz.Busca().Where(x => x.IdColetivo == coletivo.Id).Select(x => x.IdFuncionario));

            Seleciona(coletivo.Id);
            // Deleting the group removes it and every certificate under it.
            Menu("editarExcluirMenuItem");
            Assert.Empty(Biz.BuscaColetivos(new WK.Radar.Folha.Objetos.ASOFiltro()));
            Assert.DoesNotContain(Biz.Busca(), x => x.IdColetivo == coletivo.Id);
        }

        [Fact]
        public void ExamesEscolhidosAMaoNasDuasVisoesEColetivoLidoDeVolta()
        {
            // A second admission exam, valid 12 months, so the offered list has two entries.
            IAtestado audiometria = new Exame { Codigo = 2, Descricao = "Audiometria", TipoAtestado = TipoAtestadoExame.Admissional, Validade = 12 };
            new ExameBiz(RadarInstance.GetEmpresas()[0]).Grava(ref audiometria);
            Inicia();
            OkVisivel();
            Campo<TipoAtestadoComboBox>("tipoAtestadoComboBox").TipoAtestadoSelecionado = TipoAtestadoExame.Admissional;
            // With only the type set, index 1 picks that new exam by hand and it is the only one
            // listed.
            Escolhe(Campo<ExamesUserControl>("examesUserControl"), 1);
            Assert.Equal(new[] { audiometria.Id }, Campo<ExamesUserControl>("examesUserControl").GetExames().Select(x => x.Id));

            Ambiente.Campo<WK.Windows.Forms.Command>(form, "exibirASOColetivoCommand").Execute();
            OkVisivel();
            Campo<TipoAtestadoComboBox>("tipoAtestadoComboBox").TipoAtestadoSelecionado = TipoAtestadoExame.Admissional;
            Campo<DataTextBox>("dataAtestadoTextBox").Data = new DateTime(2025, 5, 10);
            Campo<DataTextBox>("validadeAtestadoTextBox").Data = new DateTime(2026, 5, 10);
            var exames = Campo<ExamesColetivosUserControl>("examesUserControl");
            // The employees by the codes the program shows: 15 (id 2801) and 4 (id 4601).
            Escolhe(exames, 0, 1u, "15, 4");
            // The second exam goes only to the employee with code 15.
            Escolhe(exames, 1, 2u, "15");
            Campo<Button>("okButton").PerformClick();

            var coletivo = Biz.BuscaColetivos(new WK.Radar.Folha.Objetos.ASOFiltro()).Single();
            Assert.Equal(new uint[] { 2801, 4601 }, Biz.Busca().Where(x => x.IdColetivo == coletivo.Id).Select(x => x.IdFuncionario).OrderBy(x => x));
            Seleciona(coletivo.Id);
            // Read back, each exam lists its employee ids: the first both, the second only 2801.
            Assert.Equal(new[] { "3901: 2801 4601", audiometria.Id + ": 2801" }, exames.GetExames().Select(x => x.Id + ": " + string.Join(" ", x.Funcionarios)));
            // The employee cell keeps the codes joined by commas without spaces.
            Assert.Equal("15,4", Ambiente.Campo<DataGridView>(exames, "ExamesGrid").Rows[0].Cells[5].Value);
        }

        [Fact]
        public void DataDigitadaNoExameGravadaComSuaValidadeNasDuasVisoes()
        {
            IAtestado audiometria = new Exame { Codigo = 2, Descricao = "Audiometria", TipoAtestado = TipoAtestadoExame.Admissional, Validade = 12 };
            new ExameBiz(RadarInstance.GetEmpresas()[0]).Grava(ref audiometria);
            Inicia();
            Campo<FuncionarioTextBox>("funcionarioTextBox").IdFuncionario = 2801;
            Campo<DataTextBox>("dataAtestadoTextBox").Data = new DateTime(2025, 5, 10);
            Campo<TipoAtestadoComboBox>("tipoAtestadoComboBox").TipoAtestadoSelecionado = TipoAtestadoExame.Admissional;
            Campo<DataTextBox>("validadeAtestadoTextBox").Data = new DateTime(2026, 5, 10);
            Campo<BaseEnumComboBox>("resultadoComboBox").SelectedEnumValue = TipoResultadoAtestadoExame.Apto;
            var exames = Campo<ExamesUserControl>("examesUserControl");
            Procedimento(exames, 7u);
            Escolhe(exames, 1, 2u);
            // Typed day first; validity follows from the exam's 12 months, one year after the
            // typed date.
            DigitaData(exames, "12/05/2025");
            Campo<Button>("okButton").PerformClick();
            var exame = Biz.Busca().Single(x => x.IdFuncionario == 2801).Exames.Single(x => x.Id == audiometria.Id);
            Assert.Equal(new[] { new DateTime(2025, 5, 12), new DateTime(2026, 5, 12) }, new[] { exame.Data, exame.Validade });
            // A row the program filled (the stored certificate's) takes a typed date day first too.
            Seleciona(Biz.Busca().Single(x => x.IdFuncionario == 2801).Id);
            // The program-filled row of the stored certificate now gets a new date, read the same
            // way.
            DigitaData(exames, "13/05/2025");
            Campo<Button>("okButton").PerformClick();
            exame = Biz.Busca().Single(x => x.IdFuncionario == 2801).Exames.Single(x => x.Id == audiometria.Id);
            Assert.Equal(new[] { new DateTime(2025, 5, 13), new DateTime(2026, 5, 13) }, new[] { exame.Data, exame.Validade });

            Ambiente.Campo<WK.Windows.Forms.Command>(form, "exibirASOColetivoCommand").Execute();
            Campo<TipoAtestadoComboBox>("tipoAtestadoComboBox").TipoAtestadoSelecionado = TipoAtestadoExame.Admissional;
            Campo<DataTextBox>("dataAtestadoTextBox").Data = new DateTime(2025, 5, 10);
            Campo<DataTextBox>("validadeAtestadoTextBox").Data = new DateTime(2026, 5, 10);
            var coletivos = Campo<ExamesColetivosUserControl>("examesUserControl");
            // Same check in the group view, with the exam given to 2802.
            Escolhe(coletivos, 1, 2u, "2802");
            DigitaData(coletivos, "12/05/2025");
            Campo<Button>("okButton").PerformClick();
            exame = Biz.BuscaColetivos(new WK.Radar.Folha.Objetos.ASOFiltro()).Single().Exames.Single();
            Assert.Equal(new[] { new DateTime(2025, 5, 12), new DateTime(2026, 5, 12) }, new[] { exame.Data, exame.Validade });
        }

        [Fact]
        public void GeraPendenciaeSocialEListaOsEventos()
        {
            var atestado = Atestado(2801, new DateTime(2025, 5, 10));
            Inicia();
            Seleciona(atestado.Id);
            // The handler behind menuItem4 runs on the selected certificate; afterwards the events
            // form lists one row for it.
            Menu("menuItem4");

            int linhas = -1;
            // Counts the rows and closes the form so the menu click returns.
            ambiente.Ao<EventoseSocialForm>(f => { linhas = f.Grid.Rows.Count; f.Close(); });
            Seleciona(atestado.Id);
            Menu("exibirEventoseSocialMenuItem");
            Assert.Equal(1, linhas);
        }

        [Fact]
        public void FiltraExportaOsFiltradosEImportaDeVolta()
        {
            var atestado = Atestado(2801, new DateTime(2025, 5, 10));
            Inicia();
            ambiente.Ao<FiltroForm>(f =>
            {
                // Filters on employee code 15, leaving only the seeded certificate.
                f.Controls.Find("aso_func", true)[0].Text = "15";
                ((Button) f.AcceptButton).PerformClick();
            });
            ((RadarMainForm) form).ExibeFiltro();
            Assert.Equal(new object[] { atestado }, Linhas);

            string arquivo = Path.GetTempFileName();
            ambiente.Ao<RadarExportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Menu("menuItem7");
            // The export holds only filtered rows, so no certificate of employee 1101 is written.
            Assert.DoesNotContain("\"IdFuncionario\": 1101", File.ReadAllText(arquivo));
            // After deleting the certificate, importing the file brings it back as the only one
            // from 2801 upward.
            Biz.Exclui(atestado);
            ambiente.Ao<RadarImportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Menu("menuItem6");
            File.Delete(arquivo);
            Assert.Equal(new uint[] { 2801 }, Biz.Busca().Where(x => x.IdFuncionario >= 2801).Select(x => x.IdFuncionario));
        }

        [Fact]
        public void ParametroDoRelatorioAbreOsEmpregadosEmSequencia()
        {
            Inicia("/E:1", "/R:15|27", "/T:ATD");
            var funcionario = Campo<FuncionarioTextBox>("funcionarioTextBox");
            Assert.Equal(2801u, funcionario.IdFuncionario);
            Assert.Equal(TipoAtestadoExame.Atestado, Campo<TipoAtestadoComboBox>("tipoAtestadoComboBox").TipoAtestadoSelecionado);

            Campo<DataTextBox>("dataAtestadoTextBox").Data = new DateTime(2025, 5, 10);
            Campo<DataTextBox>("validadeAtestadoTextBox").Data = new DateTime(2026, 5, 10);
            Campo<BaseEnumComboBox>("resultadoComboBox").SelectedEnumValue = TipoResultadoAtestadoExame.Apto;
            Campo<Button>("okButton").PerformClick();
            // Lets queued work run, after which the next employee from the arguments is loaded.
            Application.DoEvents();
            Assert.Equal(2802u, funcionario.IdFuncionario);
        }

        [Fact]
        public void VincularDocumentosEntregaProcessoChaveECampos()
        {
            var atestado = Atestado(2801, new DateTime(2025, 5, 10));
            Inicia();
            Seleciona(atestado.Id);
            Menu("editarVincularDocumentosMenuItem");
            // One message holding the process, the key taken from the certificate's code and the
            // employee data.
            var texto = ambiente.Mensagens.Single();
            Assert.Contains("Processo: ASO", texto);
            Assert.Contains("Chave: " + atestado.Codigo, texto);
            Assert.Contains("Heitor Campos", texto);
        }

        [Fact]
        public void FolhaIncluirOuFolhaDaoAcesso()
        {
            // Only FOLHA gets a permission; SEMACESSO has none, so its start leaves no company
            // open and FOLHA's opens it.
            Repositorio.Grava(0, 2801, new Usuario { Id = 2801, Nome = "FOLHA" });
            Repositorio.Grava(0, 2802, new Permissao { Id = 2802, Usuario = "FOLHA", Nome = "Folha" });
            Repositorio.Grava(0, 2802, new Usuario { Id = 2802, Nome = "SEMACESSO" });

            Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "SEMACESSO");
            Inicia();
            Assert.False(RadarInstance.TemEmpresaAberta);
            // The first form is disposed before Inicia builds the second.
            form.Dispose();

            Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "FOLHA");
            Inicia();
            Assert.True(RadarInstance.TemEmpresaAberta);
        }

        // The rules the jobs rest on.

        [Fact]
        public void ListaPorPeriodoFicaNaJanelaDeVisualizacao()
        {
            // The older certificate falls outside the viewing window and is not listed.
            Atestado(2801, new DateTime(2019, 6, 10));
            var dentro = Atestado(2801, new DateTime(2025, 5, 10));
            Inicia();
            Assert.Equal(new object[] { dentro }, Linhas.OfType<ASOEmpregado>().Where(x => x.IdFuncionario == 2801));
        }

        [Fact]
        public void ExclusaoRecusadaNoMesDeBloqueio()
        {
            // A certificate in a locked month: deletion is refused with a lock message and the
            // record remains.
            var atestado = Atestado(2801, new DateTime(2023, 12, 31));
            Inicia();
            Seleciona(atestado.Id);
            Menu("editarExcluirMenuItem");
            Assert.Contains("bloqueio", ambiente.Mensagens.Single());
            Assert.NotNull(Biz.Existe(atestado));
        }

        [Fact]
        public void GrupoExcluidoQuandoSaiSeuUltimoEmpregado()
        {
            // A group with a single employee; deleting that employee's certificate removes the
            // group too.
            var coletivo = new ASO { Data = new DateTime(2025, 5, 10), Tipo = TipoAtestadoExame.ExamePeriodico };
            coletivo.Exames.Add(new ExameEmpregado { Id = 3901, IdProcedimento = 1, Funcionarios = new List<uint> { 2801 } });
            Biz.Grava(ref coletivo);
            Inicia();
            Seleciona(Biz.Busca().Single(x => x.IdColetivo == coletivo.Id).Id);
            Menu("editarExcluirMenuItem");
            Assert.Empty(Biz.BuscaColetivos(new WK.Radar.Folha.Objetos.ASOFiltro()));
        }

        [Fact]
        public void IdadeObrigatoriaIncluiOLimite()
        {
            // The age limit is tried at that exact age, where the exam is suggested, and one year
            // above, where it is not.
            int idade = DateTimeHelper.GetIdade(new DateTime(1980, 5, 10), DateTimeHelper.Today);
            var exameBiz = new ExameBiz(RadarInstance.GetEmpresas()[0]);
            var exame = (Exame) exameBiz.Le(3901);
            Inicia();
            foreach (var (limite, sugerido) in new[] { (idade, true), (idade + 1, false) })
            {
                exame.IdadeObrigatorio = (ushort) limite;
                IAtestado registro = exame;
                exameBiz.Grava(ref registro);
                // Cleared first so setting 2801 again reloads the suggestions after the limit
                // changed.
                Campo<FuncionarioTextBox>("funcionarioTextBox").IdFuncionario = 0;
                Campo<FuncionarioTextBox>("funcionarioTextBox").IdFuncionario = 2801;
                Campo<TipoAtestadoComboBox>("tipoAtestadoComboBox").TipoAtestadoSelecionado = TipoAtestadoExame.Admissional;
                Assert.Equal(sugerido, Campo<ExamesUserControl>("examesUserControl").GetExames().Any());
            }
        }

        [Fact]
        public void DemitidoFicaNoDemissionalECBOToxicologicoSemExameAvisa()
        {
            Inicia();
            var funcionario = Campo<FuncionarioTextBox>("funcionarioTextBox");
            var tipo = Campo<TipoAtestadoComboBox>("tipoAtestadoComboBox");
            // Employee 2802 forces the dismissal type and locks the type box.
            funcionario.IdFuncionario = 2802;
            Assert.Equal(TipoAtestadoExame.Demissional, tipo.TipoAtestadoSelecionado);
            Assert.False(tipo.Enabled);

            funcionario.IdFuncionario = 2801;
            Campo<DataTextBox>("dataAtestadoTextBox").Data = new DateTime(2025, 5, 10);
            tipo.TipoAtestadoSelecionado = TipoAtestadoExame.ExamePeriodico;
            Campo<DataTextBox>("validadeAtestadoTextBox").Data = new DateTime(2026, 5, 10);
            Campo<BaseEnumComboBox>("resultadoComboBox").SelectedEnumValue = TipoResultadoAtestadoExame.Apto;
            Campo<Button>("okButton").PerformClick();
            // Saving a periodic certificate for 2801 shows a single warning about the missing
            // toxicology exam.
            Assert.Contains("deve possuir exame toxicológico", ambiente.Mensagens.Single());
        }
    }
}
