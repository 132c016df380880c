/*
 * Drives the REP synchronisation form against a ServidorRep on local port 4700 that holds seeded
 * punch and event lines. The tests check what the form sends to that server over HTTP and what the
 * form stores. Abre starts the app with optional switches and opens the first company. Marca ticks
 * a REP by calling the form's grid click handler through reflection, which also loads that REP's
 * employee selection and log. Tests then pick a tab, set check boxes and press buttons. They read
 * results from the repository, from the server's resources, from Ambiente.Mensagens and from Log
 * rows of type 'ManutençãoSincronizacaoRep'.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using RepRede;
using Syncfusion.Windows.Forms.Grid;
using WK.Dados;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Ponto.Objetos.REPs;
using WK.Radar.Ponto.Windows;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace PNRepSinc.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// A new GUID per instance, so each test writes its exports to its own folder.
        /// </summary>
        private readonly string diretorio = Path.Combine(Path.GetTempPath(), "pnrepsinc-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Created and started in the constructor, so the server is listening before any test opens
        /// the form.
        /// </summary>
        private readonly ServidorRep relogio;
        private MainForm form;

        public MainFormTests()
        {
            Directory.CreateDirectory(diretorio);
            // Punches of 01/05 and 02/05/2024 by PIS (701: 012345678901, 702: 010987654321), one of an unknown PIS outside the period.
            relogio = new ServidorRep(4700, new[]
            {
                "A;0000000023010520240802012345678901", "A;0000000033010520241201012345678901",
                "A;0000000043020520242359010987654321", "A;0000000053030520240800099999999999",
                "E;2024-05-02T06:00:00;Falha de comunicação"
            });
            relogio.Inicia();
        }

        public void Dispose()
        {
            // The form goes first and the server next; the folder is deleted last, after nothing
            // can write to it any more.
            form?.Dispose();
            relogio.Dispose();
            // Argumentos is static, so clearing it keeps /COL from reaching the next test.
            RadarWinApp.Argumentos = new string[0];
            ambiente.Dispose();
            Directory.Delete(diretorio, true);
        }

        // As EntryPoint starts the program, then opens the demo company.
        private void Abre(params string[] argumentos)
        {
            // Set before CriaMainForm so the switches are in place while the form is built.
            RadarWinApp.Argumentos = argumentos;
            var app = new RadarWinApp { Nome = "Sincronização de REPs" };
            RadarInstance.Modulo = Modulo.REP;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        /// <summary>
        /// Finds a form method by name, private or public, and invokes it with the arguments the
        /// event would pass.
        /// </summary>
        private void Chama(string metodo, params object[] argumentos) =>
            typeof(MainForm).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, argumentos);

        /// <summary>Ticks the REP's box in the grid.</summary>
        private void Marca(ushort idRep)
        {
            // The REP's index in the editor's list is passed as linha + 1: the first REP, at index
            // 0, is clicked as row 1. An id that is not in the list gives -1, so row 0 is clicked.
            // Column 1 is the tick box.
            var lista = (System.Collections.IList) form.Editor.DataSource;
            int linha = lista.Cast<Rep>().ToList().FindIndex(r => r.Id == idRep);
            Chama("OnMostraRegistros", form, new GridCellClickEventArgs(linha + 1, 1));
        }

        private void Clica(string aba, string botao)
        {
            // The tab is selected before the click so the button acts in that tab's context.
            Campo<TabControl>("wkTabControl").SelectedTab = Campo<TabPage>(aba);
            Campo<Button>(botao).PerformClick();
        }

        private void Opcoes(params string[] caixas)
        {
            foreach (var caixa in caixas)
                Campo<CheckBox>(caixa).Checked = true;
        }

        /// <summary>
        /// The employees ticked in the selection control, read as ids.
        /// </summary>
        private uint[] Selecionados => Campo<SelecaoFuncionariosControl>("selecaoFuncionariosControl").Selecionados;

        /// <summary>
        /// Reads one of the server's resources, such as "funcionarios" or "empregador", as UTF-8
        /// text.
        /// </summary>
        private string Relogio(string recurso) => new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString("http://127.0.0.1:4700/" + recurso);

        private static List<string> Log()
        {
            var acoes = new List<string>();
            using (var conexao = Repositorio.Abre())
            using (var comando = new SqliteCommand("SELECT Acao FROM Log WHERE Tipo = 'ManutençãoSincronizacaoRep' ORDER BY Id", conexao))
            using (var leitor = comando.ExecuteReader())
                while (leitor.Read())
                    acoes.Add(leitor.GetString(0));
            return acoes;
        }

        [Fact]
        public void AbrirEmpresaListaOsRepsEMarcarMostraEmpregadosELog()
        {
            // A LogRep for REP 702 is stored before the form opens. After 702 is marked, the log
            // grid must show exactly one row, holding the server's error message.
            Repositorio.Grava(1, 702, new LogRep(702, new List<EventoRep> { new EventoRep { Data = new DateTime(2024, 5, 2, 6, 0, 0), Identificador = 'd' } }, new List<string>()));
            Abre();
            // Three REPs are listed, compared by their column 1 text.
            Assert.Equal(new[] { "1", "2", "0" }, Campo<WKGrid>("wkGrid").GridControl.Rows.Cast<DataGridViewRow>().Select(r => (string) r.Cells[1].Value));
            Marca(702);
            // Marking 702 loads the employee selection saved for it.
            Assert.Equal(new uint[] { 701 }, Selecionados);
            var log = Campo<WKGrid>("logGrid").GridControl.Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal("Falha de comunicação", log.Cells[3].Value);
        }

        [Fact]
        public void EmpregadosOkGravaEAnotaAsInclusoes()
        {
            Abre();
            Marca(702);
            // 702 is added to the saved selection of 701.
            Campo<SelecaoFuncionariosControl>("selecaoFuncionariosControl").Selecionados = new uint[] { 701, 702 };
            Clica("funcTabPage", "okButton");
            Assert.Equal(new uint[] { 701, 702 }, Repositorio.Le<Rep>(1, 702).IdsFuncionarios);
            // Only 702 is logged, so only ids new to the REP count as inclusions.
            Assert.Equal("Inclusão: Rep: 2 - Empregados Incluídos: 702", Log().Single());
        }

        [Fact]
        public void ImportarDoRepPoeOsEmpregadosDoRelogioNaSelecao()
        {
            // The server is given an employee before the form asks for the list.
            new WebClient().UploadString("http://127.0.0.1:4700/funcionarios", "010987654321;Gabriela Nunes");
            Abre();
            Marca(701);
            Clica("funcTabPage", "receberFuncsButton");
            // The received employee is mapped from its PIS to id 702 and replaces the selection.
            Assert.Equal(new uint[] { 702 }, Selecionados);
        }

        [Fact]
        public void SincronizarEnviaEmpregadorHoraEEmpregados()
        {
            Abre();
            Marca(701);
            // Three of the sync options are ticked.
            Opcoes("dadosEmpregadorCheckBox", "horaAtualCheckBox", "enviarFuncionariosCheckBox");
            Clica("sincTabPage", "sincronizarButton");
            Assert.Equal("REPs sincronizados com sucesso.", ambiente.Mensagens.Last());
            // The server must hold one PIS;name line per employee, in order.
            Assert.Equal("012345678901;Fábio Teixeira\n010987654321;Gabriela Nunes", Relogio("funcionarios"));
            Assert.StartsWith("11.222.333/0001-81;", Relogio("empregador"));
            // The log line is compared after its "Inclusão: " prefix.
            Assert.Equal("Sincronização - Opções: Dados do Empregador, Hora Atual, Enviar Empregados - Reps - 1: Sucesso", Log().Single().Substring("Inclusão: ".Length));
        }

        [Fact]
        public void EnviarEReceberCartoesEBiometrias()
        {
            Abre();
            Marca(701);
            Opcoes("enviarBioCartoesCheckBox");
            Clica("sincTabPage", "sincronizarButton");
            // The biometric line sent holds the PIS, the employee id and the template text.
            Assert.Contains("010987654321;702;QklPLTcwMg==", Relogio("biometrias"));

            // The server then offers references and a template for 701, which the receive option
            // must copy into that employee's extra point data.
            new WebClient().UploadString("http://127.0.0.1:4700/biometrias", "012345678901;555,556;QklPLTcwMQ==");
            Opcoes("receberBioCartoesCheckBox");
            Clica("sincTabPage", "sincronizarButton");
            var info = Repositorio.Le<Funcionario>(1, 701).InformacaoAdicionalPonto;
            Assert.Equal(new[] { "555", "556" }, info.InfoReferencias);
            Assert.Equal(new[] { "QklPLTcwMQ==" }, info.InfoBiometrias);
        }

        [Fact]
        public void ColetaGuardaOPeriodoComOUltimoDiaInteiroEDepoisContaComoImportadas()
        {
            // /COL opens the form straight on the collection tab.
            Abre("/COL");
            Assert.Same(Campo<TabPage>("coletaTabPage"), Campo<TabControl>("wkTabControl").SelectedTab);
            Marca(701);
            var periodo = Campo<WK.Radar.Windows.Relatorio.SelecaoPeriodoUserControl>("selecaoPeriodoUserControl");
            // The final day is taken whole, so punches late on that day still fall inside the
            // period.
            periodo.DataInicial = new DateTime(2024, 5, 1);
            periodo.DataFinal = new DateTime(2024, 5, 2);
            Clica("coletaTabPage", "coletaButton");
            // Collecting twice: the first run imports the three punches in the period, and the
            // second finds all three already imported.
            Clica("coletaTabPage", "coletaButton");
            Assert.Equal(3, Repositorio.Lista<Marcacao>(1).Count(m => m.IdRep == 701));
            Assert.Equal(new[] { "Coleta concluída com sucesso.\nMarcações importadas: 3\nMarcações importadas anteriormente: 0",
                                 "Coleta concluída com sucesso.\nMarcações importadas: 0\nMarcações importadas anteriormente: 3" }, ambiente.Mensagens);
            Assert.Contains(Campo<WKGrid>("logGrid").GridControl.Rows.Cast<DataGridViewRow>(), r => (string) r.Cells[3].Value == "Coleta de marcações");
        }

        [Fact]
        public void StatusMostraOPainelDigiconOuOGenerico()
        {
            Abre();
            var paineis = new List<UserControl>();
            // 702 is handled first and then 701, so paineis[0] holds 702's panel.
            foreach (ushort rep in new ushort[] { 702, 701 })
            {
                Marca(rep);
                // The handler keeps the status panel and closes the dialog.
                ambiente.Ao<VisualizaStatusRepForm>(f => { paineis.Add(f.StatusUserControl); f.Close(); });
                Clica("coletaTabPage", "statusButton");
                // Clicking the same cell again unticks the REP before the next one is ticked.
                Marca(rep);
            }
            Assert.Equal("Bobina: 80%", ((VisualizaStatusRepDigiconUserControl) paineis[0]).BobinaLabel.Text);
            Assert.IsType<VisualizaStatusRep>(paineis[1]);
        }

        [Fact]
        public void ExportarEscreveOArquivoDeCadaRelogio()
        {
            Abre();
            Marca(702);
            var linhas = new List<string>();
            foreach (var comando in new[] { "exportacaoDimepCommand", "exportacaoTelematicaCommand", "exportacaoSuperFacilCommand" })
            {
                string arquivo = Path.Combine(diretorio, comando + ".txt");
                // The export dialog is answered with the target file and OK.
                ambiente.Ao<ExportacaoREPBaseForm>(f => { f.Arquivo = arquivo; f.DialogResult = DialogResult.OK; });
                Campo<Command>(comando).Execute();
                // Read as ISO-8859-1 so accented names match; trailing whitespace and newlines are
                // trimmed.
                linhas.Add(File.ReadAllText(arquivo, System.Text.Encoding.GetEncoding("ISO-8859-1")).TrimEnd());
            }
            // Three layouts: semicolon-separated; fixed width, with the name padded by 38 spaces
            // and the id zero-padded to 20 digits; and tab-separated.
            Assert.Equal(new[] { "012345678901;Fábio Teixeira;701", "012345678901Fábio Teixeira" + new string(' ', 38) + "00000000000000000701", "701\tFábio Teixeira\t012345678901" }, linhas);
        }

        [Fact]
        public void CtrlF12LigaEDesligaOLogDeSincronizacao()
        {
            Abre();
            // A private static field that holds the path of the settings file the form writes.
            string config = (string) typeof(MainForm).GetField("DIRETORIO_CONFIG", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // Ctrl+F12 flips the gerarLogREPs setting: the first press sets it to 1 and the second
            // sets it back to 0.
            Chama("MainForm_KeyUp", form, new KeyEventArgs(Keys.Control | Keys.F12));
            Assert.Contains("name=\"gerarLogREPs\" value=\"1\"", File.ReadAllText(config));
            Chama("MainForm_KeyUp", form, new KeyEventArgs(Keys.Control | Keys.F12));
            Assert.Contains("name=\"gerarLogREPs\" value=\"0\"", File.ReadAllText(config));
            Assert.Equal(new[] { "Log de sincronização ativado", "Log de sincronização desativado" }, ambiente.Mensagens);
        }

        [Fact]
        public void SemRepOuSemOpcaoRecusa()
        {
            Abre();
            // With no REP ticked, both collecting and syncing are refused.
            Clica("coletaTabPage", "coletaButton");
            Clica("sincTabPage", "sincronizarButton");
            Marca(701);
            // With a REP ticked but no option set, syncing is refused, and none of the refusals is
            // logged.
            Clica("sincTabPage", "sincronizarButton");
            Assert.Equal(new[] { "Pelo menos um REP deve ser selecionado.", "Pelo menos um REP deve ser selecionado.", "Pelo menos uma opção de sincronização deve ser marcada." }, ambiente.Mensagens);
            Assert.Empty(Log());
        }
    }
}
