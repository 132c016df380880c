/*
 * Drives the rubricas programadas main form through its own menus, panels and grid, the way a user
 * would, and checks the results through the business layer, the Log table and the collected
 * messages. Each test gets a fresh Ambiente and form: the constructor opens the first company, and
 * only after that do the grid, the Biz property and RadarInstance.EmpresaAtual refer to seeded
 * data. Helpers fetch controls by field name and fill them in the order the panels expect. Dialogs
 * are answered through handlers that are registered with ambiente.Ao before the click that opens
 * them.
 */
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;
using System.Windows.Forms;
using DFEvProg;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace DFEvProg.Tests
{
    public class MainFormTests : System.IDisposable
    {
        /// <summary>
        /// Created before the form and disposed after it, so every message, answer and dialog
        /// handler of one test stays within that test.
        /// </summary>
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Rubricas Programadas", Nome = "Rubricas Programadas" };
            // Set before CriaMainForm so the form is built for this module.
            RadarInstance.Modulo = Modulo.RubricasProgramadas;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // Registered before the menu click below, so the company dialog is answered with its
            // first company as soon as it opens.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        /// <summary>
        /// The form is disposed before the Ambiente it was built in.
        /// </summary>
        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        /// <summary>
        /// Reads a control of the main form by its field name. The static overload below does the
        /// same for a panel or dialog.
        /// </summary>
        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private static T Campo<T>(object dono, string nome) => Ambiente.Campo<T>(dono, nome);

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        /// <summary>
        /// A new instance is built on every use and is bound to whichever company is current at
        /// that moment, so it is only meaningful after the constructor has opened one.
        /// </summary>
        private EvtosProgramadosBiz Biz => new EvtosProgramadosBiz(RadarInstance.EmpresaAtual);

        /// <summary>
        /// The editing panel currently shown; its type changes with the chosen menu or selected
        /// grid row.
        /// </summary>
        private DataUserControl Painel => Campo<DataUserControl>("lancamentoAtual");

        private void Ok() => Campo<WKButton>("okButton").PerformClick();

        /// <summary>
        /// Returns the Acao texts logged for EventosProgramados in insertion order (rowid). It
        /// opens and closes its own connection each time, so a second call also sees rows written
        /// after the first.
        /// </summary>
        private static List<string> Log()
        {
            var lista = new List<string>();
            using (var conexao = Repositorio.Abre())
            using (var comando = new SqliteCommand("SELECT Acao FROM Log WHERE Tipo = 'EventosProgramados' ORDER BY rowid", conexao))
            using (var leitor = comando.ExecuteReader())
                while (leitor.Read())
                    lista.Add(leitor.GetString(0));
            return lista;
        }

        /// <summary>
        /// Setting Selected adds to any existing selection rather than replacing it, which is why
        /// one test calls ClearSelection before selecting another row.
        /// </summary>
        private void Seleciona(int linha) => Grid.GridControl.Rows[linha].Selected = true;

        /// <summary>
        /// Clicks the menu and asserts that the panel shown is of type T; Assert.IsType also
        /// returns the panel cast to T.
        /// </summary>
        private T Novo<T>(string menu) where T : DataUserControl
        {
            Campo<MenuItem>(menu).PerformClick();
            return Assert.IsType<T>(Painel);
        }

        private static void Periodo(DataUserControl painel, string inicial, string final)
        {
            Campo<CompetenciaTextBox>(painel, "compInicialTextBox").Text = inicial;
            Campo<CompetenciaTextBox>(painel, "compFinalTextBox").Text = final;
        }

        /// <summary>
        /// Serves both directions of entry: campo names the box that takes codigo, which is the
        /// event box in panels per employee and the employee box in the panel per rubrica. The
        /// reference is typed only when given, and always before the calculation value, then
        /// adicionarButton adds the line to the panel's grid.
        /// </summary>
        private static void Item(DataUserControl painel, string campo, string codigo, string valorCalculo, string referencia = null)
        {
            Campo<WKTextBox>(painel, campo).Text = codigo;
            if (referencia != null)
                Campo<ValorRegraControl>(painel, "valorReferenciaTextBox").Text = referencia;
            Campo<ValorRegraControl>(painel, "valorCalculoTextBox").Text = valorCalculo;
            Campo<Button>(painel, "adicionarButton").PerformClick();
        }

        /// <summary>
        /// Opens the panel per competência and fills the month, a monthly payroll type and the
        /// employee, in that order. The panel is returned so lines can be added before Ok.
        /// </summary>
        private LancamentoEmpregadoPorCompetenciaUserControl PorCompetencia(string competencia, string funcionario)
        {
            var painel = Novo<LancamentoEmpregadoPorCompetenciaUserControl>("editarIncluirPorCompetenciaMenuItem");
            Campo<CompetenciaTextBox>(painel, "compInicialTextBox").Text = competencia;
            painel.TipoFolhaCombobox.TipoFolhaSelecionado = TipoFolha.Mensal;
            painel.FuncionarioTextBox.Text = funcionario;
            return painel;
        }

        /// <summary>A pay item of the demo company under that rule.</summary>
        private static void Rubrica(ushort id, string regra) =>
            Repositorio.Grava(1, id, new Evento { Id = id, Codigo = id, Descricao = "Rubrica " + id, Regra = regra });

        [Fact]
        public void AbrirEmpresaListaOPeriodoEAArvoreFiltra()
        {
            // Two programmed records are seeded; choosing the 01/2025 node in the tree leaves one
            // row, and its first cell shows that month.
            Assert.Equal(2, Grid.RowCount);
            form.SelecionaNodoCompetencia(new Competencia(1, 2025));
            Assert.Equal(1, Grid.RowCount);
            Assert.Equal("01/2025", Grid.GridControl.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void IncluiEmpregadoPorVariasRubricasNumIntervalo()
        {
            // One employee with several rubricas over 04–06/2025; each pass of the loop types one
            // code and value and adds it as a line.
            Campo<MenuItem>("editarIncluirPorNEventosMenuItem").PerformClick();
            var painel = Assert.IsType<LancamentoEmpregadoPorNEventosUserControl>(Painel);
            Campo<FuncionarioTextBox>(painel, "funcionarioTextBox").Text = "2";
            Campo<CompetenciaTextBox>(painel, "compInicialTextBox").Text = "04/2025";
            Campo<CompetenciaTextBox>(painel, "compFinalTextBox").Text = "06/2025";
            foreach (var (codigo, valor) in new[] { ("1", "100,00"), ("3", "50,00") })
            {
                Campo<EventoTextBox>(painel, "eventoTextBox").Text = codigo;
                Campo<ValorRegraControl>(painel, "valorCalculoTextBox").Text = valor;
                Campo<Button>(painel, "adicionarButton").PerformClick();
            }
            Ok();

            Assert.Empty(ambiente.Mensagens);
            // A search for employee 2 with a start of 05/2025 returns exactly this new record,
            // whose period ends at 06/2025. Codes 1 and 3 come back as event ids 4201 and 4203, in
            // the order they were entered.
            var novo = Biz.Busca(new EvtosProgramadosFiltro { IdFuncionario = 2, CompetenciaInicial = new Competencia(5, 2025) }).Single();
            Assert.Equal(new Competencia(6, 2025), novo.CompetenciaFinal);
            Assert.Equal(new ushort[] { 4201, 4203 }, novo.GetEventos());
            // The new record adds one row to the two seeded ones.
            Assert.Equal(3, Grid.RowCount);
        }
    
        [Fact]
        public void IncluiEmpregadoNaCompetenciaComVariasRubricas()
        {
            var painel = PorCompetencia("05/2025", "2");
            Item(painel, "eventoTextBox", "1", "80,00");
            Item(painel, "eventoTextBox", "3", "10,00");
            Ok();

            Assert.Empty(ambiente.Mensagens);
            var novo = Biz.Busca(new EvtosProgramadosFiltro { IdFuncionario = 2, CompetenciaInicial = new Competencia(5, 2025), CompetenciaFinal = new Competencia(5, 2025) }).Single();
            // Both lines are stored in one record, in entry order.
            Assert.Equal(new[] { 80m, 10m }, novo.GetEventosProgramados().Select(x => x.ValorCalculo));
            Assert.Equal(3, Grid.RowCount);
            // The insertion is logged with the employee's number.
            Assert.Contains(Log(), l => l.StartsWith("Inclusão: Func: 2"));
        }

        [Fact]
        public void LinhaIncluidaEAlteradaNaCompetenciaGravadaUmaVez()
        {
            // A line added and then altered before Ok must be stored once, with the altered value
            // only.
            var painel = PorCompetencia("05/2025", "2");
            Item(painel, "eventoTextBox", "1", "80,00");
            Campo<WKGrid>(painel, "evtosProgsGrid").GridControl.Rows[0].Selected = true;
            // Selecting the grid line loads it into the editing boxes and enables them.
            Assert.True(Campo<ValorRegraControl>(painel, "valorCalculoTextBox").Enabled);
            Campo<ValorRegraControl>(painel, "valorCalculoTextBox").Text = "90,00";
            Campo<Button>(painel, "alterarButton").PerformClick();
            Ok();

            var filtro = new EvtosProgramadosFiltro { IdFuncionario = 2, CompetenciaInicial = new Competencia(5, 2025), CompetenciaFinal = new Competencia(5, 2025) };
            // Only 90 remains; a stored 80 next to it would mean the added line was saved again
            // besides the altered one.
            Assert.Equal(new[] { 90m }, Biz.Busca(filtro).SelectMany(x => x.GetEventosProgramados()).Select(x => x.ValorCalculo));
        }

        [Fact]
        public void LinhaGravadaAlteradaNaCompetenciaFicaEmSuaRubricaProgramada()
        {
            // Employee 1 already has a saved line in 02/2025, which is the first row the panel
            // shows.
            var painel = PorCompetencia("02/2025", "1");
            Campo<WKGrid>(painel, "evtosProgsGrid").GridControl.Rows[0].Selected = true;
            Campo<ValorRegraControl>(painel, "valorCalculoTextBox").Text = "777,00";
            Campo<Button>(painel, "alterarButton").PerformClick();
            Ok();

            // Altering it keeps the record count at two and leaves the change inside the existing
            // record 201, next to its other line of value 0, instead of creating a new record.
            Assert.Equal(2, Biz.Busca(null).Length);
            Assert.Equal(new[] { 0m, 777m }, Biz.Le(201).GetEventosProgramados().Select(x => x.ValorCalculo).OrderBy(x => x));
        }

        /// <summary>Retypes the month in the box and leaves it (Tab), as the tester does.</summary>
        private static void Redigita(DataUserControl painel, string competencia)
        {
            var mes = Campo<CompetenciaTextBox>(painel, "compInicialTextBox");
            mes.Text = competencia;
            typeof(Control).GetMethod("OnValidated", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(mes, new object[] { System.EventArgs.Empty });
        }

        /// <summary>
        /// All calculation values stored for employee 2 in one month, across every record that
        /// covers it.
        /// </summary>
        private decimal[] Valores(Competencia competencia) => Biz.Busca(new EvtosProgramadosFiltro { IdFuncionario = 2, CompetenciaInicial = competencia, CompetenciaFinal = competencia })
            .SelectMany(x => x.GetEventosProgramados()).Select(x => x.ValorCalculo).ToArray();

        [Fact]
        public void CompetenciaRedigitadaMostraEAlteraSoSuasLinhas()
        {
            // Two months are saved for the same employee, 07/2027 with 50 and 08/2027 with 80, and
            // the panel is then turned back to 07/2027 by retyping.
            Item(PorCompetencia("07/2027", "2"), "eventoTextBox", "1", "50,00");
            Ok();
            var painel = PorCompetencia("08/2027", "2");
            Item(painel, "eventoTextBox", "1", "80,00");
            Ok();
            Redigita(painel, "07/2027");
            var linhas = Campo<WKGrid>(painel, "evtosProgsGrid");
            // Only the line of the retyped month is listed; showing the 08/2027 line as well would
            // let the alteration below reach it.
            Assert.Equal(1, linhas.RowCount);
            linhas.GridControl.Rows[0].Selected = true;
            Campo<ValorRegraControl>(painel, "valorCalculoTextBox").Text = "20,00";
            Campo<Button>(painel, "alterarButton").PerformClick();
            Ok();

            // Only July changes to 20, while August keeps 80.
            Assert.Equal(new[] { 20m }, Valores(new Competencia(7, 2027)));
            Assert.Equal(new[] { 80m }, Valores(new Competencia(8, 2027)));
        }

        [Fact]
        public void CompetenciaRedigitadaJaSelecionadaNaArvoreMostraEAlteraSoSuasLinhas()
        {
            Item(PorCompetencia("07/2027", "2"), "eventoTextBox", "1", "50,00");
            Ok();
            var painel = PorCompetencia("08/2027", "2");
            Item(painel, "eventoTextBox", "1", "80,00");
            Ok();
            // The panel is left on 08/2027, then 07/2027 is chosen in the tree while another panel
            // is shown.
            Redigita(painel, "08/2027");
            // 07/2027 chosen in the tree while Empregado por rubricas is shown, then back.
            Novo<LancamentoEmpregadoPorNEventosUserControl>("editarIncluirPorNEventosMenuItem");
            form.SelecionaNodoCompetencia(new Competencia(7, 2027));
            // Returning gives back the same panel instance, which keeps its own typed month
            // (08/2027) instead of the one chosen in the tree.
            Assert.Same(painel, Novo<LancamentoEmpregadoPorCompetenciaUserControl>("editarIncluirPorCompetenciaMenuItem"));
            painel.FuncionarioTextBox.Text = "2";
            Assert.Equal(new Competencia(8, 2027), painel.CompetenciaAtual);
            var linhas = Campo<WKGrid>(painel, "evtosProgsGrid");
            Assert.Equal(1, linhas.RowCount);
            linhas.GridControl.Rows[0].Selected = true;
            // The grid shows the 08/2027 line with its value 80,00 after the employee is typed
            // again.
            Assert.Equal("80,00", Campo<ValorRegraControl>(painel, "valorCalculoTextBox").Text);

            // Retyping the month to 07/2027 switches the grid to that month's single line, with
            // 50,00.
            Redigita(painel, "07/2027");
            Assert.Equal(1, linhas.RowCount);
            linhas.GridControl.Rows[0].Selected = true;
            Assert.Equal("50,00", Campo<ValorRegraControl>(painel, "valorCalculoTextBox").Text);
            Campo<ValorRegraControl>(painel, "valorCalculoTextBox").Text = "20,00";
            Campo<Button>(painel, "alterarButton").PerformClick();
            Ok();

            Assert.Equal(new[] { 20m }, Valores(new Competencia(7, 2027)));
            Assert.Equal(new[] { 80m }, Valores(new Competencia(8, 2027)));
            // The log records an alteration for 07/2027 only, never for 08/2027.
            Assert.Contains(Log(), l => l.Contains("Inic: 07/2027") && l.StartsWith("Alteração"));
            Assert.DoesNotContain(Log(), l => l.Contains("Inic: 08/2027") && l.StartsWith("Alteração"));
        }

        [Fact]
        public void CompetenciaRedigitadaForaDaArvoreNaoMostraLinhasDeOutra()
        {
            var painel = PorCompetencia("08/2027", "2");
            Item(painel, "eventoTextBox", "1", "80,00");
            Ok();
            Redigita(painel, "08/2027");
            var linhas = Campo<WKGrid>(painel, "evtosProgsGrid");
            Assert.Equal(1, linhas.RowCount);

            // The tree ends at 12/2030.
            Redigita(painel, "01/2031");
            // No saved line of 08/2027 is carried over to 01/2031, a month the tree has no node
            // for.
            Assert.Equal(0, linhas.RowCount);
            Item(painel, "eventoTextBox", "1", "30,00");
            // Leaving the box with its month unchanged keeps the line not yet saved.
            Redigita(painel, "01/2031");
            // Retyping the same month does not reload from storage, so the unsaved 30,00 line
            // stays and is written by Ok.
            Assert.Equal(1, linhas.RowCount);
            Ok();

            Assert.Equal(new[] { 30m }, Valores(new Competencia(1, 2031)));
            Assert.Equal(new[] { 80m }, Valores(new Competencia(8, 2027)));
        }

        /// <summary>"Datas..." with hours on the first two days of the month; the hours shown before.</summary>
        private string[] Datas(DataUserControl painel, string dia1, string dia2)
        {
            string[] mostradas = null;
            ambiente.Ao<LancamentoHorasExtrasForm>(f =>
            {
                var datas = Campo<DataGridView>(f, "datasGrid");
                mostradas = new[] { (string) datas.Rows[0].Cells[1].Value, (string) datas.Rows[1].Cells[1].Value };
                datas.Rows[0].Cells[1].Value = dia1;
                datas.Rows[1].Cells[1].Value = dia2;
                Campo<Button>(f, "okButton").PerformClick();
            });
            Campo<Button>(painel, "valoresDataButton").PerformClick();
            return mostradas;
        }

        [Fact]
        public void HorasExtrasPorDataNaCompetenciaGravadasComSuasDatas()
        {
            var painel = PorCompetencia("04/2027", "2");
            Campo<EventoTextBox>(painel, "eventoTextBox").Text = "2";
            // On a new line both days show empty hours.
            Assert.Equal(new[] { "", "" }, Datas(painel, "2:00", "1:30"));
            Ok();
            painel = PorCompetencia("04/2027", "2");
            Campo<WKGrid>(painel, "evtosProgsGrid").GridControl.Rows[0].Selected = true;
            // Reopening the saved line shows the stored hours. The second day is then changed from
            // 1:30 to 3:00.
            Assert.Equal(new[] { "2:00", "1:30" }, Datas(painel, "2:00", "3:00"));
            Ok();

            var filtro = new EvtosProgramadosFiltro { IdFuncionario = 2, CompetenciaInicial = new Competencia(4, 2027), CompetenciaFinal = new Competencia(4, 2027) };
            var linha = Biz.Busca(filtro).SelectMany(x => x.GetEventosProgramados()).Single();
            // The stored dates are the first two days of 04/2027, with 2:00 and 3:00 turned into
            // 2,0 and 3,0 hours.
            Assert.Equal(new[] { "01/04/2027 2,0", "02/04/2027 3,0" }, linha.Valores.Select(v => v.Data.ToString("dd/MM/yyyy") + " " + v.Valor.ToString("0.0", new System.Globalization.CultureInfo("pt-BR"))));
            // The reference is the sum of the day hours: 2 + 3 = 5.
            Assert.Equal(5m, linha.ValorReferencia);
        }

        [Fact]
        public void IncluiRubricaParaVariosEmpregados()
        {
            // One rubrica for several employees; here the event is typed once and each line adds
            // an employee.
            var painel = Novo<LancamentoEventoPorNEmpregadosUserControl>("editarIncluirPorNEmpregadosMenuItem");
            Campo<EventoTextBox>(painel, "eventoTextBox").Text = "1";
            Periodo(painel, "04/2025", "04/2025");
            Item(painel, "funcionarioTextBox", "1", "10,00");
            Item(painel, "funcionarioTextBox", "3", "20,00");
            Ok();

            Assert.Empty(ambiente.Mensagens);
            var novo = Biz.Busca(new EvtosProgramadosFiltro { IdFuncionario = 3, CompetenciaInicial = new Competencia(4, 2025) }).Single();
            Assert.Equal(4201, novo.IdUnicoEvento);
            // A single record holds the event and both employees.
            Assert.Equal(new uint[] { 1, 3 }, novo.GetFuncionarios());
        }

        [Fact]
        public void IncluiRubricaEValorParaEmpregadosSelecionados()
        {
            var painel = Novo<LancamentoEmpregadosColetivosUserControl>("editarIncluirColetivosMenuItem");
            Campo<EventoTextBox>(painel, "eventoTextBox").Text = "1";
            Periodo(painel, "07/2025", "08/2025");
            Campo<ValorRegraControl>(painel, "valorCalculoTextBox").Text = "55,00";
            // This selection control belongs to the main form, not to the panel, so it is looked
            // up on the form.
            Campo<SelecaoFuncionariosControl>("selecaoFuncionariosControl").Selecionados = new uint[] { 1, 2 };
            Ok();

            Assert.Empty(ambiente.Mensagens);
            var novo = Biz.Busca(new EvtosProgramadosFiltro { IdEvento = 4201, CompetenciaInicial = new Competencia(8, 2025) }).Single();
            Assert.Equal(55m, novo.ValorUnicoCalculo);
            Assert.Equal(new uint[] { 1, 2 }, novo.GetFuncionarios());
        }

        [Fact]
        public void MudarCompetenciaInicialExcluiEIncluiMantendoADataDeInclusao()
        {
            // Selecting the first seeded row opens it in the panel per employee.
            Seleciona(0);
            Assert.IsType<LancamentoEmpregadoPorNEventosUserControl>(Painel);
            Campo<CompetenciaTextBox>(Painel, "compInicialTextBox").Text = "02/2025";
            Ok();

            // After the start month changes, the old record 201 no longer exists and employee 1
            // has a single record starting at 02/2025.
            Assert.Null(Biz.Le(201));
            var movido = Biz.Busca(new EvtosProgramadosFiltro { IdFuncionario = 1 }).Single();
            Assert.Equal(new Competencia(2, 2025), movido.CompetenciaInicial);
            // The replacement keeps the inclusion date of the deleted record.
            Assert.Equal(new System.DateTime(2024, 12, 20, 10, 0, 0), movido.DataInclusao);
            Assert.Contains(Log(), l => l.StartsWith("Alteração (para): Func: 1"));
        }

        [Fact]
        public void DatasPreenchemAReferenciaDaRubricaDeHorasExtras()
        {
            var painel = Novo<LancamentoEmpregadoPorNEventosUserControl>("editarIncluirPorNEventosMenuItem");
            Campo<FuncionarioTextBox>(painel, "funcionarioTextBox").Text = "3";
            Periodo(painel, "09/2025", "09/2025");
            // The reference typed as 1:00 is to be replaced by the hours entered per date.
            Item(painel, "eventoTextBox", "2", "0,00", "1:00");
            Campo<WKGrid>(painel, "evtosProgsGrid").GridControl.Rows[0].Selected = true;
            ambiente.Ao<LancamentoHorasExtrasForm>(f =>
            {
                var datas = Campo<DataGridView>(f, "datasGrid");
                datas.Rows[0].Cells[1].Value = "2:00";
                datas.Rows[1].Cells[1].Value = "1:30";
                Campo<Button>(f, "okButton").PerformClick();
            });
            Campo<Button>(painel, "valoresDataButton").PerformClick();
            Ok();

            Assert.Empty(ambiente.Mensagens);
            var novo = Biz.Busca(new EvtosProgramadosFiltro { IdFuncionario = 3, CompetenciaInicial = new Competencia(9, 2025) }).Single();
            // 2:00 + 1:30 gives the reference 3.5.
            Assert.Equal(3.5m, novo.GetEventosProgramados().Single().ValorReferencia);
        }

        [Fact]
        public void ExcluiAposConfirmacaoComLog()
        {
            Seleciona(0);
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            // The confirmation question is the only message, and the deletion goes ahead after it.
            Assert.Equal(new[] { "Tem certeza que deseja excluir esta rubrica programada?" }, ambiente.Mensagens);
            Assert.Null(Biz.Le(201));
            Assert.Equal(1, Grid.RowCount);
            Assert.Contains(Log(), l => l.StartsWith("Exclusão: Func: 1"));
        }

        [Fact]
        public void ExclusaoRecusadaNoBloqueioOuDeIntegracao()
        {
            // A third record in 06/2023 is saved directly through the business layer, and the grid
            // is refreshed to show it.
            var antigo = new EvtosProgramados { CompetenciaInicial = new Competencia(6, 2023), CompetenciaFinal = new Competencia(6, 2023) };
            antigo.AdicionaEventoProgramado(new EvtoProgramado { IdFuncionario = 1, IdEvento = 4201, ValorCalculo = 1 });
            Biz.Grava(ref antigo);
            Campo<MenuItem>("exibirAtualizarMenuItem").PerformClick();
            Assert.Equal(3, Grid.RowCount);

            // Row 0 is deleted first. Its refusal message mentions the bloqueio.
            Seleciona(0);
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Grid.GridControl.ClearSelection();
            Seleciona(2);
            // Row 2 shows a read-only event box, and deleting it is refused as a record generated
            // by integration.
            Assert.True(Campo<EventoTextBox>(Painel, "eventoTextBox").ReadOnly);
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            Assert.Equal(2, ambiente.Mensagens.Count);
            Assert.Contains("bloqueio", ambiente.Mensagens[0]);
            Assert.Equal("Não é possível efetuar a exclusão de rubricas programadas geradas por integração.", ambiente.Mensagens[1]);
            // Both refusals leave all three records stored.
            Assert.Equal(3, Biz.Busca(null).Length);
        }

        [Fact]
        public void CompetenciaSemRubricaAlteradaNaoGrava()
        {
            // Ok on an unchanged month writes nothing and tells the user so.
            PorCompetencia("02/2025", "1");
            Ok();

            Assert.Contains("Nenhuma rubrica programada foi incluída, alterada ou removida.", ambiente.Mensagens);
            Assert.Equal(2, Biz.Busca(null).Length);
        }

        [Fact]
        public void ReferenciaConvertidaPorHorasDiaEDiasAvoConformeRegraEFilial()
        {
            // Branch 1 is set to count the reference in days.
            Repositorio.Grava(1, 1, new WK.Radar.Folha.Objetos.FilialFolha { Id = 1, InfoFP = { ConsiderarReferenciaEmDias = true } });
            var editor = form.Editor;
            var funcionario = new FuncionarioBiz(RadarInstance.EmpresaAtual).Le(4601);
            var faltas = new Evento { Regra = "WK.Radar.Folha.Regras.RegraFaltas, WK.Radar.Folha.Regras" };
            var ferias = new Evento { Regra = "WK.Radar.Folha.Regras.RegraFerias, WK.Radar.Folha.Regras" };
            var emDias = new EvtoProgramado { ValorReferencia = 3 };
            var emAvos = new EvtoProgramado { ValorReferencia = 3 };
            // Under the faltas rule the reference 3 is converted, giving 22 once rounded to two
            // places. Under the ferias rule the same 3 is kept unchanged.
            editor.GetValoresRubricaProgramada(faltas, emDias, funcionario, new System.DateTime(2025, 1, 1));
            editor.GetValoresRubricaProgramada(ferias, emAvos, funcionario, new System.DateTime(2025, 1, 1));

            Assert.Equal(22m, System.Math.Round(emDias.ValorReferencia, 2));
            Assert.Equal(3m, emAvos.ValorReferencia);
        }

        [Theory]
        [InlineData("editarIncluirPorCompetenciaMenuItem", DialogResult.No, 31)]
        [InlineData("editarIncluirPorNEventosMenuItem", DialogResult.No, 31)]
        [InlineData("editarIncluirPorNEmpregadosMenuItem", DialogResult.No, 31)]
        [InlineData("editarIncluirPorCompetenciaMenuItem", DialogResult.Yes, 35)]
        public void ReferenciaAcimaDe31DiasGravadaConformeAResposta(string menu, DialogResult resposta, int dias)
        {
            // Branch 1 counts references in days, and rubrica 90 uses the faltas rule, so a
            // reference of 35 days exceeds the month.
            Repositorio.Grava(1, 1, new WK.Radar.Folha.Objetos.FilialFolha { Id = 1, InfoFP = { ConsiderarReferenciaEmDias = true } });
            Rubrica(90, "WK.Radar.Folha.Regras.RegraFaltas, WK.Radar.Folha.Regras");
            // The answer given to the question about more than 31 days: No stores 31, Yes keeps
            // 35.
            ambiente.Resposta = resposta;
            Campo<MenuItem>(menu).PerformClick();
            var painel = Painel;
            // The panel per competência takes one month and a payroll type; the other panels take
            // a start and an end month.
            if (painel is LancamentoEmpregadoPorCompetenciaUserControl competencia)
            {
                competencia.TipoFolhaCombobox.TipoFolhaSelecionado = TipoFolha.Mensal;
                Campo<CompetenciaTextBox>(painel, "compInicialTextBox").Text = "03/2025";
            }
            else
                Periodo(painel, "03/2025", "03/2025");
            // In the panel per rubrica the event is typed in the header and the employee is the
            // line; in the others it is the other way round.
            var porEmpregados = painel is LancamentoEventoPorNEmpregadosUserControl;
            Campo<WKTextBox>(painel, porEmpregados ? "eventoTextBox" : "funcionarioTextBox").Text = porEmpregados ? "90" : "4";
            Item(painel, porEmpregados ? "funcionarioTextBox" : "eventoTextBox", porEmpregados ? "4" : "90", "0,00", "35,00");
            Ok();

            Assert.Contains(ambiente.Mensagens, m => m.StartsWith("O lançamento efetuado é superior aos dias da Competência escolhida."));
            // Employee code 4 is looked up by id 4601.
            var filtro = new EvtosProgramadosFiltro { IdFuncionario = 4601, CompetenciaInicial = new Competencia(3, 2025) };
            var linha = Biz.Busca(filtro).SelectMany(x => x.GetEventosProgramados()).Single();
            // The stored reference is the day count converted at the same ratio as 3 days to 22:
            // for No, 31 × 22 / 3 ≈ 227.33; for Yes, 35 × 22 / 3 ≈ 256.67.
            Assert.Equal(System.Math.Round(dias * 22m / 3, 2), System.Math.Round(linha.ValorReferencia, 2));
        }

        [Fact]
        public void TextoDoLogDivididoEm980Caracteres()
        {
            var evento = new EvtosProgramados { CompetenciaInicial = new Competencia(1, 2025), CompetenciaFinal = new Competencia(1, 2025) };
            // 60 lines for one employee, alternating between event ids 4202 (odd i) and 4201 (even
            // i), with growing values, so the log text has to be split into chunks.
            for (uint i = 1; i <= 60; i++)
                evento.AdicionaEventoProgramado(new EvtoProgramado { IdFuncionario = 1, IdEvento = (ushort) (4200 + i % 2 + 1), ValorCalculo = i * 1000 });

            var textos = form.Editor.MontaTextoLog(evento);

            Assert.True(textos.Length > 1);
            Assert.All(textos, t => Assert.True(t.Length <= 980));
            // Splitting the joined chunks on "Rub: " yields 61 pieces, meaning all 60 lines appear
            // exactly once across the chunks.
            Assert.Equal(60, string.Concat(textos).Split(new[] { "Rub: " }, System.StringSplitOptions.None).Length - 1);
        }
    }
}
