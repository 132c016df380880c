/*
 * Opens the accounting-values main form without a company and drives it through its controls. The
 * tests cover listing, insertion with suggested codes, item rules, reactivation history,
 * filtering, export and import, permissions and the duplicate-rubric warning. The constructor
 * builds the form as the entry point does, and each test first answers the open-company dialog
 * through AbreEmpresa. AdicionaItem fills rubric and operation and clicks add, and Ok saves.
 * Results are checked through the grid, the collected messages, and Biz, which builds a new
 * ValorContabilBiz on the open company at every read.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FPVlrCon;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using Xunit;

namespace FPVlrCon.Tests
{
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Valores Contábeis", Nome = "Valores Contábeis" };
            RadarInstance.Modulo = Modulo.FolhaPagamento;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        private WKGrid ItensGrid => Campo<WKGrid>("eventosGrid");

        /// <summary>
        /// Evaluated at each use, so it always works on the company open at that moment.
        /// </summary>
        private ValorContabilBiz Biz => new ValorContabilBiz(RadarInstance.EmpresaAtual);

        private void AbreEmpresa()
        {
            // The handler is set before the menu click that shows the dialog. It picks the first
            // company and accepts.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        private void AdicionaItem(string rubricas, TipoOperacao operacao)
        {
            Campo<EventoTextBoxSelecaoMultipla>("eventoTextBox").Text = rubricas;
            Campo<WK.Radar.Folha.Windows.TipoOperacaoComboBox>("tipoOperacaoComboBox").TipoOperacaoSelecionado = operacao;
            Campo<Button>("adicionarButton").PerformClick();
        }

        private void Ok() => Campo<Button>("okButton").PerformClick();

        private void Seleciona(int linha) => Grid.GridControl.Rows[linha].Selected = true;

        /// <summary>
        /// Builds an unsaved value with one item per event id. An inactive value is active from
        /// 2023-01-01 to 2023-06-30, and an active one gets DateTime.MinValue as its inactivation
        /// date.
        /// </summary>
        private static ValorContabil Valor(ushort codigo, bool inativo, params ushort[] eventos)
        {
            var valor = new ValorContabil { Codigo = codigo, Descricao = "Valor " + codigo };
            valor.Itens.AddRange(eventos.Select(e => new ItemValorContabil { IdEvento = e }));
            valor.SetEstado(new System.DateTime(2023, 1, 1), inativo ? new System.DateTime(2023, 6, 30) : System.DateTime.MinValue);
            return valor;
        }

        [Fact]
        public void AbrirEmpresaListaOsValoresComInativo()
        {
            AbreEmpresa();

            // Three values are listed, the inactive one included, and Inativo is the third column
            // header.
            Assert.Equal(3, Grid.RowCount);
            Assert.Equal("Salários e ordenados", Grid.GridControl.Rows[0].Cells[1].Value);
            Assert.Equal("Inativo", Grid.GridControl.Columns[2].HeaderText);
        }

        [Fact]
        public void IncluiValorComCodigoSugeridoEItens()
        {
            AbreEmpresa();
            // With three values stored, the form suggests code 4, and after saving it suggests 5.
            Assert.Equal("4", Campo<WKTextBox>("codigoTextBox").Text);
            Campo<WKTextBox>("descricaoTextBox").Text = "Encargos";
            AdicionaItem("", TipoOperacao.Soma);
            AdicionaItem("1", TipoOperacao.Nenhuma);
            // Both bad additions are refused in order: first the missing rubric, then the
            // operation Nenhuma.
            Assert.Equal(new[] { "Rubrica deve ser informada.", "Operação deve ser selecionada." }, ambiente.Mensagens);
            AdicionaItem("1", TipoOperacao.Subtracao);
            Ok();

            var valor = Biz.Existe(4);
            Assert.Equal("Encargos", valor.Descricao);
            // Rubric code 1 is stored as event id 4201.
            Assert.Equal(TipoOperacao.Subtracao, valor.Itens.Single(i => i.IdEvento == 4201).TipoOperacao);
            Assert.Equal(4, Grid.RowCount);
            Assert.Equal("5", Campo<WKTextBox>("codigoTextBox").Text);
        }

        [Fact]
        public void RubricaUsadaEmOutroValorPerguntaENaoGravaComNao()
        {
            AbreEmpresa();
            Campo<WKTextBox>("descricaoTextBox").Text = "Encargos";
            AdicionaItem("2", TipoOperacao.Soma);
            // Rubric 2 already belongs to another value. Answering No to the question cancels the
            // save, so code 4 does not exist afterwards.
            ambiente.Resposta = DialogResult.No;
            Ok();

            Assert.Contains("2 - Horas extras 50% (2 - Horas extras)", ambiente.Mensagens.Single());
            Assert.Null(Biz.Existe(4));
        }

        [Fact]
        public void CodigoExistenteDigitadoPassaAAlterarOValor()
        {
            AbreEmpresa();
            Campo<WKTextBox>("codigoTextBox").Text = "2";
            // Focus moves into the code box and out again. The asserted result is that the typed
            // code 2 loads that value for change.
            Campo<WKTextBox>("descricaoTextBox").Focus();
            Campo<WKTextBox>("codigoTextBox").Focus();
            Campo<WKTextBox>("descricaoTextBox").Focus();

            Assert.False(form.Editor.EmInclusao);
            Assert.Equal("Horas extras", Campo<WKTextBox>("descricaoTextBox").Text);
        }

        [Fact]
        public void AlteraCodigoRemoveItemEInativa()
        {
            AbreEmpresa();
            Seleciona(0);
            // The first value starts with one item. The test renames it to code 10, adds rubric 3,
            // removes the first item row and sets an inactivation date.
            Assert.Equal(1, ItensGrid.RowCount);
            Campo<WKTextBox>("novoCodigoTextBox").Text = "10";
            AdicionaItem("3", TipoOperacao.Soma);
            ItensGrid.GridControl.Rows[0].Selected = true;
            Campo<Button>("removerButton").PerformClick();
            var historico = Campo<HistoricoAtivacaoUserControl>("historicoAtivacaoUserControl");
            Ambiente.Campo<DataTextBox>(historico, "inativacaoDataTextBox").Text = "31/12/2023";
            Ok();

            var valor = Repositorio.Le<ValorContabil>(1, 1001);
            Assert.Equal(10, valor.Codigo);
            // Only event 4203 remains, and the value, now inactive, still counts as a grid row.
            Assert.Equal(new ushort[] { 4203 }, valor.Itens.Select(i => i.IdEvento));
            Assert.True(valor.Inativo);
            Assert.Equal(3, Grid.RowCount);
        }

        [Fact]
        public void ReativacaoGuardaOPeriodoInativadoEAlteraOAtual()
        {
            AbreEmpresa();
            var historico = Campo<HistoricoAtivacaoUserControl>("historicoAtivacaoUserControl");
            // Each call sets both dates, saves, and selects grid row 3, the fourth value, which
            // the first save creates.
            void Datas(string ativacao, string inativacao)
            {
                Ambiente.Campo<DataTextBox>(historico, "ativacaoDataTextBox").Text = ativacao;
                Ambiente.Campo<DataTextBox>(historico, "inativacaoDataTextBox").Text = inativacao;
                Ok();
                Seleciona(3);
            }
            Campo<WKTextBox>("descricaoTextBox").Text = "Encargos";
            // Three saves: an active period, then a reactivation left open, then its inactivation.
            // Both closed periods are kept in the history, while the combo lists only the earlier
            // one.
            Datas("01/03/2025", "30/06/2026");
            Datas("01/09/2026", "");
            Datas("01/09/2026", "31/12/2026");

            Assert.Empty(ambiente.Mensagens);
            Assert.Equal(new[] { "2025-03-01 2026-06-30", "2026-09-01 2026-12-31" },
                Biz.Existe(4).Historicos.Select(h => h.Ativacao.ToString("yyyy-MM-dd") + " " + h.Inativacao.ToString("yyyy-MM-dd")));
            Assert.Equal(new object[] { "01/03/2025 a 30/06/2026" }, Ambiente.Campo<ComboBox>(historico, "historicosComboBox").Items.Cast<object>());
        }

        [Fact]
        public void InativacaoAntesDaAtivacaoMostraAMensagemEMantemOValor()
        {
            AbreEmpresa();
            Campo<WKTextBox>("descricaoTextBox").Text = "Encargos";
            AdicionaItem("1", TipoOperacao.Soma);
            var historico = Campo<HistoricoAtivacaoUserControl>("historicoAtivacaoUserControl");
            Ambiente.Campo<DataTextBox>(historico, "ativacaoDataTextBox").Text = "01/05/2026";
            Ambiente.Campo<DataTextBox>(historico, "inativacaoDataTextBox").Text = "01/04/2026";
            Ok();

            // The date check rejects the save, so nothing is stored as code 4, and the typed
            // description and the item stay in the form.
            Assert.Equal(new[] { "A data de inativação não pode ser anterior à data de ativação." }, ambiente.Mensagens);
            Assert.Null(Biz.Existe(4));
            Assert.Equal("Encargos", Campo<WKTextBox>("descricaoTextBox").Text);
            Assert.Equal(1, ItensGrid.RowCount);
        }

        [Fact]
        public void FiltraPorRubricaEMostraFiltroNaBarra()
        {
            AbreEmpresa();
            ambiente.Ao<FiltroForm>(f =>
            {
                // The rubric field takes a comma list. Codes 2 and 3 leave two values, the first
                // being Horas extras, and the status bar flags the filter.
                f.Controls.Find("vlr_rbrcs", true)[0].Text = "2,3";
                ((Button) f.AcceptButton).PerformClick();
            });
            form.ExibeFiltro();

            Assert.Equal(2, Grid.RowCount);
            Assert.Equal("Horas extras", Grid.GridControl.Rows[0].Cells[1].Value);
            Assert.True(Campo<RadarStatusBar>("radarStatusBar").ExibirFiltro);
        }

        [Fact]
        public void ExportaOsFiltradosEImportaDeVolta()
        {
            AbreEmpresa();
            ambiente.Ao<FiltroForm>(f =>
            {
                f.Controls.Find("vlr_desc", true)[0].Text = "extras";
                ((Button) f.AcceptButton).PerformClick();
            });
            form.ExibeFiltro();
            // GetTempFileName creates the file, and it is deleted after the import.
            string arquivo = Path.GetTempFileName();
            ambiente.Ao<RadarExportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("exportarMenuItem").PerformClick();
            Assert.Contains("Horas extras", File.ReadAllText(arquivo));
            Assert.DoesNotContain("Adicionais", File.ReadAllText(arquivo));

            // Renumbering the exported value from code 2 to 7 makes the import add a fourth value
            // instead of meeting code 2.
            File.WriteAllText(arquivo, File.ReadAllText(arquivo).Replace("\"Codigo\": 2", "\"Codigo\": 7"));
            ambiente.Ao<RadarImportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("importarMenuItem").PerformClick();
            File.Delete(arquivo);

            Assert.Equal("Horas extras", Biz.Existe(7).Descricao);
            Assert.Equal(4, Biz.Busca().Length);
        }

        [Fact]
        public void SemInclusaoOsItensSoSaoVistos()
        {
            // Deleting permission 1002 from base 0 takes away insertion, which leaves the items
            // read-only and the add button off.
            Repositorio.Exclui<Permissao>(0, 1002);
            AbreEmpresa();

            Assert.True(RadarInstance.TemEmpresaAberta);
            Assert.True(Campo<ItensEditor>("eventosItemEditor").ReadOnly);
            Assert.False(Campo<Button>("adicionarButton").Enabled);
        }

        [Fact]
        public void DuplicidadeIgnoraOProprioEOsInativosEListaAte15Linhas()
        {
            // Twenty events, ids 3000 to 3019 with codes 100 to 119, feed the long duplicate list.
            for (ushort i = 0; i < 20; i++)
                Repositorio.Grava(1, 3000 + i, new Evento { Id = (ushort) (3000 + i), Codigo = (ushort) (100 + i), Descricao = "R" + i });
            AbreEmpresa();
            // Rubric 1 is used by this inactive value, and adding it to the first value later
            // raises no question, because inactive values and the value itself are ignored.
            var inativo = Valor(20, true, 4201);
            Biz.Grava(ref inativo);
            // Value 21 holds all twenty events, so adding codes 100 to 119 to the first value
            // meets twenty duplicates.
            var outro = Valor(21, false, Enumerable.Range(3000, 20).Select(i => (ushort) i).ToArray());
            Biz.Grava(ref outro);
            Seleciona(0);
            AdicionaItem("1", TipoOperacao.Soma);
            ambiente.Resposta = DialogResult.No;
            Ok();
            Assert.Empty(ambiente.Mensagens);

            Campo<WKTextBox>("novoCodigoTextBox").Text = "1";
            AdicionaItem(string.Join(",", Enumerable.Range(100, 20)), TipoOperacao.Soma);
            Ok();
            // Lines starting with 1 are the duplicated rubrics: fifteen are shown, followed by a
            // single ellipsis line, sixteen lines in all.
            var linhas = ambiente.Mensagens.Single().Split('\n').Where(l => l.StartsWith("1") || l == "...").ToList();
            Assert.Equal(16, linhas.Count);
            Assert.Equal("...", linhas.Last());
        }

        [Fact]
        public void RubricaJaListadaFicaNaInclusaoESubstituiNaAlteracao()
        {
            AbreEmpresa();
            // During insertion, rubric 1 is already in the list and keeps its Soma operation, and
            // only 4202 is added with Subtracao.
            AdicionaItem("1", TipoOperacao.Soma);
            AdicionaItem("1,2", TipoOperacao.Subtracao);
            var itens = (ItemValorContabil[]) ItensGrid.DataSource;
            Assert.Equal("4201 Soma,4202 Subtracao", string.Join(",", itens.Select(i => i.IdEvento + " " + i.TipoOperacao)));

            // Changing with row 0 selected and Subtracao chosen leaves both rows with Subtracao.
            ItensGrid.GridControl.Rows[0].Selected = true;
            Campo<WK.Radar.Folha.Windows.TipoOperacaoComboBox>("tipoOperacaoComboBox").TipoOperacaoSelecionado = TipoOperacao.Subtracao;
            Campo<Button>("alterarButton").PerformClick();
            itens = (ItemValorContabil[]) ItensGrid.DataSource;
            Assert.Equal(new ushort[] { 4201, 4202 }, itens.Select(i => i.IdEvento));
            Assert.All(itens, i => Assert.Equal(TipoOperacao.Subtracao, i.TipoOperacao));
        }

        [Fact]
        public void FiltroDeExportacaoSoAceitaOsIdsFiltrados()
        {
            // Only ValorContabil objects whose Id is in the list pass, and the string "2" fails
            // even though it reads as 2.
            var filtro = new ExportacaoValorContabilFiltro(new System.Collections.Generic.List<ushort> { 2 });

            Assert.True(filtro.EhValido(new ValorContabil { Id = 2 }));
            Assert.False(filtro.EhValido(new ValorContabil { Id = 3 }));
            Assert.False(filtro.EhValido("2"));
        }
    }
}
