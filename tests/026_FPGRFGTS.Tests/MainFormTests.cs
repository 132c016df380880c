/*
 * Drives the FGTS guide main form through its own controls and checks both the editor's rows and
 * what GRFGTSBiz reads back from the open company. The constructor builds the form as the
 * program's start does and opens the first company by answering AbrirEmpresaForm, so every test
 * begins on the request view with the two seeded guides. Private controls and commands are reached
 * by field name through Ambiente.Campo. Messages the program shows are collected in
 * ambiente.Mensagens. A handler given to Ao must be registered before the action that shows its
 * form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FPGRFGTS;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.eSocial;
using WK.Radar.eSocial.Biz;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace FPGRFGTS.Tests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so the constructor and Dispose run around each
    /// one and no form is shared between tests.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Holds the shown-form handlers and the collected messages; it is disposed after the form
        /// so it still catches anything the form shows while closing.
        /// </summary>
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program (eSocial is on in the seed).
            Assert.True(RadarInstance.HabilitareSocial);
            var app = new RadarWinApp { Titulo = "Guia de Recolhimento do FGTS", Nome = "Guia de Recolhimento do FGTS" };
            // CriaMainForm is given the form type and returns the base type, hence the cast.
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // Registered before the menu click below, because that click opens the company dialog
            // and the handler must already be waiting to pick the first company and accept.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Ambiente.Campo<MenuItem>(form, "arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        public void Dispose()
        {
            // Form first, then the environment that intercepts its dialogs and messages.
            form.Dispose();
            ambiente.Dispose();
        }

        /// <summary>
        /// Looked up again on every use, so it follows whatever control the field holds at that
        /// moment.
        /// </summary>
        private GRFGTSUserControl Controle => Ambiente.Campo<GRFGTSUserControl>(form, "grfgtsUserControl");

        private T Campo<T>(string nome) => Ambiente.Campo<T>(Controle, nome);

        /// <summary>
        /// Casts every item bound to the editor to GRFGTS in binding order; the result reflects the
        /// current view, requests or emissions.
        /// </summary>
        private GRFGTS[] Linhas => Controle.Grid.GetSelecionados().Length >= 0 ? ((System.Collections.IEnumerable) Controle.Editor.DataSource).Cast<GRFGTS>().ToArray() : null;

        /// <summary>
        /// A fresh biz on each use, always bound to the company open at that moment.
        /// </summary>
        private GRFGTSBiz Biz => new GRFGTSBiz(RadarInstance.EmpresaAtual);

        /// <summary>
        /// Period and responsible are fixed for all requests; matrix 0 means no matrix and is used
        /// to trigger the required-field check.
        /// </summary>
        private void PreencheSolicitacao(TipoGRFGTS tipo, ushort matriz, uint[] funcionarios)
        {
            Campo<FilialTextBox>("matrizTextBox").IdFilial = matriz;
            Campo<TipoGuiaFGTSComboBox>("tipoGRFGTSComboBox").TipoSelecionado = tipo;
            Campo<DataTextBox>("periodoTextBox").MesAno = new MesAno(5, 2024);
            Campo<FuncionarioSelecaoTextBox>("funcionariosTextBox").Selecionados = funcionarios;
            Campo<ResponsavelTextBox>("responsavelTextBox").IdResponsavel = 2101;
        }

        private void Executa(string comando)
        {
            // Atualiza runs before Execute so the command's state is recomputed for the current
            // selection and view before it acts.
            var command = Ambiente.Campo<Command>(form, comando);
            command.Atualiza();
            command.Execute();
        }

        private void Ok() => Campo<WKButton>("okButton").PerformClick();

        [Fact]
        public void AbrirEmpresaListaAsGuiasEAlternaAsVisoes()
        {
            // Only the two seeded requests are listed on opening.
            Assert.Equal(new[] { 2601, 2602 }, Linhas.Select(g => g.Id).ToArray());
            Assert.True(Campo<FilialTreeView>("filialTreeView").Nodes[0].Nodes.Count > 0);

            // Kept so its Enabled can be read after each view switch.
            var solicitarEmissao = Ambiente.Campo<Command>(form, "emitirGuiasCommand");
            Executa("emissoesCommand");
            Assert.Empty(Linhas);
            // The commands follow the view as soon as the program is idle.
            Application.RaiseIdle(EventArgs.Empty);
            Assert.True(solicitarEmissao.Enabled);
            Executa("solicitacoesCommand");
            Assert.Equal(2, Linhas.Length);
            Application.RaiseIdle(EventArgs.Empty);
            Assert.False(solicitarEmissao.Enabled);
        }

        [Fact]
        public void SolicitacaoComEmpregadosViraUmaGuiaRescisoriaPorEmpregado()
        {
            PreencheSolicitacao(TipoGRFGTS.CentralizacaoFolha, 1, new uint[] { 2601, 2602 });
            Ok();

            // Ids above the seeded 2602 can only be the guides this test just created.
            var novas = Biz.Busca(TipoGuiaFGTS.Solicitacao).Where(g => g.Id > 2602).ToList();
            // Two employees give two new guides, one per employee, each typed Rescisoria even
            // though the request was CentralizacaoFolha.
            Assert.Equal(new uint[] { 2601, 2602 }, novas.Select(g => g.IdFuncionario).ToArray());
            Assert.All(novas, g => Assert.Equal(TipoGuiaFGTS.Rescisoria, g.Tipo));
            // 2 seeded plus 2 new.
            Assert.Equal(4, Linhas.Length);
        }

        [Fact]
        public void EnviarSoParaGuiaGravadaNaoRecebidaEConsultarSoParaRecebida()
        {
            Assert.False(Campo<WKButton>("enviarButton").Enabled);
            PreencheSolicitacao(TipoGRFGTS.CentralizacaoFolha, 1, new uint[] { 2601 });
            Ok();

            // The last row is the guide just saved and not yet received: sending is allowed,
            // consulting is not; the first seeded row is the received one and gives the reverse.
            Controle.Editor.EditaRegistros(new object[] { Linhas.Last() }, true);
            Assert.True(Campo<WKButton>("enviarButton").Enabled);
            Assert.False(Campo<WKButton>("consultaButton").Enabled);
            Controle.Editor.EditaRegistros(new object[] { Linhas[0] }, true);
            Assert.False(Campo<WKButton>("enviarButton").Enabled);
            Assert.True(Campo<WKButton>("consultaButton").Enabled);
        }

        [Fact]
        public void SemMatrizNadaEGravado()
        {
            PreencheSolicitacao(TipoGRFGTS.CentralizacaoFolha, 0, new uint[] { 2601 });
            Ok();

            Assert.Equal(new[] { "Campo \"Matriz\" deve ser informado." }, ambiente.Mensagens);
            // Still only the two seeded requests, so validation stopped the save.
            Assert.Equal(2, Biz.Busca(TipoGuiaFGTS.Solicitacao).Length);
        }

        [Fact]
        public void EmpregadoDeCodigoSemRegistroNadaEGravado()
        {
            PreencheSolicitacao(TipoGRFGTS.ConsultarRemuneracao, 1, new uint[0]);
            // The empty selection is replaced by typed code 999, which matches no employee, so the
            // field is seen as empty.
            Campo<FuncionarioSelecaoTextBox>("funcionariosTextBox").Text = "999";
            Ok();

            Assert.Equal(new[] { "Campo \"Empregado\" deve ser informado." }, ambiente.Mensagens);
            Assert.Equal(2, Biz.Busca(TipoGuiaFGTS.Solicitacao).Length);
        }

        [Fact]
        public void ExcluirGuiaRecebidaPeloESocialERecusado()
        {
            // The first seeded guide is the one received by eSocial.
            Controle.Editor.EditaRegistros(new object[] { Linhas[0] }, true);
            Executa("excluirCommand");

            Assert.Contains("Não é permitido excluir guias enviadas ao eSocial", ambiente.Mensagens);
            Assert.Equal(2, Biz.Busca(TipoGuiaFGTS.Solicitacao).Length);
        }

        [Fact]
        public void ExcluirEmissoesComARecebidaForaDaPrimeiraERecusado()
        {
            Executa("emissoesCommand");
            // Search and create in the emission dialog build emissions from the existing guides
            // before emitirGuiasCommand runs.
            ambiente.Ao<CriacaoEmissaoForm>(f =>
            {
                Ambiente.Campo<WKButton>(f, "buscarGuiasButton").PerformClick();
                Ambiente.Campo<WKButton>(f, "criarEmissaoButton").PerformClick();
            });
            Executa("emitirGuiasCommand");
            int emissoes = Biz.Busca(TipoGuiaFGTS.Emissao).Length;
            var recebida = Biz.Busca(TipoGuiaFGTS.Emissao).Last();
            // Marks the last emission as received, then the two view switches reload the editor so
            // it sees the new status.
            recebida.StatusEnvio = StatusFGTSEnvio.LoteRecebido;
            Biz.Grava(ref recebida);
            Executa("solicitacoesCommand");
            Executa("emissoesCommand");

            // Selects every emission, so the received one is not the first selected and the
            // refusal must check the whole selection.
            Controle.Editor.EditaRegistros(Linhas, true);
            Executa("excluirCommand");

            // More than one emission proves the received one was not alone in the selection.
            Assert.True(emissoes > 1);
            Assert.Contains("Não é permitido excluir guias enviadas ao eSocial", ambiente.Mensagens);
            Assert.Equal(emissoes, Biz.Busca(TipoGuiaFGTS.Emissao).Length);
        }

        [Fact]
        public void ExcluirNaVisaoDeSolicitacoesLevaTodasAsNaoRecebidas()
        {
            PreencheSolicitacao(TipoGRFGTS.CentralizacaoFolha, 1, new uint[] { 2601, 2602 });
            Ok();
            // Only the last new guide is selected, yet both new unreceived guides go, leaving the
            // two seeded ones.
            Controle.Editor.EditaRegistros(new object[] { Linhas.Last() }, true);
            Executa("excluirCommand");

            Assert.Equal(new[] { 2601, 2602 }, Biz.Busca(TipoGuiaFGTS.Solicitacao).Select(g => g.Id).ToArray());
            Assert.Equal(2, Linhas.Length);
        }

        [Fact]
        public void EmitirGuiasCriaUmaSolicitacaoPorCombinacaoEListaAsExistentes()
        {
            Executa("emissoesCommand");
            ambiente.Ao<CriacaoEmissaoForm>(f =>
            {
                // Both format flags together give one emission per guide and format: 2 guides × 2
                // formats = 4, of which 2 are text.
                Ambiente.Campo<TipoGRFGTSFormatoCheckableComboBox>(f, "tipoGRFGTSFormatoComboBox").ItensSelecionados = TipoFormatoGuiaFGTS.Pdf | TipoFormatoGuiaFGTS.Texto;
                Ambiente.Campo<WKButton>(f, "buscarGuiasButton").PerformClick();
                Ambiente.Campo<WKButton>(f, "criarEmissaoButton").PerformClick();
            });
            Executa("emitirGuiasCommand");

            var emissoes = Biz.Busca(TipoGuiaFGTS.Emissao).Cast<GRFGTSEmissao>().ToList();
            Assert.Equal(4, emissoes.Count);
            Assert.Equal(2, emissoes.Count(e => e.TipoFormato == TipoFormatoGuiaFGTS.Texto));
            Assert.Equal(4, Linhas.Length);

            // A second run finds every combination already there, so OcorrenciaForm lists the 2
            // existing text and PDF pairs' guides and the count stays 4.
            ambiente.Ao<CriacaoEmissaoForm>(f =>
            {
                Ambiente.Campo<WKButton>(f, "buscarGuiasButton").PerformClick();
                Ambiente.Campo<WKButton>(f, "criarEmissaoButton").PerformClick();
            });
            OcorrenciaForm mostrado = null;
            // Captures the occurrence form and closes it so the command can finish.
            ambiente.Ao<OcorrenciaForm>(f => { mostrado = f; f.Close(); });
            Executa("emitirGuiasCommand");
            Assert.Equal(2, ((System.Collections.ICollection) mostrado.Grid.DataSource).Count);
            Assert.Equal(4, Biz.Busca(TipoGuiaFGTS.Emissao).Length);
        }

        [Fact]
        public void ConfiguracoesSaoGravadasEAtualizamORotulo()
        {
            ambiente.Ao<UsuarioGRFGTSForm>(f =>
            {
                // Setting the combo and DialogResult inside the handler stands for the user
                // confirming the settings dialog.
                Ambiente.Campo<ComboBox>(f, "ambienteComboBox").SelectedItem = TipoIdentificacaoAmbiente.Producao;
                f.DialogResult = DialogResult.OK;
            });
            Executa("configuracoesCommand");

            // Read straight from storage: a nonzero Id shows the settings were saved, and the
            // form's label is checked to have been refreshed.
            var usuario = (UsuarioGRFGTS) new WK.Radar.Biz.UsuarioeSocialBiz(RadarInstance.EmpresaAtual).GetUsuarioeSocial(RadarInstance.EmpresaAtual, TipoUsuarioeSocial.PainelGRFGTS);
            Assert.NotEqual(0, usuario.Id);
            Assert.Equal(TipoIdentificacaoAmbiente.Producao, usuario.Ambiente);
            Assert.Contains("Produção", Ambiente.Campo<Label>(form, "tipoAmbienteLabel").Text);
        }
    }
}
