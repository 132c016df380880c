/*
 * Drives the environments main form end to end. The constructor builds the application for the
 * FPAmbiente module and shows the form, and AbreEmpresa opens the first company. Tests fill the
 * type, description, start month and one lookup box, then save with the OK button. Stored results
 * are read back through AmbienteBiz, which is created fresh for the open company on every use, and
 * shown messages are collected in teste.Mensagens. The third-party and eSocial events dialogs are
 * prepared with teste.Ao before the click that opens them. Several tests also check the eSocial
 * records that the saves write.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FPAmbiente;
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
using AmbienteTrabalho = WK.Radar.Objetos.Ambiente;

namespace FPAmbiente.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// The harness: it records shown messages in Mensagens and holds the answer to questions in
        /// Resposta; disposing it ends the test's environment.
        /// </summary>
        private readonly Ambiente teste = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Nome = "Ambientes" };
            RadarInstance.Modulo = Modulo.FPAmbiente;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            teste.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("ambienteGrid");

        /// <summary>
        /// A new business object on every access, tied to whichever company is open at that moment,
        /// so reads after reopening see the current company.
        /// </summary>
        private AmbienteBiz Biz => new AmbienteBiz(RadarInstance.EmpresaAtual);

        private void AbreEmpresa()
        {
            teste.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        /// <summary>
        /// OnLeave is protected, so it is raised by reflection. Leaving the code box is what loads
        /// an existing environment into the editor.
        /// </summary>
        private static void Leave(Control control) => typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>
        /// Sets the fields every inclusion needs. The start month defaults to 01/2025 and becomes
        /// the first history's start.
        /// </summary>
        private void Preenche(TipoLocal tipo, string descricao, string inicio = "01/2025")
        {
            Campo<TipoLocalAmbienteComboBox>("tipoLocalAmbienteComboBox").SelectedItem = tipo;
            Campo<WKTextBox>("observacaoWkTextBox").Text = descricao;
            Campo<DataTextBox>("historicoTextBox").Text = inicio;
        }

        private void Ok() => Campo<Button>("okButton").PerformClick();

        /// <summary>Saves an environment of the type through the form, code 1 upward.</summary>
        private void Inclui(TipoLocal tipo, string descricao, string id)
        {
            Preenche(tipo, descricao);
            // The type picks the lookup box. Estabelecimento uses the branch box and Terceiro the
            // third-party box; every other type, such as Obra or Tomador, uses the cost-center
            // box.
            Campo<F4TextBox>(tipo == TipoLocal.Estabelecimento ? "codigoFilialTextBox" : tipo == TipoLocal.Terceiro ? "terceiroTextBox" : "centroCustoTextBox").Text = id;
            Ok();
        }

        [Fact]
        public void ComOeSocialDesligadoOProgramaSaiLogo()
        {
            // The flag is checked as on first, so the later outcome comes from the stored feature
            // switch.
            Assert.True(RadarInstance.HabilitareSocial);
            Repositorio.Grava(0, 3501, new Funcionalidade { Id = 3501, Nome = "eSocial", Habilitada = false });
            RadarInstance.Modulo = Modulo.Nenhum;
            // Main is invoked by reflection with the eSocial feature disabled and the module
            // cleared beforehand. The module staying Nenhum shows that startup ended before
            // assigning its module.
            typeof(MainForm).Assembly.GetType("FPAmbiente.EntryPoint").GetMethod("Main").Invoke(null, null);
            Assert.Equal(Modulo.Nenhum, RadarInstance.Modulo);
        }

        [Fact]
        public void IncluiEstabelecimentoComCodigoSugeridoEPrimeiroHistorico()
        {
            AbreEmpresa();
            // A new company suggests code 1; after the save the suggestion moves on to 2.
            Assert.Equal("1", Campo<WKTextBox>("codigoTextBox").Text);
            Preenche(TipoLocal.Estabelecimento, "Escritório central");
            // Estabelecimento enables the branch box only, and typing branch 1 shows its name in
            // the label beside it.
            Assert.True(Campo<FilialTextBox>("codigoFilialTextBox").Enabled);
            Assert.False(Campo<CentroCustoTextBox>("centroCustoTextBox").Enabled);
            Campo<FilialTextBox>("codigoFilialTextBox").Text = "1";
            Assert.Equal("Matriz", Campo<WKToolTipLabel>("filialWkToolTipLabel").Text);
            Ok();

            Assert.Empty(teste.Mensagens);
            var ambiente = Biz.Existe(1);
            Assert.Equal("Escritório central", ambiente.Descricao);
            Assert.Equal(1, ambiente.IdFilial);
            Assert.Equal(new MesAno(1, 2025), Assert.Single(ambiente.Historicos).Inicio);
            Assert.Equal(1, Grid.RowCount);
            Assert.Equal("2", Campo<WKTextBox>("codigoTextBox").Text);
        }

        [Fact]
        public void InclusaoRecusaSemDescricaoOuSemFilial()
        {
            AbreEmpresa();
            // The first save lacks the description and the second lacks the branch. Each is
            // refused with its own message, in that order, and nothing is stored.
            Preenche(TipoLocal.Estabelecimento, "");
            Ok();
            Preenche(TipoLocal.Estabelecimento, "Escritório");
            Ok();

            Assert.Equal(new[] { "O campo \"Descrição\" deve ser informado.", "O campo \"Filial\" deve ser informado." }, teste.Mensagens);
            Assert.Empty(Biz.Busca());
        }

        [Fact]
        public void OTipoDeLocalHabilitaUmaBuscaELimpaAsOutras()
        {
            AbreEmpresa();
            var filial = Campo<FilialTextBox>("codigoFilialTextBox");
            var centroCusto = Campo<CentroCustoTextBox>("centroCustoTextBox");
            var terceiro = Campo<TerceiroTextBox>("terceiroTextBox");
            Preenche(TipoLocal.Estabelecimento, "x");
            filial.Text = "1";

            // Changing the type disables the other lookups and clears what they held, so the
            // branch typed for Estabelecimento is gone once Obra is chosen.
            Preenche(TipoLocal.Obra, "x");
            Assert.Equal(new[] { false, true, false }, new[] { filial.Enabled, centroCusto.Enabled, terceiro.Enabled });
            Assert.Equal("", filial.Text);
            // The label stays empty for the first code typed and shows a name for the second.
            centroCusto.Text = "3502";
            Assert.Equal("", Campo<WKToolTipLabel>("centroCustoWkToolTipLabel").Text);
            centroCusto.Text = "3501";
            Assert.Equal("Obra Residencial Jardim", Campo<WKToolTipLabel>("centroCustoWkToolTipLabel").Text);

            Preenche(TipoLocal.Terceiro, "x");
            Assert.Equal(new[] { false, false, true }, new[] { filial.Enabled, centroCusto.Enabled, terceiro.Enabled });
            Assert.Equal("", centroCusto.Text);
            // For Terceiro the extended button is enabled; it opens the third-party details dialog
            // used in the next test.
            Assert.True(terceiro.BotaoEstendido.Enabled);
        }

        [Fact]
        public void ArvoreListaOsAmbientesDoTipoEARaizTodos()
        {
            AbreEmpresa();
            Inclui(TipoLocal.Estabelecimento, "Escritório", "1");
            Inclui(TipoLocal.Obra, "Canteiro", "3501");
            Inclui(TipoLocal.Tomador, "Galpão do cliente", "3502");
            var arvore = Campo<WKTreeView>("ambienteTreeView");
            // Under the root there is one child per type, in this fixed order, including Terceiro,
            // which has no environment.
            Assert.Equal(new[] { "Estabelecimento", "Obra", "Tomador", "Terceiro" }, arvore.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            // Selecting a type node filters the grid to that type, with column 2 holding the
            // description. Selecting the root shows all three environments.
            arvore.SelectedNode = arvore.Nodes[0].Nodes[1];
            Assert.Equal("Canteiro", Assert.Single(Grid.GridControl.Rows.Cast<DataGridViewRow>()).Cells[2].Value);
            arvore.SelectedNode = arvore.Nodes[0];
            Assert.Equal(3, Grid.RowCount);
        }

        [Fact]
        public void TerceiroSemCadastroInformaInscricaoEEnderecoPeloCEP()
        {
            AbreEmpresa();
            Preenche(TipoLocal.Terceiro, "Instalações do terceiro");
            // The first OK is refused for an invalid inscription number, and the dialog stays open
            // for the corrected number, postal code, street number and name. The environment then
            // stores the third party, with the street, district and city filled from the postal
            // code.
            teste.Ao<InformacaoTerceiroForm>(f =>
            {
                f.TipoInscricao = TipoInscricao.CPF;
                f.NumeroInscricao = "529.982.247-20";
                ((Button) Ambiente.Campo(f, "okButton")).PerformClick();
                f.NumeroInscricao = "529.982.247-25";
                f.CEP = 1310100;
                f.Numero = 1000;
                f.Nome = "João Prestador";
                ((Button) Ambiente.Campo(f, "okButton")).PerformClick();
            });
            Campo<TerceiroTextBox>("terceiroTextBox").BotaoEstendido.PerformClick();
            Ok();

            Assert.Equal(new[] { "É necessário informar uma inscrição válida" }, teste.Mensagens);
            var ambiente = Biz.Existe(1);
            Assert.Equal(new object[] { TipoInscricao.CPF, "529.982.247-25", "João Prestador" }, new object[] { ambiente.TipoInscricao, ambiente.NumeroInscricao, ambiente.NomeTerceiro });
            Assert.Equal(new object[] { 1310100u, "Paulista", "Bela Vista", (ushort) 3501, (ushort) 1000 },
                new object[] { ambiente.Endereco.CEP, ambiente.Endereco.Logradouro, ambiente.Endereco.Bairro, ambiente.Endereco.IdCidade, ambiente.Endereco.Numero });
        }

        [Fact]
        public void AlteraOUltimoHistoricoComOuSemNovoHistorico()
        {
            AbreEmpresa();
            Inclui(TipoLocal.Obra, "Canteiro", "3501");
            var codigo = Campo<WKTextBox>("codigoTextBox");
            codigo.Text = "1";
            // Typing an existing code and leaving the box loads that environment and ends
            // inclusion mode.
            Leave(codigo);
            Assert.False(form.Editor.EmInclusao);
            Assert.Equal("Canteiro", Campo<WKTextBox>("observacaoWkTextBox").Text);

            Campo<WKTextBox>("observacaoWkTextBox").Text = "Canteiro norte";
            // Saving a changed description asks whether to save without a new history. With the
            // harness's default answer, the only history takes the new description.
            Ok();
            Assert.Contains("Deseja efetuar a gravação das alterações efetuadas sem a gravação de um novo histórico?", teste.Mensagens);
            Assert.Equal("Canteiro norte", Assert.Single(Biz.Existe(1).Historicos).Descricao);

            Grid.GridControl.Rows[0].Selected = true;
            Campo<WKTextBox>("observacaoWkTextBox").Text = "Canteiro sul";
            // Answering No instead opens the history list, where a history starting 06/2025 is
            // added. The save then keeps both histories, and the newest becomes the last one and
            // gives the environment its description.
            teste.Resposta = DialogResult.No;
            teste.Ao<ListaHistoricoAmbienteForm>(f =>
            {
                ((DataTextBox) Ambiente.Campo(f, "inicioTextBox")).Text = "06/2025";
                ((Button) Ambiente.Campo(f, "incluirButton")).PerformClick();
                ((Button) Ambiente.Campo(f, "okButton")).PerformClick();
            });
            Ok();

            var ambiente = Biz.Existe(1);
            Assert.Equal(new[] { "Canteiro norte", "Canteiro sul" }, ambiente.Historicos.Select(h => h.Descricao));
            Assert.Equal(new MesAno(6, 2025), ambiente.UltimoHistorico);
            Assert.Equal("Canteiro sul", ambiente.Descricao);
        }

        private ListaHistoricoAmbienteForm ListaHistorico(AmbienteTrabalho ambiente)
        {
            // Built directly rather than through a menu, and showing every history of the
            // environment. Show creates its controls, and the caller disposes it.
            var lista = new ListaHistoricoAmbienteForm(ModoListaHistorico.Todos, ambiente, new LimitesCalculos());
            lista.Show();
            return lista;
        }

        [Fact]
        public void HistoricoComEventosEnviadosNaoSeExcluiEPendenciaSegueAExclusao()
        {
            AbreEmpresa();
            Inclui(TipoLocal.Obra, "Canteiro", "3501");
            var ambiente = Biz.Existe(1);
            using (var lista = ListaHistorico(ambiente))
            {
                var grid = (WKGrid) Ambiente.Campo(lista, "historicosGrid");
                ((DataTextBox) Ambiente.Campo(lista, "inicioTextBox")).Text = "03/2025";
                ((Button) Ambiente.Campo(lista, "incluirButton")).PerformClick();
                // The inclusion's own history plus the one added for 03/2025.
                Assert.Equal(2, grid.RowCount);

                // The first entry has an S-2240 event being sent; the new one only a pending one.
                var eventos = new[] { new EventoeSocial { Id = 1, IdHistorico = 1, Status = StatusEventoeSocial.EfetuandoEnvio }, new EventoeSocial { Id = 2, IdHistorico = 2, Status = StatusEventoeSocial.Pendente } };
                // The S-2240 record is stored under the environment's eSocial code, tying one
                // event to each history.
                Repositorio.Grava(1, 3501, new RegistroeSocial { Id = 3501, Tipo = TipoRegistroeSocial.S2240, CodigoeSocial = ambiente.CodigoeSocial(), Eventos = eventos.ToList() });
                var excluir = (Button) Ambiente.Campo(lista, "excluirButton");
                var pendencia = (Button) Ambiente.Campo(lista, "gerarPendenciaButton");
                // Excluding history 1 is refused because its event is being sent. History 2, with
                // only a pending event, is marked excluded. Generating the pendency after each
                // attempt writes the S-1060 events checked below.
                grid.GridControl.Rows[0].Selected = true;
                excluir.PerformClick();
                pendencia.PerformClick();
                // Clearing the selection keeps the first row from staying selected alongside the
                // second.
                grid.GridControl.ClearSelection();
                grid.GridControl.Rows[1].Selected = true;
                excluir.PerformClick();
                pendencia.PerformClick();

                Assert.Contains("O histórico possui eventos eSocial em envio ou enviados e não pode ser excluído.", teste.Mensagens);
                Assert.Equal(new[] { false, true }, lista.GetHistoricos().Select(h => h.Excluido));
                var registro = Biz.BuscaRegistros(TipoRegistroeSocial.S1060, new VinculoeSocial((uint) ambiente.Id, TipoIdRegistroeSocial.Nenhum, 0)).Single();
                // After the one the inclusion's save wrote.
                Assert.Equal(new[] { "Inclusao", "Exclusao" }, registro.Eventos.Skip(1).Select(e => e.OperacaoeSocial.ToString()));
                // The refused exclusion still yields an inclusion event for history 1, and the
                // accepted one yields an exclusion for history 2.
                Assert.Equal(new[] { 1, 2 }, registro.Eventos.Skip(1).Select(e => e.IdHistorico));
            }
        }

        [Fact]
        public void ListaEventoseSocialEExcluiPeloMenu()
        {
            AbreEmpresa();
            Inclui(TipoLocal.Obra, "Canteiro", "3501");
            // The inclusion's save wrote its pending S-1060.
            Grid.GridControl.Rows[0].Selected = true;
            // Starts at -1 so the assert fails if the events dialog never opens. The handler
            // counts the dialog's rows and closes it.
            int eventos = -1;
            teste.Ao<EventoseSocialForm>(f =>
            {
                eventos = f.Grid.Rows.Count;
                f.Close();
            });
            Campo<MenuItem>("exibirEventoseSocialMenuItem").PerformClick();
            Assert.Equal(1, eventos);

            // Deleting through the menu removes the environment and its grid row.
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Assert.Empty(Biz.Busca());
            Assert.Equal(0, Grid.RowCount);
        }

        [Fact]
        public void GravarAmbienteAlteradoGeraSuaPendenciaS1060()
        {
            AbreEmpresa();
            Inclui(TipoLocal.Obra, "Canteiro", "3501");
            Grid.GridControl.Rows[0].Selected = true;
            Campo<WKTextBox>("observacaoWkTextBox").Text = "Canteiro norte";
            Ok();
            // Unchanged, the entry stored at rest sends nothing.
            Ok();

            var ambiente = Biz.Existe(1);
            var registro = Biz.BuscaRegistros(TipoRegistroeSocial.S1060, new VinculoeSocial((uint) ambiente.Id, TipoIdRegistroeSocial.Nenhum, 0)).Single();
            // The record holds exactly two events, each a pending change of history 1, while the
            // history itself still carries the inclusion operation.
            Assert.Equal(2, registro.Eventos.Count);
            Assert.All(registro.Eventos, e => Assert.Equal((TipoOperacaoEvento.Alteracao, StatusEventoeSocial.Pendente, 1), (e.OperacaoeSocial, e.Status, e.IdHistorico)));
            Assert.Equal(TipoOperacaoEvento.Inclusao, Assert.Single(ambiente.Historicos).OperacaoeSocial);
        }

        [Fact]
        public void FiltraExportaEImporta()
        {
            AbreEmpresa();
            Inclui(TipoLocal.Estabelecimento, "Escritório", "1");
            Inclui(TipoLocal.Obra, "Canteiro", "3501");
            // The filter keeps descriptions from Ca to Cz, so Canteiro stays and Escritório is
            // left out.
            teste.Ao<FiltroForm>(f =>
            {
                f.Controls["amb_desc"].Text = "Ca";
                f.Controls["amb_desc_fim"].Text = "Cz";
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("exibirFiltroMenuItem").PerformClick();
            Assert.Equal("Canteiro", Assert.Single(Grid.GridControl.Rows.Cast<DataGridViewRow>()).Cells[2].Value);

            string arquivo = Path.GetTempFileName();
            teste.Ao<RadarExportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            // The test expects the export to hold only the filtered environment. After every
            // stored environment is deleted, importing brings back only Canteiro, with its code 2,
            // cost center and single history.
            Campo<MenuItem>("arquivoExportarMenuItem").PerformClick();
            foreach (var a in Biz.Busca())
                Biz.Exclui(a);
            teste.Ao<RadarImportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoImportarMenuItem").PerformClick();
            File.Delete(arquivo);

            var importado = Assert.Single(Biz.Busca());
            Assert.Equal(new object[] { (ushort) 2, "Canteiro", 3501 }, new object[] { importado.Codigo, importado.Descricao, importado.IdCentroCusto });
            Assert.Single(importado.Historicos);
        }

        [Fact]
        public void PermissaoCadastroTrabalhadorDecideAInclusao()
        {
            AbreEmpresa();
            Assert.True(Campo<MenuItem>("editarIncluirMenuItem").Enabled);
            // Removing this permission and opening the company again disables inclusion, so the
            // permission is read when the company opens.
            Repositorio.Exclui<Permissao>(0, 3501);
            AbreEmpresa();
            Assert.False(Campo<MenuItem>("editarIncluirMenuItem").Enabled);
        }
    }
}
