/*
 * Drives the hours-bank MainForm through its own controls, as a user would, and checks two things:
 * what BancoDeHorasBiz reads back and which messages Ambiente collected. Each test gets a fresh
 * Ambiente and form from the constructor, and Dispose releases both. Private controls are reached
 * by field name, and helpers fill the situations tab and the IntervalosSaldoUserControl and press
 * their buttons. Most tests call AbreEmpresa first, because the lists and the Biz need a current
 * company. Counts and codes come from the seeded data: three banks, so the suggested code is 4 and
 * becomes 5 after one inclusion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DFBH;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace DFBH.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Created by the field initializer, so the environment exists before the constructor
        /// builds the form.
        /// </summary>
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        /// <summary>
        /// xUnit builds a new instance per test, so every test starts with its own form and
        /// environment.
        /// </summary>
        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Bancos de Horas", Nome = "Bancos de Horas" };
            // The module is set before the form is created, in the same order the program uses at
            // start.
            RadarInstance.Modulo = Modulo.BancoHoras;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            // The form is released before the environment, the reverse of the order they were
            // created in.
            form.Dispose();
            ambiente.Dispose();
        }

        /// <summary>
        /// Looks a member up by name on the form, so tests can reach controls that are declared
        /// non-public.
        /// </summary>
        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        private IntervalosSaldoUserControl Intervalos => Campo<IntervalosSaldoUserControl>("intervalosSaldoUserControl");

        /// <summary>
        /// Builds a new BancoDeHorasBiz on every read, bound to the company current at that moment,
        /// so it is only useful after AbreEmpresa.
        /// </summary>
        private BancoDeHorasBiz Biz => new BancoDeHorasBiz(RadarInstance.EmpresaAtual);

        private void AbreEmpresa()
        {
            // The handler is registered before the menu click because that click opens the dialog;
            // it picks the first listed company and accepts.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        /// <summary>
        /// Situacao and Intervalo call this first, so their fields are set with their own page
        /// shown.
        /// </summary>
        private void Aba(string nome) => Campo<TabControl>("wkTabControl1").SelectedTab = Campo<TabPage>(nome);

        /// <summary>
        /// Night percentages are fixed at 100 and 0, so only the day pair varies: 60 with 40 sums
        /// to 100 and is accepted, 60 with 50 sums to 110 and is refused. Passing botao selects
        /// between adicionarButton and alterarButton.
        /// </summary>
        private void Situacao(string codigo, decimal compDiurna, decimal folhaDiurna, TipoOperacao operacao, TipoDiaSituacaoBancoHoras dia, string botao = "adicionarButton")
        {
            Aba("situacoesTabPage");
            Campo<SituacaoTextBox>("situacaoTextBox").Text = codigo;
            Campo<WKValorTextBox>("percentCompDiurnaTextBox").Valor = compDiurna;
            Campo<WKValorTextBox>("percentFolhaDiurnaTextBox").Valor = folhaDiurna;
            Campo<WKValorTextBox>("percentCompNoturnaTextBox").Valor = 100;
            Campo<WKValorTextBox>("percentFolhaNoturnaTextBox").Valor = 0;
            Campo<TipoOperacaoComboBox>("tipoOperacaoComboBox").TipoOperacaoSelecionado = operacao;
            Campo<TipoDiaSituacaoBancoHorasCheckableTextBox>("tipoDiaSituacaoBancoHorasCheckableTextBox").ItensSelecionados = dia;
            Campo<Button>(botao).PerformClick();
        }

        private void Intervalo(string inicio, string situacao, string botao = "adicionarButton")
        {
            // The interval fields live inside the user control, so they are looked up on
            // Intervalos and not on the form.
            Aba("SaldoTabPage");
            Ambiente.Campo<HoraTextBox>(Intervalos, "limiteTextBox").Text = inicio;
            Ambiente.Campo<SituacaoTextBox>(Intervalos, "situacaoTextBox").Text = situacao;
            Ambiente.Campo<WKButton>(Intervalos, botao).PerformClick();
        }

        /// <summary>
        /// Each interval runs to the start of the next and the last one is open-ended; starts 0, 2
        /// and 5 give "00:00 a 02:00", "02:00 a 05:00" and "05:00 em diante".
        /// </summary>
        private string[] Faixas => Intervalos.GetIntervalos().Select(i => i.ToString()).ToArray();

        [Fact]
        public void AbrirEmpresaListaOsBancosESugereOCodigo()
        {
            AbreEmpresa();

            Assert.True(RadarInstance.TemEmpresaAberta);
            // Three seeded banks, with the description in cell 1 of each row.
            Assert.Equal(3, Grid.RowCount);
            Assert.Equal("Banco semestral", Grid.GridControl.Rows[0].Cells[1].Value);
            Assert.Equal("4", Campo<WKTextBox>("codigoTextBox").Text);
        }

        [Fact]
        public void IncluiBancoComSituacoesEIntervalos()
        {
            AbreEmpresa();
            Campo<WKTextBox>("descricaoTextBox").Text = "Banco trimestral";
            Campo<DataTextBox>("dataTextBox1").Text = "01/03/2025";
            Campo<TipoPeriodoBancoDeHorasComboBox>("tipoPeriodoBancoDeHorasComboBox").SelectedItem = TipoPeriodoBancoDeHoras.Meses;
            Campo<WKTextBox>("limitePeriodoTextBox").Text = "3";
            // The hour field takes three-digit hours, so "020:30" is read as 20 h 30 min, which is
            // checked below as TimeSpan(20, 30, 0).
            Campo<HoraTextBox>("limHorasPositivasMes").Text = "020:30";
            Campo<CheckBox>("excedenteGeralIntegradoMensalmenteCheckBox").Checked = true;
            Situacao("191", 60, 40, TipoOperacao.INC, TipoDiaSituacaoBancoHoras.DiaNormal);
            // The first interval starts at zero; without one the save is refused, as another test
            // shows.
            Intervalo("000:00", "193");
            Intervalo("008:00", "194");
            Campo<Button>("okButton").PerformClick();

            Assert.Empty(ambiente.Mensagens);
            // The code field was left at its suggestion of 4, so that is the code the bank is
            // saved under.
            var banco = Biz.Existe(4);
            Assert.Equal("Banco trimestral", banco.Descricao);
            Assert.Equal(new DateTime(2025, 3, 1), banco.Inicio);
            Assert.Equal(3, banco.Meses);
            Assert.Equal(new TimeSpan(20, 30, 0), banco.LimiteHorasPositivasMes.Valor);
            Assert.True(banco.LevarExcedenteGeralParaFolhaMensalmente);
            var item = Assert.Single(banco.Situacoes);
            Assert.Equal(191, item.IdSituacao);
            Assert.Equal(40m, item.PercentualFolhaDiurno);
            // The 08:00 start closes the first interval, so it becomes "00:00 a 08:00".
            Assert.Equal(new[] { "00:00 a 08:00", "08:00 em diante" }, banco.IntervalosSaldo.Select(i => i.ToString()));
            Assert.Equal(4, Grid.RowCount);
            // After the save the grid holds four banks and the next suggested code moves to 5.
            Assert.Equal("5", Campo<WKTextBox>("codigoTextBox").Text);
        }

        [Fact]
        public void CodigoExistenteAbreOBancoQueRecebeNovoCodigo()
        {
            AbreEmpresa();
            Campo<WKTextBox>("codigoTextBox").Text = "2";
            // Setting Text does not raise Validating without a change of focus, so the private
            // handler is invoked through reflection with a null sender.
            typeof(MainForm).GetMethod("codigoTextBox_Validating", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, new CancelEventArgs() });
            Assert.False(form.Editor.EmInclusao);
            Assert.Equal("Banco anual", Campo<WKTextBox>("descricaoTextBox").Text);

            // novoCodigoTextBox renumbers the loaded bank: after OK code 2 no longer exists, and
            // code 20 carries the new description and the original 12 months.
            Campo<WKTextBox>("novoCodigoTextBox").Text = "20";
            Campo<WKTextBox>("descricaoTextBox").Text = "Banco anual revisto";
            Campo<Button>("okButton").PerformClick();

            Assert.Null(Biz.Existe(2));
            Assert.Equal("Banco anual revisto", Biz.Existe(20).Descricao);
            Assert.Equal(12, Biz.Existe(20).Meses);
        }

        [Fact]
        public void SituacoesIncluiAlteraERemove()
        {
            AbreEmpresa();
            // Selecting a bank row loads it; the first bank has one situation, 191, so adding 192
            // gives two rows.
            Grid.GridControl.Rows[0].Selected = true;
            var grid = Campo<WKGrid>("situacoesGrid");
            Situacao("192", 100, 0, TipoOperacao.DEC, TipoDiaSituacaoBancoHoras.Feriado);
            Assert.Equal(2, grid.RowCount);

            // Selecting a situation row copies its values back into the fields, which is what
            // alterarButton then replaces.
            grid.GridControl.Rows[0].Selected = true;
            Assert.Equal("191", Campo<SituacaoTextBox>("situacaoTextBox").Text);
            Situacao("191", 50, 50, TipoOperacao.INC, TipoDiaSituacaoBancoHoras.Todos, "alterarButton");
            // After the change, row 1 holds 192 and is the one removed, leaving only the altered
            // 191.
            grid.GridControl.Rows[1].Selected = true;
            Campo<Button>("removerButton").PerformClick();
            Campo<Button>("okButton").PerformClick();

            Assert.Empty(ambiente.Mensagens);
            var item = Assert.Single(Biz.Existe(1).Situacoes);
            Assert.Equal(50m, item.PercentualCompensacaoDiurno);
        }

        [Fact]
        public void AlteracaoRecusadaDeixaASituacaoComoEstava()
        {
            AbreEmpresa();
            Grid.GridControl.Rows[0].Selected = true;
            Campo<WKGrid>("situacoesGrid").GridControl.Rows[0].Selected = true;
            // Day percentages 60 and 50 add up to 110, so this change is refused and nothing
            // reaches the saved bank.
            Situacao("191", 60, 50, TipoOperacao.INC, TipoDiaSituacaoBancoHoras.Todos, "alterarButton");
            Campo<Button>("okButton").PerformClick();

            Assert.Equal(new[] { "Percentual de compensação e folha diurnos devem somar 100%." }, ambiente.Mensagens);
            Assert.Equal(100m, Assert.Single(Biz.Existe(1).Situacoes).PercentualCompensacaoDiurno);
        }

        [Fact]
        public void SituacoesRecusadas()
        {
            AbreEmpresa();
            // Each of these four calls breaks one rule and adds one message, in the order listed
            // below.
            Situacao("", 100, 0, TipoOperacao.INC, TipoDiaSituacaoBancoHoras.DiaNormal);
            Situacao("191", 60, 50, TipoOperacao.INC, TipoDiaSituacaoBancoHoras.DiaNormal);
            Situacao("191", 100, 0, TipoOperacao.Desconhecido, TipoDiaSituacaoBancoHoras.DiaNormal);
            Situacao("191", 100, 0, TipoOperacao.INC, TipoDiaSituacaoBancoHoras.Desconhecido);
            Campo<WKValorTextBox>("percentFolhaNoturnaTextBox").Valor = 10;
            // Accepted: it becomes the first row, covering both normal days and holidays.
            Situacao("191", 100, 0, TipoOperacao.INC, TipoDiaSituacaoBancoHoras.DiaNormal | TipoDiaSituacaoBancoHoras.Feriado);
            // Day types that share no flag may repeat a situation; sharing one they may not.
            Situacao("191", 100, 0, TipoOperacao.INC, TipoDiaSituacaoBancoHoras.Folga);
            // Refused, because the holiday flag is already covered by the first row for 191; this
            // produces the fifth message and leaves two rows.
            Situacao("191", 100, 0, TipoOperacao.INC, TipoDiaSituacaoBancoHoras.Feriado);

            Assert.Equal(new[]
            {
                "A situação deve ser informada.",
                "Percentual de compensação e folha diurnos devem somar 100%.",
                "Operação deve ser informada.",
                "Dias de incidência devem ser informados.",
                "Situação já cadastrada para o dia de incidência.",
            }, ambiente.Mensagens);
            Assert.Equal(2, Campo<WKGrid>("situacoesGrid").RowCount);
        }

        [Fact]
        public void SituacaoQueNaoExisteERecusadaAoAdicionar()
        {
            AbreEmpresa();
            Grid.GridControl.Rows[0].Selected = true;
            var grid = Campo<WKGrid>("situacoesGrid");
            // An unknown code gets the same message as an empty one and adds no row.
            Situacao("999", 100, 0, TipoOperacao.INC, TipoDiaSituacaoBancoHoras.DiaNormal);
            Assert.Equal(new[] { "A situação deve ser informada." }, ambiente.Mensagens);
            Assert.Equal(1, grid.RowCount);

            Situacao("192", 100, 0, TipoOperacao.INC, TipoDiaSituacaoBancoHoras.DiaNormal);
            Campo<Button>("okButton").PerformClick();
            // Saving adds no message, so the count stays at the one from 999.
            Assert.Single(ambiente.Mensagens);
            Assert.Equal(new[] { 191, 192 }, Biz.Existe(1).Situacoes.Select(s => (int) s.IdSituacao));
        }

        [Fact]
        public void IntervalosEncadeiamOsTerminosERecusamInicioRepetido()
        {
            AbreEmpresa();
            Intervalo("002:00", "193");
            // A second interval that starts at 02:00 is refused; starts must be unique.
            Intervalo("002:00", "194");
            Assert.Equal(new[] { "O limite informado não pode ser igual a hora início de um intervalo já existente." }, ambiente.Mensagens);

            Campo<WKTextBox>("descricaoTextBox").Text = "Sem zero";
            // With no interval starting at 00:00 the save is refused, this is message index 1, and
            // bank 4 is never created.
            Campo<Button>("okButton").PerformClick();
            Assert.Equal("Deve existir um intervalo iniciado com zero", ambiente.Mensagens[1]);
            Assert.Null(Biz.Existe(4));

            Intervalo("000:00", "193");
            Intervalo("005:00", "194");
            // The list is ordered by start, not by insertion: 02:00 was added before 00:00 and
            // 05:00.
            Assert.Equal(new[] { "00:00 a 02:00", "02:00 a 05:00", "05:00 em diante" }, Faixas);

            // An edited row keeps its own start without clashing with itself.
            Ambiente.Campo<WKGrid>(Intervalos, "intervalosGrid").GridControl.Rows[1].Selected = true;
            Intervalo("002:00", "194", "alterarButton");
            // The count stays at 2, so altering row 1 to its own start of 02:00 is accepted and
            // only its situation changes to 194.
            Assert.Equal(2, ambiente.Mensagens.Count);
            Assert.Equal((ushort) 194, Intervalos.GetIntervalos().ElementAt(1).IdSituacao);
        }

        [Fact]
        public void PermissaoBancoHorasDecideAEntrada()
        {
            // A user with id 2 is written to repository 0 and chosen through the environment
            // variable; opening the company is then refused with a single message.
            Repositorio.Grava(0, 2, new Usuario { Id = 2, Nome = "SEMACESSO" });
            Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "SEMACESSO");
            AbreEmpresa();
            Assert.False(RadarInstance.TemEmpresaAberta);
            Assert.Single(ambiente.Mensagens);
        }

        [Fact]
        public void PercentuaisSomamCemDeDiaEDeNoite()
        {
            // Writes the list into the private listSituacoes field and invokes SituacoesValidas by
            // reflection, so the percentage rule is tested without the situations tab.
            bool Validas(params ItemSituacaoBancoDeHoras[] itens)
            {
                typeof(MainForm).GetField("listSituacoes", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, itens.ToList());
                return (bool) typeof(MainForm).GetMethod("SituacoesValidas", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            }
            ItemSituacaoBancoDeHoras Item(decimal cd, decimal fd, decimal cn, decimal fn) => new ItemSituacaoBancoDeHoras
            {
                PercentualCompensacaoDiurno = cd, PercentualFolhaDiurno = fd, PercentualCompensacaoNoturno = cn, PercentualFolhaNoturno = fn
            };

            // An empty list is valid.
            Assert.True(Validas());
            Assert.True(Validas(Item(60, 40, 100, 0)));
            Assert.False(Validas(Item(60, 50, 100, 0)));
            // Night pair 60 and 50 adds up to 110 and fails just as the same day pair does.
            Assert.False(Validas(Item(100, 0, 60, 50)));
        }

        [Fact]
        public void IntegracoesMensaisSeExcluem()
        {
            var excedente = Campo<CheckBox>("excedenteGeralIntegradoMensalmenteCheckBox");
            var inferior = Campo<CheckBox>("limiteInferiorIntegradoMensalmenteCheckBox");
            var priorizar = Campo<CheckBox>("priorizarCompensacaoSaldoNegativoCheckBox");

            // Monthly integration of the lower limit disables the general-excess option and
            // enables the option to prioritise compensating a negative balance.
            inferior.Checked = true;
            Assert.False(excedente.Enabled);
            Assert.True(priorizar.Enabled);
            priorizar.Checked = true;

            inferior.Checked = false;
            // Checking the excess option disables the lower-limit option and also disables and
            // unchecks the priority option that was checked earlier.
            excedente.Checked = true;
            Assert.False(inferior.Enabled);
            Assert.False(priorizar.Enabled);
            Assert.False(priorizar.Checked);
        }
    }
}
