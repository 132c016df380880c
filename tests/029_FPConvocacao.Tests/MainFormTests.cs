/*
 * Tests the intermittent call-up screen through its real UI: each test builds the main form as the
 * program does, opens a company through the open-company dialog, types into the call-up control's
 * fields, clicks its buttons and menus, and checks the messages gathered in ambiente.Mensagens and
 * what was stored, read back through ConvocacaoBiz or Repositorio. xUnit makes a new instance for
 * every test, so the constructor opens a fresh form and Dispose undoes the static state a test
 * leaves behind. Dialog handlers must be registered with ambiente.Ao before the click that opens
 * the dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.eSocial;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using Xunit;

namespace FPConvocacao.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Owns the test environment; Dispose releases it last, after the form and the static
        /// fields it touched.
        /// </summary>
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// Reassigned by Abre, which one test calls a second time after disposing the first form.
        /// </summary>
        private MainForm form;

        public MainFormTests()
        {
            Abre();
        }

        private void Abre()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Nome = "Convocação Intermitente" };
            // The module must be set before CriaMainForm builds the form.
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // The call-up control stays subscribed to the company's opening (one form lives as long as the program).
            typeof(RadarInstance).GetField("InicializouEmpresa", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            // Reset because ParametroAbreAConvocacao sets command-line arguments, which would
            // otherwise make every later form open a call-up at start.
            RadarWinApp.Argumentos = new string[0];
            ambiente.Dispose();
        }

        /// <summary>
        /// Reads a member of the form by name; each call looks the member up again, so it follows
        /// the form that Abre recreates.
        /// </summary>
        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private ConvocacoesUserControl Controle => Campo<ConvocacoesUserControl>("convocacaoUserControl");

        private T CampoControle<T>(string nome) => Ambiente.Campo<T>(Controle, nome);

        private WKGrid Grid => Controle.Grid;

        /// <summary>
        /// Built again on every access, so reads made after AbreEmpresa use the company that is
        /// open at that moment.
        /// </summary>
        private ConvocacaoBiz Biz => new ConvocacaoBiz(RadarInstance.EmpresaAtual);

        private void AbreEmpresa()
        {
            // Registered before the menu click so it handles the dialog that the click opens; it
            // picks the first listed company and accepts.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        private void Seleciona(int linha)
        {
            // Clearing first leaves exactly one selected row, the one that Ok and the delete and
            // eSocial commands then act on.
            Grid.GridControl.ClearSelection();
            Grid.GridControl.Rows[linha].Selected = true;
        }

        private void Data(string nome, string data) => CampoControle<DataTextBox>(nome).Text = data;

        /// <summary>A valid call-up of Paula (code 29) in 05/2024, less what the case changes.</summary>
        private void Preenche(string funcionario = "29", string convocacao = "02/05/2024", string inicio = "06/05/2024", string termino = "10/05/2024", string pagamento = "11/05/2024")
        {
            CampoControle<FuncionarioTextBox>("funcionarioTextBox").Text = funcionario;
            Data("convocacaoTextBox", convocacao);
            Data("aceiteTextBox", "03/05/2024");
            // Code 21 is stored as IdMeioComunicacao 2901, as IncluiConvocacaoAceita asserts.
            CampoControle<HistoricoTextBox>("comunicacaoTextBox").Text = "21";
            Data("inicioPrestacaoTextBox", inicio);
            Data("terminoPrestacaoTextBox", termino);
            Data("pagamentoTextBox", pagamento);
            // "2,3" becomes Monday and Tuesday in DiasSemana, as IncluiConvocacaoAceita asserts.
            CampoControle<DiaDaSemanaCheckableTextBox>("diasTrabalhadosTextBox").Text = "2,3";
            CampoControle<TipoLocalIntermitenteComboBox>("localTrabalhoComboBox").SelectedEnumValue = TipoLocalIntermitente.Estabelecimento;
        }

        private void Ok() => CampoControle<Button>("okButton").PerformClick();

        [Fact]
        public void ArvoresListamAsConvocacoesEAsExcluidasEmVermelho()
        {
            AbreEmpresa();
            Assert.Equal(2, Grid.RowCount);
            // Marks call-up 2902 deleted straight in the repository; selecting the first tree node
            // reloads the grid, which still shows two rows, and the deleted one has a dark red
            // font.
            Repositorio.Grava(1, 2902, Biz.Le(2902).Also(c => c.Excluido = true));
            var arvore = Campo<CompetenciaTreeView>("dataTreeView");
            arvore.SelectedNode = arvore.Nodes[0];
            Assert.Equal(2, Grid.RowCount);
            Assert.Equal(System.Drawing.Color.DarkRed, Grid.GridControl.Rows[1].Cells[0].Style.ForeColor);

            Campo<TabControl>("treeTabControl").SelectedIndex = 1;
            var funcionarios = Campo<FuncionarioTreeView>("funcionarioTreeView");
            // Selecting that employee's node in the employee tree leaves the grid empty.
            funcionarios.SelectedNode = funcionarios.Nodes[0].Nodes.Cast<TreeNode>().Single(n => ((FuncionarioSimplificado) n.Tag).Id == 2902);
            Assert.Equal(0, Grid.RowCount);
        }

        [Fact]
        public void IncluiConvocacaoAceita()
        {
            AbreEmpresa();
            Preenche();
            Ok();

            Assert.Empty(ambiente.Mensagens);
            // The new record is found by its call-up date; the two existing call-ups plus this one
            // give the three grid rows.
            var nova = Biz.Busca(new ConvocacaoFiltro()).Single(c => c.DataConvocacao == new DateTime(2024, 5, 2));
            Assert.Equal(new object[] { 2901u, new DateTime(2024, 5, 3), 2901, new MesAno(5, 2024), TipoLocalIntermitente.Estabelecimento },
                new object[] { nova.IdFuncionario, nova.DataAceite, nova.IdMeioComunicacao, nova.InicioPeriodo, nova.LocalTrabalho });
            Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Tuesday }, nova.DiasSemana.ToArray());
            Assert.Equal(3, Grid.RowCount);
        }

        [Fact]
        public void RecusasComSuasMensagens()
        {
            AbreEmpresa();
            var funcionario = CampoControle<FuncionarioTextBox>("funcionarioTextBox");
            funcionario.Text = "1";
            var cancela = new System.ComponentModel.CancelEventArgs();
            // OnValidating is protected, so it is called through reflection; Cancel set to true
            // means employee 1 is rejected when the field loses focus, which adds the first
            // message.
            typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(funcionario, new object[] { cancela });
            Assert.True(cancela.Cancel);

            // Each attempt below fails and adds exactly one message, in the asserted order; each
            // Preenche overwrites every field, so one case does not carry over into the next.
            Preenche(funcionario: "1"); Ok();
            // 06/05 becomes 04/05, only two days after the call-up date of 02/05.
            Preenche(inicio: "04/05/2024"); Ok();
            // 12/2023 is not after the lock month.
            Preenche(convocacao: "01/12/2023", inicio: "05/12/2023", termino: "06/12/2023", pagamento: "07/12/2023"); Ok();
            // The end date 05/05 falls before the start date 06/05.
            Preenche(termino: "05/05/2024"); Ok();
            // Payment on 09/05 comes before the end of the work on 10/05.
            Preenche(pagamento: "09/05/2024"); Ok();
            // 03/2024 clashes with the existing call-up 0324-000001.
            Preenche(convocacao: "01/03/2024", inicio: "06/03/2024", termino: "07/03/2024", pagamento: "10/03/2024"); Ok();
            // The employee has vacation taken in this July period.
            Preenche(convocacao: "01/07/2024", inicio: "08/07/2024", termino: "09/07/2024", pagamento: "10/07/2024"); Ok();
            // 01/2031 is past the final movement month 12/2030.
            Preenche(convocacao: "01/01/2031", inicio: "05/01/2031", termino: "06/01/2031", pagamento: "07/01/2031"); Ok();

            Assert.Equal(new[]
            {
                "Convocações permitidas apenas para empregados com contrato de trabalho intermitente.",
                "Convocações permitidas apenas para empregados com contrato de trabalho intermitente.",
                "Início da prestação de trabalho deve ser pelo menos três dias corridos após a data de convocação.",
                "Período da convocação deve ser maior que o mês/ano de bloqueio de lançamentos definido nas propriedades gerais (12/2023).",
                "Campo 'Término' deve ser posterior ao início do período.",
                "Campo 'Pagamento' deve ser posterior à prestação do serviço.",
                "O empregado já possui convocação (0324-000001) para o período informado.",
                "O empregado possui férias gozadas no período informado.",
                "Período da convocação deve ser menor ou igual ao campo 'Mês Final' do período de movimentação do Radar Empresarial (12/2030).",
            }, ambiente.Mensagens);
            // None of the refused attempts was stored; only the two existing call-ups remain.
            Assert.Equal(2, Biz.Busca(new ConvocacaoFiltro()).Length);
        }

        [Fact]
        public void InicioAntesDaAdmissaoOuDe11112017ERecusado()
        {
            // Without a lock month and with movement from 2016, the rules of the employee's dates are reached.
            Repositorio.Grava(0, 1, Repositorio.Le<Empresa>(0, 1).Also(e => { e.InicioMovimentacao = new MesAno(1, 2016); e.BloquearAte = MesAno.MinValue; }));
            AbreEmpresa();
            // Employee 29 starting on 05/02/2019 is refused with the admission-date message.
            Preenche(convocacao: "01/02/2019", inicio: "05/02/2019", termino: "06/02/2019", pagamento: "07/02/2019"); Ok();
            // Employee 92 starting on 09/11/2017 is refused by the 11/11/2017 rule.
            Preenche(funcionario: "92", convocacao: "01/11/2017", inicio: "09/11/2017", termino: "10/11/2017", pagamento: "11/11/2017"); Ok();
            // Starting exactly on 11/11/2017 is accepted, which brings the store to three
            // call-ups.
            Preenche(funcionario: "92", convocacao: "01/11/2017", inicio: "11/11/2017", termino: "12/11/2017", pagamento: "13/11/2017"); Ok();

            Assert.Equal(new[] { "Início da prestação de trabalho deve ser posterior à data de admissão do empregado.", "Início da prestação de trabalho não pode ser anterior a 11/11/2017 (Lei nº 13.467/17)." }, ambiente.Mensagens);
            Assert.Equal(3, Biz.Busca(new ConvocacaoFiltro()).Length);
        }

        [Fact]
        public void VinculadaACalculoNaoSeAlteraNemExclui()
        {
            AbreEmpresa();
            Seleciona(0);
            // Row 0 is call-up 2901; its changed work-hours text is refused on Ok, so the stored
            // text keeps "08:00 às 17:00".
            CampoControle<WKTextBox>("jornadaTextBox").Text = "outra";
            Ok();
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            Assert.Equal(new[] { "A convocação já possui cálculo vinculado e não pode ser alterada.", "A convocação já possui cálculo vinculado e não pode ser excluída." }, ambiente.Mensagens);
            Assert.Equal("08:00 às 17:00", Biz.Le(2901).DescricaoJornada);
        }

        [Fact]
        public void ExclusaoPerguntaDeNovoComEventosEnviadosEMarcaExcluida()
        {
            AbreEmpresa();
            // Adds an eSocial record with a processed event tied to call-up 2902's eSocial code,
            // so deleting it asks a second question with the eSocial warning.
            Repositorio.Grava(1, 2901, new RegistroeSocial { Id = 2901, Ambiente = TipoIdentificacaoAmbiente.Producao, Tipo = TipoRegistroeSocial.S2260, CodigoeSocial = Convocacao.GetCodigoeSocial(2902), Eventos = { new EventoeSocial { Id = 1, Status = StatusEventoeSocial.Processado } } });
            Seleciona(1);
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            Assert.Equal(new[] { "Tem certeza que deseja excluir esta convocação?", "Esta convocação possui eventos enviados para o eSocial.\nTem certeza que deseja excluir esta convocação?" }, ambiente.Mensagens);
            Assert.True(Biz.Le(2902).Excluido);

            // Copies 2902 as a new call-up 2903 dated 12/2023, inside the lock month; opening the
            // company again reloads the grid so the new row is there.
            Repositorio.Grava(1, 2903, Biz.Le(2902).Also(c => { c.Id = 2903; c.Excluido = false; c.DataConvocacao = new DateTime(2023, 12, 1); }));
            AbreEmpresa();
            Grid.GridControl.ClearSelection();
            // The row is found by the Convocacao kept in its Tag, not by position.
            Grid.GridControl.Rows.Cast<DataGridViewRow>().Single(r => ((Convocacao) r.Tag).Id == 2903).Selected = true;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            // The refusal leaves 2903 stored.
            Assert.StartsWith("Não é permitido excluir convocações com data menor ou igual ao mês/ano de bloqueio", ambiente.Mensagens.Last());
            Assert.NotNull(Biz.Le(2903));
        }

        [Fact]
        public void GeraPendenciaDaAceitaEListaOsEventos()
        {
            AbreEmpresa();
            Seleciona(1);
            var gerar = Campo<Command>("gerarPendenciaeSocialCommand");
            Assert.True(gerar.Enabled);
            gerar.Execute();
            // The pending entry is found by call-up 2902's eSocial code and has type S2260.
            var registro = Repositorio.Lista<RegistroeSocial>(1).Single(r => r.CodigoeSocial == Convocacao.GetCodigoeSocial(2902));
            Assert.Equal(TipoRegistroeSocial.S2260, registro.Tipo);

            Seleciona(1);
            // Stays -1 if the events form never opens, so the assert below fails in that case.
            int eventos = -1;
            ambiente.Ao<EventoseSocialForm>(f => { eventos = f.Grid.Rows.Count; f.Close(); });
            Campo<MenuItem>("exibirEventoseSocialMenuItem").PerformClick();
            Assert.Equal(1, eventos);
        }

        [Fact]
        public void FiltraExportaOsFiltradosEImportaDeVolta()
        {
            AbreEmpresa();
            ambiente.Ao<FiltroForm>(f =>
            {
                // A call-up date of 01/03/2024 leaves one row in the grid.
                f.Controls.Find("conv_dtc", true)[0].Text = "01/03/2024";
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("filtrarMenuItem").PerformClick();
            Assert.Equal(1, Grid.RowCount);

            string arquivo = Path.GetTempFileName();
            ambiente.Ao<RadarExportacaoForm>(f => { f.Arquivo = arquivo; ((Button) f.AcceptButton).PerformClick(); });
            Campo<MenuItem>("arquivoExportarMenuItem").PerformClick();
            // After exporting only the filtered call-up, it is deleted; the import must bring it
            // back.
            Repositorio.Exclui<Convocacao>(1, 2902);
            ambiente.Ao<RadarImportacaoForm>(f => { f.Arquivo = arquivo; ((Button) f.AcceptButton).PerformClick(); });
            Campo<MenuItem>("arquivoImportarMenuItem").PerformClick();
            string exportados = File.ReadAllText(arquivo);
            File.Delete(arquivo);

            // The work hours of the filtered-out call-up (2901) are not in the exported file, and
            // the restored March call-up keeps its own "08:00 às 12:00".
            Assert.DoesNotContain("08:00 às 17:00", exportados);
            Assert.Equal("08:00 às 12:00", Biz.Busca(new ConvocacaoFiltro()).Single(c => c.Codigo.Equals(new ChaveComposta(new MesAno(3, 2024), 1))).DescricaoJornada);
        }

        [Fact]
        public void ParametroAbreAConvocacaoEVincularDocumentosEntregaOsCampos()
        {
            form.Dispose();
            // With these arguments the form opens company 1 and loads call-up 2902 for editing
            // rather than for insert, with employee code 29.
            RadarWinApp.Argumentos = new[] { "/E:1", "/V:x|2902" };
            Abre();
            Assert.False(form.Editor.EmInclusao);
            Assert.Equal("29", CampoControle<FuncionarioTextBox>("funcionarioTextBox").Text);

            Campo<MenuItem>("editarVincularDocumentosMenuItem").PerformClick();
            // Linking documents yields one message listing the process name and the call-up
            // fields.
            var texto = ambiente.Mensagens.Single();
            Assert.Contains("Processo: GDProcConvocacao", texto);
            Assert.Contains("GDCampoConvocacao_Nome: Paula Ramos", texto);
            Assert.Contains("GDCampoConvocacao_DataAceite: 02/03/2024", texto);
        }

        [Fact]
        public void PermissaoDecideAcessoEInclusao()
        {
            AbreEmpresa();
            Assert.True(Campo<MenuItem>("editarIncluirMenuItem").Enabled);
            // With permission 2901 removed, opening the company fails and no company stays open.
            Repositorio.Exclui<Permissao>(0, 2901);
            AbreEmpresa();
            Assert.False(RadarInstance.TemEmpresaAberta);
        }

        [Fact]
        public void AceiteERecusaSeExcluemEMotivoSoComRecusa()
        {
            AbreEmpresa();
            // A date in either acceptance or refusal makes the other field read-only; the reason
            // field is editable only with a refusal, and clearing the refusal also clears the
            // reason.
            Data("aceiteTextBox", "03/05/2024");
            Assert.True(CampoControle<DataTextBox>("recusaTextBox").ReadOnly);
            Data("aceiteTextBox", "");
            Data("recusaTextBox", "03/05/2024");
            Assert.True(CampoControle<DataTextBox>("aceiteTextBox").ReadOnly);
            Assert.False(CampoControle<HistoricoTextBox>("motivoTextBox").ReadOnly);
            CampoControle<HistoricoTextBox>("motivoTextBox").Text = "23";
            Data("recusaTextBox", "");
            Assert.Equal("", CampoControle<HistoricoTextBox>("motivoTextBox").Text);
        }
    }

    internal static class Extensoes
    {
        /// <summary>
        /// Runs the action on the value and returns the same value, so a record can be read,
        /// changed and passed to Grava in one expression.
        /// </summary>
        public static T Also<T>(this T valor, Action<T> acao)
        {
            acao(valor);
            return valor;
        }
    }
}
