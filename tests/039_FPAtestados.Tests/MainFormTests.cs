/*
 * Drives the attestations-and-exams window through its real controls. The constructor builds the
 * main form and opens the first company through the company dialog. Each test then fills fields,
 * clicks OK or menu items, and checks the grid, the stored records, the Log table and the messages
 * collected by Ambiente. Helpers reach private controls by their field names, so renaming a field
 * in the form or the user control breaks them at run time, not at compile time. Atestados are
 * listed at start, and ExibeExames switches the same user control over to exams.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using FPAtestados;
using Mono.Data.Sqlite;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using Xunit;

namespace FPAtestados.Tests
{
    public class MainFormTests : System.IDisposable
    {
        /// <summary>
        /// Each test instance gets its own Ambiente, and Dispose releases it after the form.
        /// </summary>
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Nome = "Atestados e Exames" };
            RadarInstance.Modulo = Modulo.Atestados;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // The handler for the company dialog is registered before the menu click that shows
            // the dialog, so it is in place when the dialog opens. It picks the first listed
            // company and confirms.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Ambiente.Campo<MenuItem>(form, "arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        public void Dispose()
        {
            form.Dispose();
            ambiente.Dispose();
        }

        /// <summary>
        /// Single throws if the form holds no AtestadoUserControl or more than one, so a change in
        /// the layout fails here at once.
        /// </summary>
        private AtestadoUserControl Controle => form.Controls.OfType<AtestadoUserControl>().Single();

        private T Campo<T>(string nome) => Ambiente.Campo<T>(Controle, nome);

        private void ExibeExames() => Ambiente.Campo<MenuItem>(form, "exibirExamesMenuItem").PerformClick();

        private void Ok() => Campo<Button>("okButton").PerformClick();

        private void Preenche(ushort codigo, TipoAtestadoExame tipo, int anos, int meses, string cargos = "")
        {
            Campo<WKTextBox>("codigoTextBox").Text = codigo.ToString();
            Campo<TipoAtestadoComboBox>("tipoAtestadoComboBox").TipoAtestadoSelecionado = tipo;
            Campo<WKValorTextBox>("anosTextBox").Text = anos.ToString();
            Campo<WKValorTextBox>("mesesTextBox").Text = meses.ToString();
            Campo<CargoTextBoxSelecaoMultipla>("cargosTextBox").Text = cargos;
        }

        /// <summary>
        /// Returns the actions logged under one type, ordered by Id, so the first element is the
        /// oldest entry and Last is the newest.
        /// </summary>
        private static List<string> Log(string tipo)
        {
            var acoes = new List<string>();
            using (var conexao = Repositorio.Abre())
            using (var comando = new SqliteCommand("SELECT Acao FROM Log WHERE Tipo = @tipo ORDER BY Id", conexao))
            {
                comando.Parameters.AddWithValue("@tipo", tipo);
                using (var leitor = comando.ExecuteReader())
                    while (leitor.Read())
                        acoes.Add(leitor.GetString(0));
            }
            return acoes;
        }

        /// <summary>
        /// Finds the column by its header text, not by its index. Single throws when no column, or
        /// more than one, carries that header, and the cast expects the cell to hold a string.
        /// </summary>
        private string Celula(int linha, string coluna)
        {
            var grid = Controle.wkGrid.GridControl;
            return (string) grid.Rows[linha].Cells[grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == coluna).Index].Value;
        }

        [Fact]
        public void AbrirEmpresaListaAtestadosEExamesSugerindoCodigo()
        {
            // The base data holds one periodic atestado with no cargos and one exam limited to
            // cargo 3901. In both views the suggested next code is therefore 2.
            Assert.Equal(1, Controle.wkGrid.RowCount);
            Assert.Equal("Periódico", Celula(0, "Tipo"));
            Assert.Equal("Todos", Celula(0, "Cargos"));
            Assert.Equal("2", Campo<WKTextBox>("codigoTextBox").Text);

            ExibeExames();

            Assert.Equal(typeof(Exame), Controle.Editor.RegistroType);
            Assert.Same(Controle.Editor, form.Editor);
            Assert.Equal("Exame toxicológico de larga janela", Celula(0, "Descrição"));
            Assert.Equal("3901 - Motorista", Celula(0, "Cargos"));
            Assert.Equal("2", Campo<WKTextBox>("codigoTextBox").Text);
        }

        [Fact]
        public void IncluiAtestadoComValidadeECargosELogaInclusao()
        {
            Preenche(2, TipoAtestadoExame.RetornoAoTrabalho, 1, 6, "3901,3902");
            Ok();

            var gravado = (Atestado) new AtestadoBiz(RadarInstance.EmpresaAtual).Existe(2);
            // One year and six months is stored as 1 × 12 + 6 = 18. Two cargos make the grid show
            // "Vários", and after saving, the suggested code moves on to 3.
            Assert.Equal(18, gravado.Validade);
            Assert.Equal(new[] { 3901, 3902 }, gravado.GetCargos());
            Assert.Equal("Vários", Celula(1, "Cargos"));
            Assert.Equal("1 ano e 6 meses", Celula(1, "Validade"));
            Assert.StartsWith("Inclusão: ", Assert.Single(Log("AlteracaoAtestado")));
            Assert.Equal("3", Campo<WKTextBox>("codigoTextBox").Text);
        }

        [Fact]
        public void CodigoExistenteAbreORegistro()
        {
            Campo<WKTextBox>("codigoTextBox").Text = "1";
            // Setting Text does not raise Validating, so the private handler is run through
            // reflection with a null sender and a fresh CancelEventArgs. Code 1 already exists, so
            // its record loads for alteration.
            typeof(AtestadoUserControl).GetMethod("codigoTextBox_Validating", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(Controle, new object[] { null, new CancelEventArgs() });

            Assert.False(Controle.Editor.EmInclusao);
            Assert.Equal("Alteração", Controle.AcaoLabel.Text);
            Assert.Equal(TipoAtestadoExame.ExamePeriodico, Campo<TipoAtestadoComboBox>("tipoAtestadoComboBox").TipoAtestadoSelecionado);
            // The stored validity of 12 months loads back as 1 in the years box.
            Assert.Equal("1", Campo<WKValorTextBox>("anosTextBox").Text);

            // Saved, it replaces the listed one (an equal copy) in the grid.
            Campo<WKValorTextBox>("anosTextBox").Text = "2";
            Ok();
            Assert.Equal(new[] { "2 anos" }, Enumerable.Range(0, Controle.wkGrid.RowCount).Select(i => Celula(i, "Validade")));
        }

        [Fact]
        public void ValidadeSoEhDispensadaNoTipoIndefinidoEMesesAteOnze()
        {
            // Each Ok that breaks a rule leaves a message and saves nothing. A periodic atestado
            // needs a validity, and 12 months is refused rather than counted as a year. Only the
            // undefined type may be saved with validity 0, so the third Ok adds no message.
            Preenche(2, TipoAtestadoExame.ExamePeriodico, 0, 0);
            Ok();
            Preenche(2, TipoAtestadoExame.ExamePeriodico, 0, 12);
            Ok();
            Preenche(2, TipoAtestadoExame.Indefinido, 0, 0);
            Ok();

            Assert.Equal(new[] { "A validade do atestado deve ser informada.", "A quantidade de meses informada deve ser entre 1 e 11." }, ambiente.Mensagens);
            Assert.Equal(0, ((Atestado) new AtestadoBiz(RadarInstance.EmpresaAtual).Existe(2)).Validade);
        }

        [Fact]
        public void ValidaCodigoDescricaoTipoEValidadeNessaOrdem()
        {
            // Each Ok stops at the first broken rule. Fixing one field per step therefore shows
            // the checks run in the order code, description, type, validity. None of the four
            // attempts saves, which leaves only the base exam.
            ExibeExames();
            Campo<WKTextBox>("codigoTextBox").Text = "";
            Ok();
            Campo<WKTextBox>("codigoTextBox").Text = "2";
            Ok();
            Campo<WKTextBox>("descricaoTextBox").Text = "Audiometria";
            Ok();
            Campo<TipoAtestadoComboBox>("tipoAtestadoComboBox").TipoAtestadoSelecionado = TipoAtestadoExame.ExamePeriodico;
            Ok();

            Assert.Equal(new[] { "O código do exame deve ser informado.", "A descrição do exame deve ser informada.", "O tipo de exame deve ser informado.", "A validade do exame deve ser informada." }, ambiente.Mensagens);
            Assert.Single(new ExameBiz(RadarInstance.EmpresaAtual).Busca());
        }

        [Fact]
        public void IncluiExameObrigatorioEToxicologico()
        {
            ExibeExames();
            Preenche(2, TipoAtestadoExame.ExamePeriodico, 1, 0);
            Campo<WKTextBox>("descricaoTextBox").Text = "Audiometria";
            Campo<WKTextBox>("finalidadeTextBox").Text = "Avaliação auditiva";
            var obrigatorio = Campo<CheckBox>("obrigatorioCheckBox");
            var idade = Campo<WKValorTextBox>("idadeTextBox");
            obrigatorio.Checked = true;
            idade.Text = "40";
            // Unchecking Obrigatório resets the age to 0, so the age must be typed again after the
            // box is checked back.
            obrigatorio.Checked = false;
            Assert.Equal("0", idade.Text);
            obrigatorio.Checked = true;
            idade.Text = "45";
            Campo<CheckBox>("toxicologicoCheckBox").Checked = true;
            Ok();

            var exame = (Exame) new ExameBiz(RadarInstance.EmpresaAtual).Existe(2);
            // One year and zero months is stored as a validity of 12.
            Assert.Equal(new object[] { "Audiometria", "Avaliação auditiva", true, (ushort) 45, true, (ushort) 12 },
                new object[] { exame.Descricao, exame.Finalidade, exame.Obrigatorio, exame.IdadeObrigatorio, exame.Toxicologico, exame.Validade });
            Assert.Empty(ambiente.Mensagens);
        }

        [Fact]
        public void ExcluiAtestadoEExameDoBancoComLogEOsOutrosFicam()
        {
            // This Ok adds atestado 2, so deleting the grid's first row removes code 1 and leaves
            // 2. In the exam view the only exam is deleted, and each deletion is logged under its
            // own type.
            Preenche(2, TipoAtestadoExame.Indefinido, 0, 0);
            Ok();
            Controle.wkGrid.GridControl.Rows[0].Selected = true;
            Ambiente.Campo<MenuItem>(form, "editarExcluirMenuItem").PerformClick();
            ExibeExames();
            Controle.wkGrid.GridControl.Rows[0].Selected = true;
            Ambiente.Campo<MenuItem>(form, "editarExcluirMenuItem").PerformClick();

            Assert.Equal(new[] { 2 }, new AtestadoBiz(RadarInstance.EmpresaAtual).Busca().Select(a => (int) ((Atestado) a).Codigo));
            Assert.Empty(new ExameBiz(RadarInstance.EmpresaAtual).Busca());
            Assert.Equal(0, Controle.wkGrid.RowCount);
            Assert.StartsWith("Exclusão: Id: 3901; Codigo: 1;", Log("AlteracaoAtestado").Last());
            Assert.StartsWith("Exclusão: ", Assert.Single(Log("AlteracaoExame")));
        }

        [Fact]
        public void AlteraSoLogaDeParaQuandoMuda()
        {
            // The loop runs the same checks on atestados and then on exams. Saving a selected row
            // unchanged logs nothing. Changing months to 3 logs two lines, the old and the new
            // validity: 12 becomes 1 × 12 + 3 = 15 for the atestado, and 24 becomes 27 for the
            // exam.
            foreach (bool exame in new[] { false, true })
            {
                if (exame)
                    ExibeExames();
                string processo = exame ? "AlteracaoExame" : "AlteracaoAtestado";
                Controle.wkGrid.GridControl.Rows[0].Selected = true;
                Ok();
                Assert.Empty(Log(processo));

                Controle.wkGrid.GridControl.Rows[0].Selected = true;
                Campo<WKValorTextBox>("mesesTextBox").Text = "3";
                Ok();

                var log = Log(processo);
                Assert.Equal(2, log.Count);
                Assert.Contains("Validade: " + (exame ? 24 : 12), log[0]);
                Assert.Contains("Validade: " + (exame ? 27 : 15), log[1]);
            }
        }

        [Fact]
        public void FiltraAtestadosEExamesPelaJanelaDoFiltro()
        {
            Preenche(2, TipoAtestadoExame.Demissional, 2, 0, "3902");
            Ok();
            // The handler fills a named filter control and confirms. It is registered before the
            // menu click that opens the filter window. The later exam pass combines a description,
            // the type list "1,3" and the second toxicological option, which leaves only exam 1.
            ambiente.Ao<FiltroForm>(f =>
            {
                f.Controls["at_vali"].Text = "2";
                ((Button) f.AcceptButton).PerformClick();
            });
            Ambiente.Campo<MenuItem>(form, "exibirFiltroMenuItem").PerformClick();
            Assert.Equal(new[] { "2" }, Enumerable.Range(0, Controle.wkGrid.RowCount).Select(i => Celula(i, "Código")));

            ExibeExames();
            ambiente.Ao<FiltroForm>(f =>
            {
                f.Controls["ex_des"].Text = "toxicológico";
                f.Controls["ex_tpAt"].Text = "1,3";
                ((ComboBox) f.Controls["ex_tox"]).SelectedIndex = 1;
                ((Button) f.AcceptButton).PerformClick();
            });
            Ambiente.Campo<MenuItem>(form, "exibirFiltroMenuItem").PerformClick();
            Assert.Equal(new ushort[] { 1 }, Controle.GetCodigosFiltrados());
        }

        [Fact]
        public void FiltroDeCargosMantemOsTiposSemCargo()
        {
            Preenche(2, TipoAtestadoExame.Demissional, 2, 0, "3902");
            Ok();
            Preenche(3, TipoAtestadoExame.Admissional, 2, 0, "3903");
            Ok();
            // Uses the filter form without showing it. GetCodigosFiltrados reads the form's
            // current values, so each change counts at once. Cargo 3902 keeps code 2 and also code
            // 1, which has no cargo, while code 3, tied to 3903, drops out. Adding type 5 leaves
            // only code 2.
            var filtro = (Form) Controle.GetFiltroForm();
            ((CargoTextBoxSelecaoMultipla) filtro.Controls["at_cargo"]).Text = "3902";

            Assert.Equal(new ushort[] { 1, 2 }, Controle.GetCodigosFiltrados());

            filtro.Controls["at_tpAt"].Text = "5";
            Assert.Equal(new ushort[] { 2 }, Controle.GetCodigosFiltrados());
        }
    }
}
