/*
 * Tests the work-accident (CAT) form: listing by period and employee, inclusion with validation,
 * editing, deletion with and without eSocial events, filter, export/import, start-up arguments and
 * digital-document fields. CATs are written straight through `CATBiz`. The form's private event
 * handlers are invoked by name through `Chama`, and controls inside `catUserControl` are reached
 * with `Controle`. The constructor opens the first company. `Dispose` removes this form's and its
 * editor's handlers from `RadarInstance`'s static company events before disposing, so later tests
 * do not run handlers of a dead form.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DFCAT;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;
using ZALBETIAConxNet;

namespace DFCAT.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "CAT", Nome = "CAT" };
            // Set before the form is created, matching start-up.
            RadarInstance.Modulo = Modulo.CAT;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // Registered before the menu click, since the dialog opens inside it; the first
            // company is chosen and accepted.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        public void Dispose()
        {
            // MainForm and its editor never leave RadarInstance's company events (one form a program).
            foreach (var nome in new[] { "InicializouEmpresa", "FechouEmpresa" })
            {
                // Reads the private static field behind each event; its value is null when nothing
                // is subscribed.
                var campo = typeof(RadarInstance).GetField(nome, BindingFlags.Static | BindingFlags.NonPublic);
                var evento = (Delegate) campo.GetValue(null);
                // Only handlers whose target is this form or its editor are removed, so handlers
                // from other subscribers stay.
                foreach (var handler in evento?.GetInvocationList() ?? new Delegate[0])
                    if (handler.Target == form || handler.Target == form.Editor)
                        evento = Delegate.Remove(evento, handler);
                // `Delegate.Remove` returns a new delegate, so the result has to be written back
                // to the field.
                campo.SetValue(null, evento);
            }
            form.Dispose();
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        /// <summary>
        /// Reads a named member of the CAT user control, where the accident date and type boxes
        /// live.
        /// </summary>
        private T Controle<T>(string nome) => Ambiente.Campo<T>(Campo<CATUserControl>("catUserControl"), nome);

        private CATBiz Biz => new CATBiz(RadarInstance.EmpresaAtual);

        /// <summary>
        /// Calls a private instance method of the form by name; handlers are passed (sender, e),
        /// and null is accepted for either where the handler allows it.
        /// </summary>
        private void Chama(string metodo, params object[] argumentos) =>
            typeof(MainForm).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, argumentos);

        /// <summary>
        /// The object is returned after `Grava`, which takes it by ref, and later steps read its
        /// `Codigo` and `Id`.
        /// </summary>
        private CAT Grava(uint funcionario, DateTime data, params int[] agentes)
        {
            var cat = new CAT { IdFuncionario = funcionario, DataHoraAcidente = data, AgenteCausador = agentes.ToList() };
            Biz.Grava(ref cat);
            return cat;
        }

        private void Inclui(string empregado, string data, TipoAcidente tipo)
        {
            Campo<FuncionarioTextBox>("funcionarioTextBox").Text = empregado;
            // A null date leaves the date box as it is; an empty employee string still goes into
            // the employee box.
            if (data != null)
                Controle<DataTextBox>("dataAcidenteTextBox").Text = data;
            Controle<BaseEnumComboBox>("tipoAcidenteComboBox").SelectedEnumValue = tipo;
            Campo<Button>("okButton").PerformClick();
        }

        [Fact]
        public void AbrirEmpresaListaAsCATsDoPeriodoEDoEmpregado()
        {
            Grava(1, new DateTime(2024, 2, 29, 10, 0, 0));
            Grava(2, new DateTime(2024, 3, 1));
            var grid = Campo<WKGrid>("wkGrid");

            // The root node lists every CAT, here both.
            Chama("dataTreeView_SelecionouElementoRaiz", null, null);
            Assert.Equal(2, grid.GridControl.Rows.Count);
            // A month runs to its last day: 02/2024 to the 29th (the time of day included).
            Chama("dataTreeView_SelecionouMesAno", null, new MesAnoSelecionadoEventArgs(new MesAno(2, 2024)));
            Assert.Equal("Ana Souza", grid.GridControl.Rows.Cast<DataGridViewRow>().Single().Cells[2].Value);
            // Limiting to employee 2 leaves one row.
            form.MostraCATSFuncionario(new FuncionarioSimplificado { Id = 2 });
            Assert.Single(grid.GridControl.Rows);
        }

        [Fact]
        public void AnoSelecionadoSeCortaNoPeriodoDeVisualizacao()
        {
            // Viewing from 03/2020: the year 2020 starts on 01/03.
            var empresa = Repositorio.Le<Empresa>(0, RadarInstance.EmpresaAtual.Id);
            empresa.InicioMovimentacao = new MesAno(3, 2020);
            Repositorio.Grava(0, empresa.Id, empresa);
            RadarInstance.InicializaEmpresa();
            Grava(1, new DateTime(2020, 2, 10));
            Grava(1, new DateTime(2020, 3, 1, 8, 0, 0));
            // The CAT dated before the start month is dropped from the year's list, leaving only
            // the one inside the period.
            Chama("dataTreeView_SelecionouAno", null, new AnoSelecionadoEventArgs(2020));
            Assert.Single(Campo<WKGrid>("wkGrid").GridControl.Rows);
        }

        [Fact]
        public void IncluirCATPedeEmpregadoEConfirmaSemUltimoDiaTrabalhado()
        {
            // An empty employee is refused with its own message.
            Inclui("", "10/03/2024", TipoAcidente.ComAfastamento);
            Assert.Contains("O empregado da CAT deve ser informado.", ambiente.Mensagens);

            // Answering No to the question about the last day worked stops the save, so nothing is
            // stored.
            ambiente.Resposta = DialogResult.No;
            Inclui("1", "10/03/2024", TipoAcidente.SemAfastamento);
            Assert.Contains(ambiente.Mensagens, m => m.Contains("último dia trabalhado"));
            Assert.Empty(Repositorio.Lista<CAT>(RadarInstance.EmpresaAtual.Id));

            // Clicking OK again with Yes saves the same input, and the first CAT gets code
            // sequence 000001.
            ambiente.Resposta = DialogResult.Yes;
            Campo<Button>("okButton").PerformClick();
            var cat = Repositorio.Lista<CAT>(RadarInstance.EmpresaAtual.Id).Single();
            Assert.Equal(1u, cat.IdFuncionario);
            Assert.Equal("0324-000001", cat.Codigo.ToString());
        }

        [Fact]
        public void EditarTravaOEmpregadoEExcluirRespeitaOBloqueio()
        {
            // The first CAT falls inside the blocked period; the second does not.
            var bloqueada = Grava(1, new DateTime(2023, 12, 31, 23, 0, 0));
            var livre = Grava(2, new DateTime(2024, 1, 5));
            var editor = form.Editor;

            editor.EditaRegistros(bloqueada);
            // While editing, the employee box is locked.
            Assert.False(Campo<FuncionarioTextBox>("funcionarioTextBox").Enabled);
            // Deleting a blocked CAT returns false and explains the block.
            Assert.False(editor.Exclui());
            Assert.Contains(ambiente.Mensagens, m => m.Contains("mês/ano de bloqueio"));

            // Giving the free CAT an eSocial record makes deletion keep it, marked deleted.
            Biz.GravaRegistroeSocial(livre);
            editor.EditaRegistros(livre);
            Assert.True(editor.Exclui());
            // Only the plain confirmation is asked here, not the message about sent events.
            Assert.Contains(ambiente.Mensagens, m => m.StartsWith("Esta CAT possui eventos enviados") == false && m.StartsWith("Tem certeza"));
            // With eSocial records it stays, marked deleted.
            Assert.True(Biz.Le(livre.Codigo).Excluido);
        }

        [Fact]
        public void ExcluirCATComEventoseSocialAMarcaExcluidaEDizRegistroExcluido()
        {
            var cat = Grava(1, new DateTime(2024, 5, 1));
            Chama("dataTreeView_SelecionouElementoRaiz", null, null);
            var grid = Campo<WKGrid>("wkGrid");
            grid.GridControl.Rows[0].Selected = true;
            // Generating the pending record gives the CAT eSocial events; the selection is cleared
            // and set again so the row is reselected before deleting.
            Campo<MenuItem>("gerarPendenciaeSocialMenuItem").PerformClick();
            grid.GridControl.ClearSelection();
            grid.GridControl.Rows[0].Selected = true;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            // With events it stays in storage, marked deleted; the status bar reports it, and the
            // form returns to inclusion.
            Assert.True(Biz.Le(cat.Codigo).Excluido);
            Assert.Equal("Registro excluído.", Campo<RadarStatusBar>("radarStatusBar").TextoMensagem);
            Assert.True(form.Editor.EmInclusao);
        }

        [Fact]
        public void ExcluirCATSemEventoseSocialATiraDaLista()
        {
            Grava(1, new DateTime(2024, 5, 1));
            Chama("dataTreeView_SelecionouElementoRaiz", null, null);
            var grid = Campo<WKGrid>("wkGrid");
            grid.GridControl.Rows[0].Selected = true;
            // Without eSocial events the CAT leaves both storage and the grid.
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();

            Assert.Empty(Biz.Busca(new CATFiltro()));
            Assert.Empty(grid.GridControl.Rows);
        }

        [Fact]
        public void EditorDescartadoNaoOuveAAberturaDeEmpresa()
        {
            // A disposed editor must not react when a company is initialised; any exception from a
            // leftover handler would fail the test.
            new CATRegistroEditor().Dispose();

            Assert.Null(Record.Exception(() => RadarInstance.InicializaEmpresa()));
        }

        [Fact]
        public void FiltroExportacaoEImportacao()
        {
            // Only the first CAT has agent 2403, so the filter leaves one row.
            Grava(1, new DateTime(2024, 4, 1), 2403);
            Grava(2, new DateTime(2024, 4, 2));
            Chama("dataTreeView_SelecionouElementoRaiz", null, null);
            ambiente.Ao<WK.Windows.Filtro.FiltroForm>(f =>
            {
                f.Controls.Find("cat_ac", false).OfType<TextBox>().Single().Text = "2403";
                ((Button) f.AcceptButton).PerformClick();
            });
            form.ExibeFiltro();
            Assert.Single(Campo<WKGrid>("wkGrid").GridControl.Rows);

            string arquivo = System.IO.Path.GetTempFileName();
            // Exports the CATs listed after filtering, by their codes.
            new ExportacaoCAT { Filtro = new CATFiltro { Codigos = ((System.Collections.IEnumerable) form.Editor.DataSource).Cast<CAT>().Select(c => c.Codigo).ToList() } }.Exporta(arquivo);
            // Deletes the stored CAT with key 1 so that importing the exported file brings it
            // back: one imported, two in total.
            Repositorio.Exclui<CAT>(RadarInstance.EmpresaAtual.Id, 1);
            Assert.Equal(1, new ImportacaoCAT().Importa(arquivo));
            Assert.Equal(2, Biz.Busca(new CATFiltro()).Length);
        }

        [Fact]
        public void PendenciaeSocialESelecaoPorParametro()
        {
            var cat = Grava(1, new DateTime(2024, 5, 1));
            // The start-up argument carries the CAT code to select on load; it is reset in
            // `finally` so later tests start without it.
            RadarWinApp.Argumentos = new[] { "/SR:x|" + cat.Codigo };
            try
            {
                Chama("MainForm_Load", form, EventArgs.Empty);
            }
            finally
            {
                RadarWinApp.Argumentos = new string[0];
            }
            // Loading with that argument leaves inclusion and edits the named CAT.
            Assert.False(form.Editor.EmInclusao);
            Assert.Equal(cat.Id, ((CAT) form.Editor.Selecionados[0].Editado).Id);

            // Generating the pending record stores an eSocial event for this CAT in status
            // `Gerado`.
            Chama("gerarPendenciaeSocialCommand_CommandExecute", null, EventArgs.Empty);
            var evento = new WK.Radar.eSocial.Biz.RegistroeSocialBiz(RadarInstance.EmpresaAtual).GetDetalhesEventos(cat.CodigoeSocial(), null, cat.Codigo).Single();
            Assert.Equal(WK.StatusEventoeSocial.Gerado, evento.Evento.Status);
            // Back in inclusion, no pending record is offered.
            var e = new CommandUpdateEventArgs(true);
            Chama("gerarPendenciaeSocialCommand_CommandUpdate", null, e);
            Assert.False(e.Enabled);
        }

        [Fact]
        public void DocumentosDigitaisRecebemOsCamposDaCAT()
        {
            // With nothing being edited the form gives the minimum key.
            Assert.Equal(ChaveComposta.MinValue, form.GetChave());
            var cat = Grava(1, new DateTime(2024, 6, 3));
            form.Editor.EditaRegistros(cat);
            // The document-search command shows the CAT fields as text, and the last message holds
            // them.
            Campo<RadarCommandList>("radarCommandList").IntegrarGedBuscarDocCommand.Execute();
            string texto = ambiente.Mensagens.Last();
            Assert.Contains("Processo: CAT", texto);
            Assert.Contains("Chave: 0624-000001", texto);
            Assert.Contains("NomeEmpregado: Ana Souza", texto);
            Assert.Contains("DataCAT: 03/06/2024", texto);
        }
    }
}
