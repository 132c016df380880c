/*
 * Drives the responsible-persons main form the way a user would, one xUnit instance per test,
 * against data provided by `Ambiente`. The constructor builds and shows the form the way start-up
 * does. Each test opens the first company through the dialog handler, fills named controls found
 * by field name, clicks OK and then checks both the grid and the records read back through
 * `ResponsavelBiz`. Messages shown during a test are collected in `ambiente.Mensagens`, and
 * `ambiente.Resposta` sets the answer given to questions. The form must be disposed before the
 * environment.
 */
using System.Linq;
using System.Windows.Forms;
using DFResp;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace DFResp.Tests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own form and environment,
    /// and `Dispose` tears them down in reverse order.
    /// </summary>
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Responsáveis", Nome = "Responsáveis" };
            // The module is set before `CriaMainForm`, matching the start-up order, so the form is
            // created with it already in place.
            RadarInstance.Modulo = Modulo.Geral;
            // `CriaMainForm` takes the form type and returns a base type, hence the cast back to
            // this program's `MainForm`.
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            // The form goes first, while the environment it was built in still exists.
            form.Dispose();
            ambiente.Dispose();
        }

        /// <summary>
        /// Reads a member of the form by its field name, so a renamed control breaks the tests that
        /// use it.
        /// </summary>
        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        private void AbreEmpresa()
        {
            // The handler is registered before the menu click, because the dialog opens inside
            // `PerformClick`; it picks the first listed company and presses the dialog's accept
            // button.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        /// <summary>
        /// Built on every access against the currently open company, so it is only meaningful after
        /// `AbreEmpresa`.
        /// </summary>
        private ResponsavelBiz Biz => new ResponsavelBiz(RadarInstance.EmpresaAtual);

        /// <summary>
        /// `Single` throws if no record has the code or if two share it, so it also checks that
        /// codes are unique.
        /// </summary>
        private Responsavel Busca(ushort codigo) => Biz.Busca().Single(r => r.Codigo == codigo);

        /// <summary>
        /// Selecting a grid row is what loads that record into the editor; unselected rows are not
        /// shown.
        /// </summary>
        private void Seleciona(int linha) => Grid.GridControl.Rows[linha].Selected = true;

        private void Ok() => Campo<WKButton>("okButton").PerformClick();

        [Fact]
        public void AbrirEmpresaListaOsResponsaveisESugereOMenorCodigoLivre()
        {
            // Adds a third record with code 4 before the company opens, so the existing codes are
            // 1, 2 and 4 and the smallest free code is 3, not 5.
            WK.Dados.Repositorio.Grava(1, 9, new Responsavel { Id = 9, Codigo = 4, Nome = "Quarto" });
            AbreEmpresa();

            // Two records already exist plus the one written above, so three rows.
            Assert.Equal(3, Grid.RowCount);
            Assert.Equal("Contabilidade Exemplo Ltda", Grid.GridControl.Rows[0].Cells[1].Value);
            // Codes {1, 2, 4} leave 3 as the lowest gap, which is the code suggested for a new
            // record.
            Assert.Equal("3", Campo<WKTextBox>("codigoTextBox").Text);
        }

        [Fact]
        public void IncluiEAlteraUmResponsavel()
        {
            AbreEmpresa();
            Campo<WKTextBox>("nomeTextBox").Text = "João Pereira";
            Campo<TipoInscricaoComboBox>("tipoInscricaoComboBox").TipoInscricaoSelecionada = TipoInscricao.CPF;
            // Right after choosing CPF, the plain CAGED checkbox is disabled while the other
            // checkboxes in this test remain settable.
            Assert.False(Campo<CheckBox>("respEnvioCAGEDCheckBox").Enabled);
            Campo<MascaraTextBox>("inscricaoMascaraTextBox").Text = "529.982.247-25";
            Campo<WKTextBox>("cidadeTextBox").Text = "Campinas";
            Campo<WKTextBox>("foneDDDTextBox").Text = "19";
            Campo<WKTextBox>("foneFoneTextBox").Text = "32550000";
            Campo<WKTextBox>("contatoTextBox").Text = "Ana";
            Campo<DataTextBox>("dataNascimentoTextBox").Text = "10/02/1975";
            Campo<WKTextBox>("emailTextBox").Text = "joao@exemplo.com.br";
            Campo<CheckBox>("respPEnvioDIRFCheckBox").Checked = true;
            Campo<CheckBox>("respEnvioNISCheckBox").Checked = true;
            Campo<CheckBox>("respInfoESocialCheckBox").Checked = true;
            Ok();

            // No message at all means no question was asked; e-mail is filled, so the empty-e-mail
            // question does not come up.
            Assert.Empty(ambiente.Mensagens);
            // The new record took the suggested code 3.
            var joao = Busca(3);
            Assert.Equal(TipoInscricao.CPF, joao.TipoInscricao);
            Assert.Equal("529.982.247-25", joao.NumeroInscricao);
            Assert.Equal(new System.DateTime(1975, 2, 10), joao.DataNascimento);
            Assert.Equal("32550000", joao.Fone);
            // A principal flag implies the plain one.
            Assert.Equal(TipoDocumento.DIRF, joao.PrincipalResponsavelEnvio);
            // The plain flags hold DIRF from the principal checkbox together with the NIS set
            // directly.
            Assert.Equal(TipoDocumento.DIRF | TipoDocumento.NIS, joao.ResponsavelEnvio);
            Assert.Equal(TipoDocumento.eSocial, joao.ResponsavelInformacao);
            // After a successful save the form returns to inclusion and suggests the next free
            // code, now 4 because 1 to 3 are taken.
            Assert.True(form.Editor.EmInclusao);
            Assert.Equal("4", Campo<WKTextBox>("codigoTextBox").Text);

            // The third row is the record just included; selecting it loads it, as the mask text
            // shown next confirms.
            Seleciona(2);
            Assert.Equal("529.982.247-25", Campo<MascaraTextBox>("inscricaoMascaraTextBox").Text);
            Campo<WKTextBox>("nomeTextBox").Text = "João P. Pereira";
            Ok();

            Assert.Equal("João P. Pereira", Busca(3).Nome);
            // Still three records, so saving a selected record updates it instead of adding a
            // copy.
            Assert.Equal(3, Biz.Busca().Count);
        }

        [Fact]
        public void EmailVazioPerguntaENaoGravaComNao()
        {
            AbreEmpresa();
            // Answering No to the empty e-mail question must cancel the save.
            ambiente.Resposta = DialogResult.No;
            Campo<WKTextBox>("nomeTextBox").Text = "Sem e-mail";
            Ok();

            // Exactly one message, and it mentions e-mail.
            Assert.Contains("e-mail", Assert.Single(ambiente.Mensagens));
            // The count stays at the two records that already existed.
            Assert.Equal(2, Biz.Busca().Count);
            // Focus moves to the e-mail box so the user can fill it in.
            Assert.Same(Campo<WKTextBox>("emailTextBox"), form.ActiveControl);
        }

        [Fact]
        public void PrincipalDeOutroResponsavelPerguntaESubstitui()
        {
            AbreEmpresa();
            Campo<WKTextBox>("nomeTextBox").Text = "Nova Contabilidade";
            Campo<WKTextBox>("emailTextBox").Text = "nova@exemplo.com.br";
            // Record 1 already holds the principal CAGED flag, so checking it here asks at once,
            // and the single message names the current holder.
            Campo<CheckBox>("respPEnvioCAGEDCheckBox").Checked = true;
            Assert.Contains("Contabilidade Exemplo Ltda", Assert.Single(ambiente.Mensagens));
            // Once principal CAGED is checked, the plain CAGED checkbox is disabled.
            Assert.False(Campo<CheckBox>("respEnvioCAGEDCheckBox").Enabled);

            // From here the question about RAIS is answered No, which must undo the check.
            ambiente.Resposta = DialogResult.No;
            var rais = Campo<CheckBox>("respPEnvioRAISCheckBox");
            rais.Checked = true;
            // The refused principal checkbox unchecks itself, and the plain RAIS checkbox stays
            // available.
            Assert.False(rais.Checked);
            Assert.True(Campo<CheckBox>("respEnvioRAISCheckBox").Enabled);
            Ok();

            // The accepted replacement moves principal CAGED to the new record with code 3.
            Assert.Equal(TipoDocumento.CAGED, Busca(3).PrincipalResponsavelEnvio);
            var antigo = Busca(1);
            // Record 1 keeps only the principal flag that was refused (RAIS) and keeps CAGED among
            // its plain flags.
            Assert.Equal(TipoDocumento.RAIS, antigo.PrincipalResponsavelEnvio);
            Assert.True(antigo.ResponsavelEnvio.HasFlag(TipoDocumento.CAGED));
        }

        [Fact]
        public void PrincipalSubstituidoSoSaiNaGravacaoQuePassa()
        {
            AbreEmpresa();
            // Code 1 already exists, so this save must fail after the replacement of the principal
            // was accepted.
            Campo<WKTextBox>("codigoTextBox").Text = "1";
            Campo<WKTextBox>("nomeTextBox").Text = "Nova Contabilidade";
            Campo<WKTextBox>("emailTextBox").Text = "nova@exemplo.com.br";
            Campo<CheckBox>("respPEnvioCAGEDCheckBox").Checked = true;
            Ok();

            // The duplicate-code message comes last, after the replacement question.
            Assert.Equal("Já existe um responsável com o código 1.", ambiente.Mensagens.Last());
            // The failed save has not taken principal CAGED away from record 1, and no record was
            // added.
            Assert.True(Busca(1).PrincipalResponsavelEnvio.HasFlag(TipoDocumento.CAGED));
            Assert.Equal(2, Biz.Busca().Count);

            // With a free code the same pending replacement is applied: the new record gets the
            // flag and record 1 loses it.
            Campo<WKTextBox>("codigoTextBox").Text = "3";
            Ok();
            Assert.Equal(TipoDocumento.CAGED, Busca(3).PrincipalResponsavelEnvio);
            Assert.False(Busca(1).PrincipalResponsavelEnvio.HasFlag(TipoDocumento.CAGED));
        }

        [Fact]
        public void SubstituicaoDePrincipalDeInformacaoSaiAoMostrarOutroRegistro()
        {
            AbreEmpresa();
            // CPF is selected first, then the principal DIRF information flag that record 2 holds
            // is checked; the question names its current holder.
            Campo<TipoInscricaoComboBox>("tipoInscricaoComboBox").TipoInscricaoSelecionada = TipoInscricao.CPF;
            Campo<CheckBox>("respPInfoDIRFCheckBox").Checked = true;
            Assert.Contains("Maria Oliveira", Assert.Single(ambiente.Mensagens));

            // Showing another record drops the replacement that was pending for the unsaved new
            // record.
            Seleciona(0);
            Campo<WKTextBox>("nomeTextBox").Text = "Contabilidade Exemplo S.A.";
            Ok();

            Assert.Equal("Contabilidade Exemplo S.A.", Busca(1).Nome);
            // Saving record 1 afterwards leaves record 2 with its principal DIRF information flag.
            Assert.Equal(TipoDocumento.DIRF, Busca(2).PrincipalResponsavelInformacao);
        }

        [Fact]
        public void MostrarEDesmarcarOProprioPrincipalNaoPergunta()
        {
            AbreEmpresa();
            // Row 0 is record 1, which already holds principal CAGED, as the checked box shows.
            Seleciona(0);
            var caged = Campo<CheckBox>("respPEnvioCAGEDCheckBox");
            Assert.True(caged.Checked);
            caged.Checked = false;
            // Unchecking and rechecking the record's own principal flag raises no question,
            // because nobody else holds it.
            caged.Checked = true;

            Assert.Empty(ambiente.Mensagens);
        }

        [Fact]
        public void LimparVoltaParaUmNovoRegistro()
        {
            AbreEmpresa();
            // Selecting a saved record leaves inclusion mode.
            Seleciona(1);
            Assert.False(form.Editor.EmInclusao);
            // Clear empties the fields and goes back to inclusion with the lowest free code, 3.
            Campo<MenuItem>("editarLimparMenuItem").PerformClick();

            Assert.True(form.Editor.EmInclusao);
            Assert.Equal(string.Empty, Campo<WKTextBox>("nomeTextBox").Text);
            Assert.Equal("3", Campo<WKTextBox>("codigoTextBox").Text);
        }
    }
}
