/*
 * Drives the preliminary-admission main form end to end through its menus, grid and input boxes,
 * and checks the results both on screen and through AdmissaoPreliminarBiz. The constructor builds
 * and shows the form through Abre. Dispose then closes it with Fecha, clears the static
 * RadarWinApp.Argumentos and disposes the Ambiente, in that order. Dialogs the form opens are
 * answered in advance with ambiente.Ao callbacks, which must be registered before the click that
 * shows them. Messages shown to the user accumulate in ambiente.Mensagens for assertions, and
 * controls are looked up by their field names on the form.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WK.Dados;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.eSocial.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Forms;
using Xunit;

namespace DFAdmPre.Tests
{
    /// <summary>
    /// xUnit builds one instance per test and calls Dispose after it, so every test starts with a
    /// new environment and a new form.
    /// </summary>
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// Reassigned by Abre, so a test can close the form and open another one within the same
        /// test.
        /// </summary>
        private MainForm form;

        public MainFormTests()
        {
            Abre();
        }

        private void Abre()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Admissões Preliminares", Nome = "Admissões Preliminares" };
            // Set before CriaMainForm so that the eSocial module is already current when the form
            // is created.
            RadarInstance.Modulo = Modulo.eSocial;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
        }

        public void Dispose()
        {
            Fecha();
            // Argumentos is static, so it is emptied here to keep arguments set by one test from
            // reaching the next.
            RadarWinApp.Argumentos = new string[0];
            ambiente.Dispose();
        }

        private void Fecha()
        {
            // The form and its editor never leave RadarInstance.InicializouEmpresa (one form lives as long as the program).
            var campo = typeof(RadarInstance).GetField("InicializouEmpresa", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            // The backing delegate of the static event is read by reflection; it is null when
            // nothing is subscribed, which the ?. and the empty array cover.
            var handler = (System.Delegate) campo.GetValue(null);
            foreach (var d in handler?.GetInvocationList() ?? new System.Delegate[0])
                if (d.Target == form || d.Target == form.Editor)
                    RadarInstance.InicializouEmpresa -= (EmpresaEventHandler) d;
            form.Dispose();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("wkGrid");

        /// <summary>
        /// A new instance is built on every access, so it always reads through whichever company is
        /// current at that moment.
        /// </summary>
        private AdmissaoPreliminarBiz Biz => new AdmissaoPreliminarBiz(RadarInstance.EmpresaAtual);

        private void AbreEmpresa()
        {
            // Registered before the menu click because the click is what shows AbrirEmpresaForm;
            // the callback picks the first listed company and accepts the dialog.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        /// <summary>
        /// Only sets this row's Selected flag and does not clear other rows, so tests call
        /// ClearSelection first where an earlier selection must be dropped.
        /// </summary>
        private void Seleciona(int linha) => Grid.GridControl.Rows[linha].Selected = true;

        /// <summary>
        /// Fills every field a valid inclusion needs and takes only the CPF from the caller, so a
        /// test can vary that one field or break another afterwards.
        /// </summary>
        private void Preenche(string cpf)
        {
            Campo<FilialTextBox>("filialTextBox").Text = "1";
            Campo<WKTextBox>("nomeTextBox").Text = "Karina Lopes";
            Campo<DataTextBox>("dataNascimentoTextBox").Text = "10/05/1993";
            Campo<DataTextBox>("dataAdmissaoTextBox").Text = "01/03/2025";
            Campo<CategoriaTextBox>("categoriaTextBox").Text = "1";
            Campo<VinculoTextBox>("vinculoTextBox").Text = "10";
            Campo<TipoCategoriaeSocialTextBox>("categoriaESocialTextBox").Text = "101";
            Campo<MascaraTextBox>("CPFTextBox").Text = cpf;
            Campo<TipoContratoComboBox>("tipoContratoComboBox").TipoContratoSelecionado = TipoContrato.Indeterminado;
            // Uses the Brazilian format, with a dot for thousands and a comma for decimals; the
            // inclusion test expects it stored as 2750.
            Campo<WKValorTextBox>("valorSalarioTextBox").Text = "2.750,00";
        }

        private void Ok() => Campo<WKButton>("okButton").PerformClick();

        [Fact]
        public void AbrirEmpresaListaAsAdmissoesESugereOCodigo()
        {
            AbreEmpresa();

            // The fixture holds codes 1 to 3, so after the company opens the form suggests 4 as
            // the next code.
            Assert.Equal(3, Grid.RowCount);
            Assert.Equal("Helena Duarte", Grid.GridControl.Rows[0].Cells[3].Value);
            Assert.Equal("Matriz", Grid.GridControl.Rows[0].Cells[1].Value);
            Assert.Equal("1 - Ana Souza", Grid.GridControl.Rows[1].Cells[7].Value);
            Assert.Equal("4", Campo<WKTextBox>("codigoTextBox").Text);
        }

        [Fact]
        public void IncluiAdmissaoERecusaCpfInvalido()
        {
            AbreEmpresa();
            // This CPF fails the check-digit validation, so the save stops with a single message
            // and code 4 is never written.
            Preenche("123.456.789-00");
            Ok();
            Assert.Equal(new[] { "Campo \"CPF\" inválido." }, ambiente.Mensagens);
            Assert.Null(Biz.Existe(4));

            // Only the CPF is corrected; the other values from Preenche are still on screen after
            // the refused save.
            Campo<MascaraTextBox>("CPFTextBox").Text = "935.411.347-80";
            Ok();
            var adm = Biz.Existe(4);
            Assert.Equal("Karina Lopes", adm.Nome);
            Assert.Equal(1, adm.IdFilial);
            Assert.Equal(TipoCategoriaeSocial.Empregado, adm.CodigoCategoriaESocial);
            Assert.Equal(2750m, adm.ValorSalario);
            // After the save the grid shows four rows and the form goes back to inclusion with the
            // next code, 5.
            Assert.Equal(4, Grid.RowCount);
            Assert.Equal("5", Campo<WKTextBox>("codigoTextBox").Text);
        }

        [Fact]
        public void CodigoExistenteAbreORegistro()
        {
            AbreEmpresa();
            var codigo = Campo<WKTextBox>("codigoTextBox");
            codigo.Text = "3";
            // Setting Text does not raise Validating, so the private handler is invoked by
            // reflection with a new CancelEventArgs.
            typeof(MainForm).GetMethod("codigoTextBox_Validating", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { codigo, new System.ComponentModel.CancelEventArgs() });

            // An existing code takes the editor out of inclusion and loads that record's fields.
            Assert.False(form.Editor.EmInclusao);
            Assert.Equal("Joana Prado", Campo<WKTextBox>("nomeTextBox").Text);
        }

        [Fact]
        public void TipoDeContratoTravaCampos()
        {
            AbreEmpresa();
            var tipo = Campo<TipoContratoComboBox>("tipoContratoComboBox");
            var dias = Campo<WKTextBox>("diasContratoTextBox");
            var fato = Campo<CheckBox>("vinculadoFatoCheckBox");
            // A nonzero value is set first so that the reset to 0 by the contract type can be
            // seen.
            dias.Text = "30";

            tipo.TipoContratoSelecionado = TipoContrato.IndeterminadoSempreEmpregador;
            Assert.Equal("0", dias.Text);
            Assert.False(dias.Enabled || Campo<DataTextBox>("terminoContratoTextBox").Enabled);

            // Employer succession forces the linked-by-fact box to be checked and locked.
            tipo.TipoContratoSelecionado = TipoContrato.SucessaoEmpregador;
            Assert.True(fato.Checked);
            Assert.False(fato.Enabled);
        }

        [Fact]
        public void AlteraComNovoCodigoEExclui()
        {
            AbreEmpresa();
            Seleciona(0);
            // Saving with a new code moves the record: code 20 exists and code 1 is gone.
            Campo<WKTextBox>("novoCodigoTextBox").Text = "20";
            Ok();
            Assert.Equal("Helena Duarte", Biz.Existe(20).Nome);
            Assert.Null(Biz.Existe(1));

            Seleciona(0);
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Assert.Null(Biz.Existe(20));
        }

        [Fact]
        public void ExclusaoRecusadaComEmpregadoEDuasVezesPerguntadaComEventos()
        {
            AbreEmpresa();
            // Row 1 is linked to an employee, so deletion is refused with one message and the
            // record stays.
            Seleciona(1);
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Assert.Contains("já está vinculada", ambiente.Mensagens.Single());
            Assert.NotNull(Biz.Existe(2));

            // Once eSocial is enabled for the company, deleting row 2 adds two more messages, the
            // last one about events already sent, and only marks the record Excluido.
            RadarInstance.EmpresaAtual.Modulos.Add(Modulo.eSocial);
            // Clears row 1 so that row 2 is the only row selected for deletion.
            Grid.GridControl.ClearSelection();
            Seleciona(2);
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Assert.Equal(3, ambiente.Mensagens.Count);
            Assert.StartsWith("Esta admissão preliminar possui eventos enviados", ambiente.Mensagens[2]);
            Assert.True(Biz.Existe(3).Excluido);
            // A record marked as deleted is drawn in dark red, and Ok stays disabled while it is
            // selected.
            Assert.Equal(System.Drawing.Color.DarkRed, Grid.GridControl.Rows[2].Cells[0].Style.ForeColor);
            Seleciona(2);
            Assert.False(Campo<WKButton>("okButton").Enabled);
        }

        [Fact]
        public void FiltraExportaEImporta()
        {
            AbreEmpresa();
            // The filter dialog is filled in before the menu click opens it; with these values
            // only codes 2 and 3 remain in the grid.
            ambiente.Ao<WK.Windows.Filtro.FiltroForm>(f =>
            {
                Controle<WK.Windows.Forms.NumericTextBox<uint>>(f, "dep_cod").Text = "2";
                Controle<WKTextBox>(f, "emp_nome").Text = "a";
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("exibirFiltroMenuItem").PerformClick();
            Assert.Equal(new uint[] { 2, 3 }, Linhas());

            // The export takes the filtered rows, so the record outside the filter must be absent
            // from the file.
            string arquivo = Path.GetTempFileName();
            ambiente.Ao<RadarExportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("exportarMenuItem").PerformClick();
            // Removes one stored record directly through Repositorio, bypassing the form, before
            // the file is imported back.
            Repositorio.Exclui<AdmissaoPreliminar>(1, 3702);
            ambiente.Ao<RadarImportacaoForm>(f =>
            {
                f.Arquivo = arquivo;
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("importarMenuItem").PerformClick();
            // The file is read before it is deleted, and its content is checked afterwards.
            var exportados = File.ReadAllText(arquivo);
            File.Delete(arquivo);

            Assert.DoesNotContain("Helena", exportados);
            Assert.Equal("Igor Tavares", Biz.Existe(2).Nome);
        }

        /// <summary>
        /// Reads the codes from each row's Tag, which holds the AdmissaoPreliminar shown in that
        /// row, in grid order.
        /// </summary>
        private uint[] Linhas() => Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => ((AdmissaoPreliminar) r.Tag).Codigo).ToArray();

        /// <summary>
        /// Searches the dialog's whole control tree; Single throws if the name is missing or
        /// appears more than once.
        /// </summary>
        private static T Controle<T>(Form f, string nome) where T : Control => (T) f.Controls.Find(nome, true).Single();

        [Fact]
        public void GeraPendenciaMostraEventosEQualificacao()
        {
            AbreEmpresa();
            Seleciona(0);
            Assert.True(Campo<MenuItem>("gerarPendenciaeSocialMenuItem").Enabled);
            Assert.True(Campo<MenuItem>("exibirCadastroEmpregadoMenuItem").Enabled);
            Campo<MenuItem>("gerarPendenciaeSocialMenuItem").PerformClick();
            // Reads the events registered under the eSocial code that GetCodigoeSocial builds for
            // id 3701; exactly one S2190 event is expected.
            var eventos = new RegistroeSocialBiz(RadarInstance.EmpresaAtual).GetDetalhesEventos(AdmissaoPreliminar.GetCodigoeSocial(3701));
            Assert.Equal(WK.Radar.eSocial.TipoRegistroeSocial.S2190, eventos.Single().Evento.Tipo);

            Seleciona(0);
            // -1 records that the events dialog never opened; the callback stores its row count
            // and closes it so the test can go on.
            int eventosVistos = -1;
            ambiente.Ao<EventoseSocialForm>(f => { eventosVistos = f.Grid.Rows.Count; f.Close(); });
            Campo<MenuItem>("exibirEventoseSocialMenuItem").PerformClick();
            Assert.Equal(1, eventosVistos);

            // Keeps the dialog instance and closes it, so its Status can be checked after the
            // click returns.
            QualificacaoCadastralForm qualificacao = null;
            ambiente.Ao<QualificacaoCadastralForm>(f => { qualificacao = f; f.Close(); });
            Seleciona(0);
            Campo<MenuItem>("exibirQualificacaoCadastralMenuItem").PerformClick();
            Assert.Equal(StatusQualificacaoIndividual.NaoConsultado, qualificacao.Status);

            // With only row 1 selected the employee-record menu is expected disabled; the last
            // click only checks that an inclusion starts without an exception.
            Grid.GridControl.ClearSelection();
            Seleciona(1);
            Assert.False(Campo<MenuItem>("exibirCadastroEmpregadoMenuItem").Enabled);
            Campo<MenuItem>("editarIncluirMenuItem").PerformClick();
        }

        [Fact]
        public void ParametroDeSelecaoAbreORegistro()
        {
            // Closes the form built by the constructor, sets arguments and reopens it, so the new
            // form is created with them.
            Fecha();
            // With these arguments no company dialog is answered, and the test expects record code
            // 3 to open in edit mode.
            RadarWinApp.Argumentos = new[] { "/E:1", "/V:x|3703" };
            Abre();
            Assert.False(form.Editor.EmInclusao);
            Assert.Equal("Joana Prado", Campo<WKTextBox>("nomeTextBox").Text);
        }

        [Fact]
        public void PermissoesDecidemOAcesso()
        {
            // A user is stored with two permissions and made current through WK_RADAR_USUARIO;
            // with that user the company does not open.
            Repositorio.Grava(0, 2, new Usuario { Id = 2, Nome = "SEMMOV" });
            Repositorio.Grava(0, 9, new Permissao { Id = 9, Usuario = "SEMMOV", Nome = "Funcionario" });
            Repositorio.Grava(0, 10, new Permissao { Id = 10, Usuario = "SEMMOV", Nome = "AdmissaoPreliminar" });
            System.Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", "SEMMOV");
            AbreEmpresa();
            Assert.False(RadarInstance.TemEmpresaAberta);

            // The variable is process-wide, so it is cleared before the test ends; without it the
            // same click opens the company.
            System.Environment.SetEnvironmentVariable("WK_RADAR_USUARIO", null);
            AbreEmpresa();
            Assert.True(RadarInstance.TemEmpresaAberta);
        }

        [Fact]
        public void ValidadoresDeDiasEFilial()
        {
            AbreEmpresa();
            Preenche("935.411.347-80");
            // 731 is refused; 730 then passes, since the next message is about Filial instead.
            Campo<WKTextBox>("diasContratoTextBox").Text = "731";
            Ok();
            Assert.Equal(new[] { "Campo \"Dias\" deve ser menor que 730." }, ambiente.Mensagens);

            Campo<WKTextBox>("diasContratoTextBox").Text = "730";
            // An empty branch stops the save with its own message, so Mensagens holds two entries
            // and code 4 is still free.
            Campo<FilialTextBox>("filialTextBox").Text = "";
            Ok();
            Assert.Equal("Campo \"Filial\" deve ser informado.", ambiente.Mensagens[1]);
            Assert.Null(Biz.Existe(4));
        }
    }
}
