/*
 * Drives the software-house registration window much as a user would: it opens a company, fills in
 * the editor's boxes, clicks OK, menu items and the history button, and then checks the messages
 * shown together with what the business layer reads back. The form is built the same way the
 * program's entry point builds it. Dialogs that open along the way are answered by handlers passed
 * to Ambiente.Ao before the click that opens them. Yes/No/Cancel questions are answered by setting
 * Resposta beforehand. The last test checks the history rules of SoftwareHouse directly, without
 * the window.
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
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using Xunit;

namespace MiraBex.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly Ambiente teste = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Nome = "Software Houses" };
            RadarInstance.Modulo = Modulo.SoftwareHouse;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            teste.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("sofHouseGrid");

        /// <summary>
        /// Created anew on each read, so it always works against the company that is open at that
        /// moment.
        /// </summary>
        private SoftwareHouseBiz Biz => new SoftwareHouseBiz(RadarInstance.EmpresaAtual);

        private void AbreEmpresa()
        {
            // The handler is set up before the menu click, so it is in place when the company
            // dialog opens. It picks the first company listed and accepts.
            teste.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        /// <summary>
        /// OnValidating and the other On… methods are protected on Control, so a focus-leave
        /// validation is simulated by calling them through reflection.
        /// </summary>
        private static void Evento(Control control, string metodo, EventArgs e) => typeof(Control).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });

        private void Seleciona(int linha)
        {
            // Clearing the selection first leaves exactly one row selected, which is the row the
            // edit and delete actions then work on.
            Grid.GridControl.ClearSelection();
            Grid.GridControl.Rows[linha].Selected = true;
        }

        /// <summary>
        /// The defaults form a valid record, so each rejection case changes just one argument and
        /// gets just one message.
        /// </summary>
        private void Preenche(string razaoSocial, string cnpj = "04.252.011/0001-10", string email = "ti@exemplo.com.br", TipoResponsavelGeracaoEvento tipo = TipoResponsavelGeracaoEvento.eSocial)
        {
            Campo<FilialTextBox>("codigoFilialTextBox").Text = "1";
            Campo<WKTextBox>("razaoSocialTextBox").Text = razaoSocial;
            Campo<MascaraTextBox>("cnpjTextBox").Text = cnpj;
            Campo<WKTextBox>("contatoTextBox").Text = "Ana";
            Campo<WKTextBox>("dddTelefoneTextBox").Text = "11";
            Campo<WKTextBox>("telefoneTextBox").Text = "5555-0000";
            Campo<WKTextBox>("emailTextBox").Text = email;
            Campo<TipoResponsavelGeracaoEventoCheckableComboBox>("tipoResponsavelGeracaoEventoCheckableComboBox").ItensSelecionados = tipo;
            Campo<DataTextBox>("historicoTextBox").Text = "03/2025";
        }

        private void Ok() => Campo<Button>("okButton").PerformClick();

        [Fact]
        public void AbrirEmpresaListaEIncluiComCodigoSugeridoEPrimeiroHistorico()
        {
            AbreEmpresa();
            // The open company already has two software houses, which is why the suggested code
            // for a new one is 3.
            Assert.Equal(2, Grid.RowCount);
            // Reads columns 1, 5, 7, 8 and 9 of the first row: name, phone formatted as
            // DDD-number, events, a yes/no column and the first history month.
            Assert.Equal(new object[] { "Matriz", "11-3333-4444", "eSocial, EFD-Reinf", "Não", "01/2024" },
                new[] { 1, 5, 7, 8, 9 }.Select(c => Grid.GridControl.Rows[0].Cells[c].Value));
            Assert.Equal("3", Campo<WKTextBox>("codigoTextBox").Text);
            Preenche("Nova Sistemas");
            Ok();

            Assert.Empty(teste.Mensagens);
            var nova = Biz.Existe(3);
            Assert.Equal(new object[] { "Nova Sistemas", (ushort) 1, "Ana", (ushort) 11, TipoResponsavelGeracaoEvento.eSocial },
                new object[] { nova.RazaoSocial, nova.IdFilial, nova.Contato, nova.Telefone.DDD, nova.TipoResponsavelGeracaoEvento });
            // The month typed in historicoTextBox becomes the start of the record's only history
            // entry.
            Assert.Equal(new MesAno(3, 2025), Assert.Single(nova.Historicos).Inicio);
            Assert.Equal(3, Grid.RowCount);
            // After saving, the editor goes back to inclusion and suggests the next code.
            Assert.Equal("4", Campo<WKTextBox>("codigoTextBox").Text);
        }

        [Fact]
        public void RecusaEmailObrigacaoECnpj()
        {
            AbreEmpresa();
            // Each of the four attempts has one invalid field, and each produces exactly one
            // message in the order shown below.
            Preenche("X", email: "sem-arroba");
            Ok();
            Preenche("X", tipo: TipoResponsavelGeracaoEvento.Nenhum);
            Ok();
            Preenche("X", cnpj: "");
            Ok();
            Preenche("X", cnpj: "11.222.333/0001-81");
            Ok();

            Assert.Equal(new[] { "Email válido deve ser informado.", "Evento deve ser informado.", "CNPJ deve ser informado.",
                "As informações da EMPRESA EXEMPLO S.A. são geradas automaticamente no registro S-1000." }, teste.Mensagens);
            // None of the four attempts saved anything.
            Assert.Equal(2, Biz.Busca().Length);
        }

        [Fact]
        public void CodigoExistenteNaInclusaoAbreORegistroEAlteraComNovoCodigo()
        {
            AbreEmpresa();
            var codigo = Campo<WKTextBox>("codigoTextBox");
            codigo.Text = "2";
            // Typing a code that already exists and validating the box switches the editor from
            // inclusion to editing that record.
            Evento(codigo, "OnValidating", new System.ComponentModel.CancelEventArgs());
            Assert.False(form.Editor.EmInclusao);
            Assert.Equal("Folha Certa Informática", Campo<WKTextBox>("razaoSocialTextBox").Text);

            Campo<WKTextBox>("novoCodigoTextBox").Text = "20";
            Campo<WKTextBox>("contatoTextBox").Text = "Rita";
            // Answers Yes to the question about saving without a new history. The save then moves
            // the record to code 20 and also updates its single history entry.
            teste.Resposta = DialogResult.Yes;
            Ok();

            Assert.Contains("Deseja efetuar a gravação das alterações efetuadas sem a gravação de um novo histórico?", teste.Mensagens);
            var alterada = Biz.Existe(20);
            Assert.Equal("Rita", alterada.Contato);
            Assert.Equal("Rita", Assert.Single(alterada.Historicos).Contato);
            Assert.Null(Biz.Existe(2));
        }

        [Fact]
        public void NaoCriaNovoHistoricoPedeUmDaListaECancelarNaoGrava()
        {
            AbreEmpresa();
            // OK on an unchanged record asks nothing.
            Seleciona(0);
            Ok();
            Assert.Empty(teste.Mensagens);
            Seleciona(0);
            Campo<WKTextBox>("contatoTextBox").Text = "Outro";
            // Cancel on the history question leaves the stored contact as it was.
            teste.Resposta = DialogResult.Cancel;
            Ok();
            Assert.Equal("Marta Reis", Biz.Existe(1).Contato);

            // No leads to the history list. The handler adds an entry starting 07/2025 there and
            // confirms, and the save then applies the new contact to that entry.
            teste.Resposta = DialogResult.No;
            teste.Ao<ListaHistoricoSoftwareHouseForm>(f =>
            {
                ((DataTextBox) Ambiente.Campo(f, "inicioTextBox")).Text = "07/2025";
                ((Button) Ambiente.Campo(f, "incluirButton")).PerformClick();
                ((Button) Ambiente.Campo(f, "okButton")).PerformClick();
            });
            Ok();

            var alterada = Biz.Existe(1);
            Assert.Equal(new[] { "Marta Reis", "Outro" }, alterada.Historicos.Select(h => h.Contato));
            Assert.Equal(new MesAno(7, 2025), alterada.UltimoHistorico);
            Assert.Equal("Outro", alterada.Contato);
        }

        [Fact]
        public void BotaoDeHistoricoListaIncluiEExcluiEntradas()
        {
            AbreEmpresa();
            Seleciona(0);
            // The handler must be in place before the history button is clicked.
            teste.Ao<ListaHistoricoSoftwareHouseForm>(f =>
            {
                var grid = (WKGrid) Ambiente.Campo(f, "historicosGrid");
                Assert.Equal(1, grid.RowCount);
                ((DataTextBox) Ambiente.Campo(f, "inicioTextBox")).Text = "02/2025";
                ((Button) Ambiente.Campo(f, "incluirButton")).PerformClick();
                // After the inclusion, row 0 is the entry that was there before. Deleting it
                // leaves only the 02/2025 entry, as the final assertion shows.
                grid.GridControl.ClearSelection();
                grid.GridControl.Rows[0].Selected = true;
                ((Button) Ambiente.Campo(f, "excluirButton")).PerformClick();
                ((Button) Ambiente.Campo(f, "okButton")).PerformClick();
            });
            ((Button) form.Controls.Find("historicoTextBoxHistoricoButton", true).Single()).PerformClick();
            Ok();

            Assert.Equal(new MesAno(2, 2025), Assert.Single(Biz.Existe(1).Historicos).Inicio);
        }

        [Fact]
        public void ExcluiFiltraExportaEImporta()
        {
            AbreEmpresa();
            Seleciona(1);
            // Yes confirms the deletion that the menu item asks about.
            teste.Resposta = DialogResult.Yes;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Assert.Null(Biz.Existe(2));
            Assert.Equal(1, Grid.RowCount);

            // Writes a second record straight into the repository, copied from 3101 with a new id,
            // code 2, another name and Reinf events, so that the filter has something to exclude.
            Repositorio.Grava(1, 3102, Repositorio.Le<SoftwareHouse>(1, 3101).Also(s => { s.Id = 3102; s.Codigo = 2; s.RazaoSocial = "Outra"; s.TipoResponsavelGeracaoEvento = TipoResponsavelGeracaoEvento.Reinf; }));
            Campo<MenuItem>("exibirAtualizarMenuItem").PerformClick();
            // The filter keeps only the eSocial records, so the Reinf copy drops out of the grid.
            teste.Ao<FiltroForm>(f =>
            {
                ((CheckableTextBox<TipoResponsavelGeracaoEvento>) f.Controls.Find("sof_evt", true).Single()).ItensSelecionados = new[] { TipoResponsavelGeracaoEvento.eSocial };
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("exibirFiltroMenuItem").PerformClick();
            Assert.Equal("Sistemas Horizonte Ltda", Assert.Single(Grid.GridControl.Rows.Cast<DataGridViewRow>()).Cells[2].Value);

            string arquivo = Path.GetTempFileName();
            teste.Ao<RadarExportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoExportarMenuItem").PerformClick();
            // The record is removed from storage before the import, so the only way it can come
            // back is through the exported file.
            Repositorio.Exclui<SoftwareHouse>(1, 3101);
            teste.Ao<RadarImportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoImportarMenuItem").PerformClick();
            File.Delete(arquivo);

            Assert.Equal(new[] { "Outra", "Sistemas Horizonte Ltda" }, Biz.Busca().Select(s => s.RazaoSocial).OrderBy(s => s));
        }

        [Fact]
        public void PermissaoDecideAInclusao()
        {
            AbreEmpresa();
            Assert.True(Campo<MenuItem>("editarIncluirMenuItem").Enabled);
            // With the permission record gone, reopening the company disables inclusion.
            Repositorio.Exclui<Permissao>(0, 3101);
            AbreEmpresa();
            Assert.False(Campo<MenuItem>("editarIncluirMenuItem").Enabled);
        }

        [Fact]
        public void HistoricoRegrasDoRegistro()
        {
            var softwareHouse = new SoftwareHouse { Id = 1, RazaoSocial = "A" };
            // With no history, the last history is MesAno.MinValue.
            Assert.Equal(MesAno.MinValue, softwareHouse.UltimoHistorico);
            softwareHouse.AdicionaHistorico(new HistoricoSoftwareHouse { Inicio = new MesAno(1, 2025), RazaoSocial = "A" });
            softwareHouse.AdicionaHistorico(new HistoricoSoftwareHouse { Inicio = new MesAno(5, 2025), RazaoSocial = "B" });
            // A second entry with the same start month replaces the first one, so B disappears and
            // C stays.
            softwareHouse.AdicionaHistorico(new HistoricoSoftwareHouse { Inicio = new MesAno(5, 2025), RazaoSocial = "C" });

            Assert.Equal(new[] { "A", "C" }, softwareHouse.Historicos.Select(h => h.RazaoSocial));
            // GetHistorico returns the entry in force at the given month: 04/2025 falls under the
            // entry that starts 01/2025. A month before every entry gets null.
            Assert.Equal("A", softwareHouse.GetHistorico(new MesAno(4, 2025)).RazaoSocial);
            Assert.Null(softwareHouse.GetHistorico(new MesAno(12, 2024)));
            // Applying the entry in force at MaxValue copies the latest entry's data onto the
            // record.
            softwareHouse.AplicaHistorico(softwareHouse.GetHistorico(MesAno.MaxValue));
            Assert.Equal("C", softwareHouse.RazaoSocial);
            Assert.Equal(new MesAno(5, 2025), softwareHouse.UltimoHistorico);
        }
    }

    internal static class Extensoes
    {
        /// <summary>
        /// Runs the action on the value and returns the same value, so that an object can be
        /// changed in the middle of an expression.
        /// </summary>
        public static T Also<T>(this T valor, Action<T> acao)
        {
            acao(valor);
            return valor;
        }
    }
}
