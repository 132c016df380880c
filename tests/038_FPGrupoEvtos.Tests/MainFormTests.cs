/*
 * Exercises the rubric-group main form through its tree, grids, item editor and menus, and checks
 * the results through GrupoEventosBiz, the repository, the Log table and the stored eSocial
 * pending records. Each test calls Inicia, optionally with command-line arguments. Inicia sets the
 * static arguments, creates the form under the payroll module and opens the first company by
 * answering the company dialog in advance. Tests that prepare data in the repository do so before
 * Inicia, so the form loads it on opening. Dispose closes the form if one was made, then resets
 * the arguments and the environment.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using WK.Dados;
using WK.Radar;
using WK.Radar.eSocial;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace FPGrupoEvtos.Tests
{
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// Stays null until Inicia runs, which is why Dispose uses ?. for tests that fail before
        /// creating it.
        /// </summary>
        private MainForm form;

        private void Inicia(params string[] argumentos)
        {
            // As EntryPoint starts the program.
            RadarWinApp.Argumentos = argumentos;
            var app = new RadarWinApp { Titulo = "Grupos de Rubricas", Nome = "Grupos de Rubricas" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // Registered before the menu click, because the click is what shows the company
            // dialog.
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
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        /// <summary>
        /// A new instance on every access, bound to whatever company is open at that moment.
        /// </summary>
        private GrupoEventosBiz Biz => new GrupoEventosBiz(RadarInstance.EmpresaAtual);

        /// <summary>
        /// Reads the groups the editor currently lists, in display order, so tree selection and
        /// filters show up here.
        /// </summary>
        private List<GrupoEventos> Grupos => ((IEnumerable) form.Editor.DataSource).Cast<GrupoEventos>().ToList();

        private void Edita(ushort codigo)
        {
            Grid.GridControl.ClearSelection();
            // Relies on grid rows following the data-source order; for a code that is not listed
            // FindIndex returns -1, and the Rows lookup throws.
            Grid.GridControl.Rows[Grupos.FindIndex(g => g.Codigo == codigo)].Selected = true;
        }

        private void Ok() => Campo<Button>("okButton").PerformClick();

        private void Tipo(TipoGrupoEventos tipo) => Campo<BaseEnumComboBox>("tipoEnumComboBox").SelectedEnumValue = tipo;

        /// <summary>
        /// Fills the rubric, value type and operation, then clicks Adicionar; codigos may hold
        /// several comma-separated rubric codes, as in "3,1".
        /// </summary>
        private void AdicionaItem(string codigos, TipoValorEvento valor = TipoValorEvento.ValorBase, TipoOperacao operacao = TipoOperacao.Soma)
        {
            Campo<EventoTextBoxSelecaoMultipla>("rubricaTextBox").Text = codigos;
            Campo<TipoValorEventoComboBox>("tipoValorEventoComboBox").TipoValorEventoSelecionado = valor;
            Campo<WK.Radar.Folha.Windows.TipoOperacaoComboBox>("tipoOperacaoComboBox").TipoOperacaoSelecionado = operacao;
            Campo<Button>("adicionarButton").PerformClick();
        }

        /// <summary>
        /// The private list behind the item grid, holding only the items the screen shows.
        /// </summary>
        private List<ItemGrupoEventos> ItensNaTela => Campo<List<ItemGrupoEventos>>("listEventos");

        private static List<string> Log()
        {
            var lista = new List<string>();
            // Opens its own connection and returns this screen's Acao entries in insertion order
            // by rowid, so tests can compare whole sequences.
            using (var conexao = Repositorio.Abre())
            using (var comando = new SqliteCommand("SELECT Acao FROM Log WHERE Tipo = 'GruposEventos' ORDER BY rowid", conexao))
            using (var leitor = comando.ExecuteReader())
                while (leitor.Read())
                    lista.Add(leitor.GetString(0));
            return lista;
        }

        /// <summary>
        /// Flattens the events of all pending records of company 1; tests skip or count earlier
        /// entries to see only the new ones.
        /// </summary>
        private static List<EventoeSocial> Pendencias() =>
            Repositorio.Lista<RegistroeSocial>(1).SelectMany(r => r.Eventos).ToList();

        [Fact]
        public void AbrirEmpresaListaGruposPorTipoComOsDoSistema()
        {
            Inicia();
            // Four company groups, followed by system group 10001, listed last.
            Assert.Equal(new ushort[] { 1, 2, 3, 4, 10001 }, Grupos.Select(g => g.Codigo));
            Assert.True(Grupos.Last().GrupoSistema);
            var arvore = Campo<WKTreeView>("wkTreeView");
            Assert.Equal(7, arvore.Nodes[0].Nodes.Count);
            // Choosing the eSocial node among the seven type nodes leaves only group 4 in the
            // list.
            arvore.SelectedNode = arvore.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "eSocial");
            Assert.Equal(new ushort[] { 4 }, Grupos.Select(g => g.Codigo));
        }

        [Fact]
        public void IncluiGrupoComCodigoSugeridoItensSemRepetirELog()
        {
            Inicia();
            // The next free code, 5, is suggested; Ok with no name is refused and nothing is
            // stored.
            Assert.Equal("5", Campo<WKTextBox>("codigoTextBox").Text);
            Ok();
            Assert.Contains("Nome deve ser informado.", string.Join("\n", ambiente.Mensagens));
            Assert.Null(Biz.Existe(5));

            Campo<WKTextBox>("nomeTextBox").Text = "Novo";
            Campo<WKTextBox>("descricaoTextBox").Text = "Grupo novo";
            Tipo(TipoGrupoEventos.ContribuicaoSindical);
            AdicionaItem("3,1");
            AdicionaItem("1", TipoValorEvento.Referencia, TipoOperacao.Subtracao);
            // Two items remain: rubric 1 is not added a second time, and every stored item keeps
            // Soma, so the repeat's Subtracao is never applied.
            Assert.Equal(new ushort[] { 4201, 4203 }, ItensNaTela.Select(i => i.IdEvento));
            Ok();

            var grupo = Biz.Existe(5);
            Assert.Equal(TipoGrupoEventos.ContribuicaoSindical, grupo.TipoGrupoEventos);
            Assert.Equal(new ushort[] { 4201, 4203 }, grupo.GetItemsComposicao().Select(i => i.IdEvento));
            Assert.All(grupo.ItemsComposicao, i => Assert.Equal(TipoOperacao.Soma, i.TipoOperacao));
            // Exactly one log entry is written, for the inclusion.
            Assert.StartsWith("Inclusão: Cód.:  5, Nome:  Novo", Log().Single());
        }

        [Fact]
        public void IncluirComGrupoSelecionadoGravaOutroGrupo()
        {
            Inicia();
            // With group 2 selected, Incluir must start a new record on code 5 rather than
            // overwrite the selected group.
            Edita(2);
            Campo<MenuItem>("editarIncluirMenuItem").PerformClick();
            Assert.Equal("Inclusão", Campo<Label>("acaoLabel").Text);
            Assert.True(Campo<WKTextBox>("codigoTextBox").Enabled);
            Assert.Equal("5", Campo<WKTextBox>("codigoTextBox").Text);

            Campo<WKTextBox>("nomeTextBox").Text = "Novo";
            Ok();
            Assert.Equal("Novo", Biz.Existe(5).Nome);
            Assert.Equal("Horas extras", Biz.Existe(2).Nome);
        }

        [Fact]
        public void RubricaDigitadaNaLinhaNovaDepoisDeClicarUmaLinha()
        {
            Inicia();
            // An item is selected and Alterar pressed; adding rubric 3 must still append a third
            // line rather than replace the selected one.
            Edita(1);
            var itens = Campo<WKGrid>("eventosGrid");
            itens.GridControl.Rows[0].Selected = true;
            Campo<Button>("alterarButton").PerformClick();
            AdicionaItem("3");
            Assert.Equal(new ushort[] { 4201, 4202, 4203 }, ItensNaTela.Select(i => i.IdEvento));

            // An item row is clicked again before Incluir; the new group must hold only rubric 3,
            // with nothing carried over from group 1.
            itens.GridControl.Rows[0].Selected = true;
            Campo<MenuItem>("editarIncluirMenuItem").PerformClick();
            Campo<WKTextBox>("nomeTextBox").Text = "Novo";
            AdicionaItem("3");
            Ok();
            Assert.Equal(new ushort[] { 4203 }, Biz.Existe(5).GetItemsComposicao().Select(i => i.IdEvento));
        }

        [Fact]
        public void AlteraCodigoComLogDeParaEExcluiGrupoComum()
        {
            Inicia();
            Edita(2);
            Campo<WKTextBox>("novoCodigoTextBox").Text = "20";
            Ok();
            Assert.Equal("Horas extras", Biz.Existe(20).Nome);
            Assert.Null(Biz.Existe(2));
            // A code change writes two log entries, one for the values before and one for the
            // values after.
            Assert.Equal(new[] { "Alteração (de): Cód.:  2, Nome:  Horas extras", "Alteração (para): Cód.:  20, Nome:  Horas extras" }, Log());

            // System group 10001 cannot be deleted: the menu is hidden for it and shown again for
            // an ordinary group.
            Edita(10001);
            Assert.False(Campo<MenuItem>("editarExcluirMenuItem").Visible);
            Edita(20);
            Assert.True(Campo<MenuItem>("editarExcluirMenuItem").Visible);
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Assert.Null(Biz.Existe(20));
            Assert.StartsWith("Exclusão: Cód.:  20", Log().Last());
        }

        /// <summary>Group 3 holds the inactive item 3802, which the screen hides, and is opened.</summary>
        private void EditaGrupoComItemInativo()
        {
            // The inactive rubric is stored and added to the group with id 3801 before the form
            // starts, so the screen loads a group that already holds it.
            Repositorio.Grava(1, 3802, new Evento { Id = 3802, Codigo = 382, Descricao = "Gratificação extinta", Inativo = true });
            var grupo = Repositorio.Le<GrupoEventos>(1, 3801);
            grupo.AdicionaItemComposicao(new ItemGrupoEventos { IdEvento = 3802, TipoValorEvento = TipoValorEvento.ValorBase });
            Repositorio.Grava(1, 3801, grupo);
            Inicia();
            Edita(3);
        }

        [Fact]
        public void ItemInativoFicaOcultoEContinuaGravado()
        {
            EditaGrupoComItemInativo();
            // Only the active items are listed, and after the save the hidden item is written back
            // at the end.
            Assert.Equal(new ushort[] { 4203, 4201 }, ItensNaTela.Select(i => i.IdEvento));
            Campo<WKTextBox>("descricaoTextBox").Text = "Outra";
            Ok();
            Assert.Equal(new ushort[] { 4203, 4201, 3802 }, Biz.Existe(3).GetItemsComposicao().Select(i => i.IdEvento));
        }

        [Fact]
        public void ItemInativoGravadoUmaVezDepoisDeUmaGravacaoRecusada()
        {
            EditaGrupoComItemInativo();
            // Code 2 is taken, so the save is refused; the list must still lack the hidden item,
            // and the next save must store it once, not twice.
            Campo<WKTextBox>("novoCodigoTextBox").Text = "2";
            Ok();
            Assert.Equal(new[] { "Já existe um grupo de rubricas com o código 2." }, ambiente.Mensagens);
            Assert.Equal(new ushort[] { 4203, 4201 }, ItensNaTela.Select(i => i.IdEvento));

            Campo<WKTextBox>("novoCodigoTextBox").Text = "30";
            Ok();
            Assert.Equal(new ushort[] { 4203, 4201, 3802 }, Biz.Existe(30).GetItemsComposicao().Select(i => i.IdEvento));
        }

        [Fact]
        public void GrupoeSocialGeraPendenciasEAvisaRubricasEmOutroGrupo()
        {
            Inicia();
            // Pending events counted beforehand, so only those this change adds are examined.
            int seed = Pendencias().Count;
            Edita(4);
            // For an eSocial group the operation and value-type selectors are hidden and the
            // validity start date is shown.
            Assert.False(Campo<WK.Radar.Folha.Windows.TipoOperacaoComboBox>("tipoOperacaoComboBox").Visible);
            Assert.False(Campo<TipoValorEventoComboBox>("tipoValorEventoComboBox").Visible);
            Assert.True(Campo<DataTextBox>("inicioValidadeTextBox").Visible);
            Campo<WKGrid>("eventosGrid").GridControl.Rows[0].Selected = true;
            Campo<Button>("removerButton").PerformClick();
            AdicionaItem("3");
            Ok();
            Assert.Equal(new ushort[] { 4203 }, Biz.Existe(4).GetItemsComposicao().Select(i => i.IdEvento));
            // Removing one rubric and adding another produces an exclusion and then an inclusion
            // event, in that order.
            Assert.Equal(new[] { TipoOperacaoEvento.Exclusao, TipoOperacaoEvento.Inclusao }, Pendencias().Skip(seed).Select(p => p.OperacaoeSocial).ToArray());

            Edita(4);
            var grupo = Biz.Existe(4);
            // An included item is added directly in storage; the refresh reloads the form, and
            // generating pendencies then adds exactly one event.
            grupo.ItemsIncluidos.Add(new ItemGrupoEventos { IdEvento = 4201 });
            Repositorio.Grava(1, grupo.Id, grupo);
            Campo<MenuItem>("exibirAtualizarMenuItem").PerformClick();
            Edita(4);
            int antes = Pendencias().Count;
            Campo<MenuItem>("gerarPendenciaeSocialMenuItem").PerformClick();
            Assert.Equal(antes + 1, Pendencias().Count);
        }

        [Fact]
        public void FiltraPorRubricaEOperacao()
        {
            Inicia();
            // The filter form's rubric field is set, and the helper's FiltrarCampos is invoked by
            // reflection to apply it.
            form.GetFiltroForm().Controls.Find("grrb_rubs", true)[0].Text = "1";
            var filtroHelper = Ambiente.Campo(form, "filtroHelper");
            filtroHelper.GetType().GetMethod("FiltrarCampos").Invoke(filtroHelper, null);
            Assert.Equal(new ushort[] { 1, 3, 4, 10001 }, Grupos.Select(g => g.Codigo));
            ((ComboBox) form.GetFiltroForm().Controls.Find("grrb_tipOpe", true)[0]).SelectedItem = TipoOperacao.Subtracao;
            filtroHelper.GetType().GetMethod("FiltrarCampos").Invoke(filtroHelper, null);
            Assert.Equal(new ushort[] { 3 }, Grupos.Select(g => g.Codigo));
        }

        [Fact]
        public void ExportaEImportaGruposeSocial()
        {
            Inicia();
            string arquivo = Path.GetTempFileName();
            ambiente.Ao<RadarExportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("exportarGrupoeSocialMenuItem").PerformClick();
            // The export must hold the eSocial group's name; after group 4 is deleted through Biz,
            // the import brings it back with its single item, 4201.
            Assert.Contains("Salário eSocial", File.ReadAllText(arquivo));

            Biz.Exclui(Biz.Existe(4).Id);
            ambiente.Ao<RadarImportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("importarGrupoeSocialMenuItem").PerformClick();
            Assert.Equal(new ushort[] { 4201 }, Biz.Existe(4).GetItemsComposicao().Select(i => i.IdEvento));
        }

        [Fact]
        public void ComSEditaGruposDoSistemaComCodigosDoSistema()
        {
            // /S lists only system groups and suggests the next system code, 10002.
            Inicia("/S");
            Assert.Equal(new ushort[] { 10001 }, Grupos.Select(g => g.Codigo));
            Assert.Equal("10002", Campo<WKTextBox>("codigoTextBox").Text);
            Campo<WKTextBox>("nomeTextBox").Text = "Base FGTS";
            AdicionaItem("4");
            Ok();
            var grupo = Biz.ExisteSistema(10002);
            Assert.True(grupo.GrupoSistema);
            Assert.True(grupo.ItemsComposicao.Single().EhEventoPadrao);
            // The saved group is a system group with a default-rubric item, and no company-1 group
            // with code 10002 is created.
            Assert.Null(Repositorio.Lista<GrupoEventos>(1).FirstOrDefault(g => g.Codigo == 10002));
        }

        [Fact]
        public void SemPermissaoDeIncluirAListaDeItensFicaSomenteLeitura()
        {
            // Deleting permission 3802 keeps the screen available but makes the item editor
            // read-only; deleting 3801 as well turns PossuiPermissao false.
            Repositorio.Exclui<Permissao>(0, 3802);
            Inicia();
            Assert.True(form.PossuiPermissao());
            Assert.True(Campo<ItensEditor>("eventosItemEditor").ReadOnly);
            Repositorio.Exclui<Permissao>(0, 3801);
            Assert.False(form.PossuiPermissao());
        }

        [Fact]
        public void GrupoDoSistemaAlteradoSemSGuardaSoAsDiferencas()
        {
            Inicia();
            Edita(10001);
            // The second item of the system group is removed and rubric 3 added; the stored group
            // keeps the system composition and records the change in the included and excluded
            // lists.
            Campo<WKGrid>("eventosGrid").GridControl.Rows[1].Selected = true;
            Campo<Button>("removerButton").PerformClick();
            AdicionaItem("3");
            Ok();
            var grupo = Biz.Existe(10001);
            Assert.Equal(new ushort[] { 4201, 4202 }, grupo.ItemsComposicao.Select(i => i.IdEvento));
            Assert.Equal(new ushort[] { 4203 }, grupo.ItemsIncluidos.Select(i => i.IdEvento));
            Assert.Equal(new ushort[] { 4202 }, grupo.ItemsExcluidos.Select(i => i.IdEvento));
            // The system definition from BuscaSistema still has its two items.
            Assert.Equal(2, Biz.BuscaSistema().Single().ItemsComposicao.Count);
        }

        [Fact]
        public void AvisoDeRubricasRepetidasParaEm15LinhasNaoCancelaELogSoQuandoMuda()
        {
            // The fixture is built without the form: twenty rubrics, 5000 to 5019, in eSocial
            // group 50, and group 51 holding the same items.
            var biz = new GrupoEventosBiz(Repositorio.Le<Empresa>(0, 1));
            var eventos = Enumerable.Range(0, 20).Select(i => (ushort) (5000 + i)).ToList();
            foreach (var id in eventos)
                Repositorio.Grava(1, id, new Evento { Id = id, Codigo = id, Descricao = "R" + id });
            var outro = new GrupoEventos { Codigo = 50, Nome = "Outro", Tipo = TipoGrupoEventos.eSocial };
            outro.AdicionaItemComposicao(eventos.Select(id => new ItemGrupoEventos { IdEvento = id, TipoValorEvento = TipoValorEvento.Integral }).ToArray());
            biz.Grava(ref outro);
            var grupo = new GrupoEventos { Codigo = 51, Nome = "Novo", Tipo = TipoGrupoEventos.eSocial };
            grupo.AdicionaItemComposicao(outro.ItemsComposicao.ToArray());
            biz.Grava(ref grupo);

            Inicia();
            Edita(51);
            Campo<WKTextBox>("nomeTextBox").Text = "Novo 2";
            // Answering No cancels the save; the warning lists 15 lines starting with "50" and
            // then "...", so 20 repeats give 16 matching lines.
            ambiente.Resposta = DialogResult.No;
            Ok();
            var linhas = ambiente.Mensagens.Last().Split('\n').Where(l => l.StartsWith("50") || l.StartsWith("...")).ToList();
            Assert.Equal(16, linhas.Count);
            Assert.Equal("...", linhas.Last().Trim());
            Assert.Equal("Novo", Biz.Existe(51).Nome);

            // Yes lets the same save go through and leaves two log entries.
            ambiente.Resposta = DialogResult.Yes;
            Ok();
            Assert.Equal("Novo 2", Biz.Existe(51).Nome);
            Assert.Equal(2, Log().Count);
            Edita(51);
            // Saving again with nothing changed must not add a third log entry.
            Ok();
            Assert.Equal(2, Log().Count);
        }
    }
}
