/*
 * Drives the Ocorrências main form of the Ponto module. It checks the grid, the date and employee
 * trees, the filter dialog, validation messages and permissions, reading stored occurrences back
 * from Repositorio and their audit lines from the Log table. Each test calls Inicia itself instead
 * of building the form in a constructor, so a test can change stored data first, as the tree and
 * permission tests do. Dialogs are answered by handlers registered with ambiente.Ao, confirmations
 * take their answer from ambiente.Resposta, and the messages shown collect in ambiente.Mensagens.
 */
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Windows;
using WK.Testes;
using WK.Windows.Filtro;
using WK.Windows.Forms;
using Xunit;

namespace PNOcorrencia.Tests
{
    public class MainFormTests : System.IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// Stays null until Inicia runs, which is why Dispose uses a null-conditional call.
        /// </summary>
        private MainForm form;

        public void Dispose()
        {
            form?.Dispose();
            ambiente.Dispose();
        }

        private void Inicia()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Ocorrências", Nome = "Ocorrências" };
            RadarInstance.Modulo = Modulo.Ponto;
            form = (MainForm) app.CriaMainForm(typeof(MainForm));
            form.Show();
            // Registered before the menu click that opens the company dialog; it takes the first
            // listed company and confirms.
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("ocorrenciasGrid");

        /// <summary>
        /// Column 0 of each row in display order, so the assertions check both which occurrences
        /// are listed and their order.
        /// </summary>
        private string[] Descricoes => Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => (string) r.Cells[0].Value).ToArray();

        /// <summary>
        /// The year nodes sit under the tree's single root, so Anos[0] is the first year shown.
        /// </summary>
        private TreeNodeCollection Anos => Campo<RadarDataTreeView>("dataTreeView").Nodes[0].Nodes;

        private static OcorrenciaPonto Gravada(int id) => Repositorio.Le<OcorrenciaPonto>(1, id);

        /// <summary>
        /// Reads the Acao column of every PontoOcorrencia log row in insertion order. TakeWhile
        /// calls Read before each GetString and stops at the first false. ToArray runs inside the
        /// using blocks, so all rows are read before the reader and the connection close.
        /// </summary>
        private static string[] LeLog()
        {
            using (var conexao = Repositorio.Abre())
            using (var comando = new Mono.Data.Sqlite.SqliteCommand("SELECT Acao FROM Log WHERE Tipo = 'PontoOcorrencia' ORDER BY Id", conexao))
            using (var leitor = comando.ExecuteReader())
                return Enumerable.Range(0, int.MaxValue).TakeWhile(i => leitor.Read()).Select(i => leitor.GetString(0)).ToArray();
        }

        /// <summary>
        /// Types the time into marcacaoTextBox and clicks the named button, so the same helper can
        /// add or change a marking.
        /// </summary>
        private void Marcacao(string hora, string botao)
        {
            Campo<HoraTextBox>("marcacaoTextBox").Text = hora;
            Campo<Button>(botao).PerformClick();
        }

        [Fact]
        public void AbrirEmpresaMostraPeriodoEOcorrencias()
        {
            Inicia();

            // Range(2020, 11) gives the eleven years 2020 through 2030.
            Assert.Equal(Enumerable.Range(2020, 11).Select(a => a.ToString()), Anos.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Consulta médica", "Curso de segurança" }, Descricoes);
            Assert.Equal("10/03/2025", Grid.GridControl.Rows[0].Cells[1].Value);
            Assert.Equal("Ana Souza", Grid.GridControl.Rows[0].Cells[3].Value);
            // Column 3 shows the name when an occurrence has one employee and a count when it has
            // several.
            Assert.Equal("2 empregados", Grid.GridControl.Rows[1].Cells[3].Value);
            Assert.Equal("Atestado médico", Grid.GridControl.Rows[0].Cells[4].Value);
        }

        [Fact]
        public void IncluiOcorrenciaComMarcacoesELog()
        {
            Inicia();
            Campo<TextBox>("descricaoTextBox").Text = "Treinamento";
            Campo<FuncionarioSelecaoTextBox>("funcionarioSelecaoTextBox").Text = "1, 2";
            Campo<DataTextBox>("dataInicioOcorrenciaTextBox").Text = "01/07/2025";
            Campo<DataTextBox>("dataFimOcorrenciaTextBox").Text = "02/07/2025";
            // The motivo is typed as code 2 and saved as record 4902, whose name "Treinamento
            // externo" appears in the log.
            Campo<HistoricoTextBox>("historicoTextBox").Text = "2";
            Marcacao("08:00", "adicionarButton");
            Marcacao("09:00", "adicionarButton");
            Marcacao("10:00", "adicionarButton");
            var marcacoes = Campo<WKGrid>("marcacoesWkGrid");
            // The rows are 08:00, 09:00 and 10:00. Changing row 1 gives 08:00, 12:00, 10:00, and
            // removing row 2 then drops 10:00, which leaves 08:00 and 12:00 and shows that the
            // grid keeps entry order.
            marcacoes.GridControl.Rows[1].Selected = true;
            Marcacao("12:00", "alterarButton");
            marcacoes.GridControl.Rows[2].Selected = true;
            Campo<Button>("removerButton").PerformClick();
            Campo<Button>("okButton").PerformClick();

            // Occurrences 4901 and 4902 are already stored, so the new one gets id 4903.
            var gravada = Gravada(4903);
            Assert.Equal(new uint[] { 1, 2 }, gravada.IdsFuncionarios);
            Assert.Equal(4902, gravada.IdHistorico);
            Assert.Equal(new[] { "08:00", "12:00" }, gravada.Marcacoes.Select(m => m.ToString()));
            // One insertion writes exactly one log line listing every field, with the employees
            // last.
            Assert.Equal("Inclusão: Descrição: Treinamento Inico: 01/07/2025 Fim: 02/07/2025 Motivo: Treinamento externo Marcações: 08:00, 12:00 Empregados1,2", LeLog().Single());
            Assert.Equal("Treinamento", Descricoes.Last());
        }

        [Fact]
        public void AlteraEExcluiOcorrencia()
        {
            Inicia();
            Grid.GridControl.Rows[0].Selected = true;
            Campo<TextBox>("descricaoTextBox").Text = "Consulta odontológica";
            Campo<Button>("okButton").PerformClick();

            Assert.Equal("Consulta odontológica", Gravada(4901).Descricao);
            Assert.Equal(new[] { "Consulta odontológica", "Curso de segurança" }, Descricoes);
            // A change writes two log lines: the old values first and the new values second.
            Assert.StartsWith("Alteração (de): Descrição: Consulta médica", LeLog()[0]);
            Assert.StartsWith("Alteração (para): Descrição: Consulta odontológica", LeLog()[1]);

            Grid.GridControl.Rows[1].Selected = true;
            // Answering No to the confirmation keeps both the record and its row.
            ambiente.Resposta = DialogResult.No;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Assert.NotNull(Gravada(4902));
            Assert.Equal(2, Grid.RowCount);

            ambiente.Resposta = DialogResult.Yes;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Assert.Null(Gravada(4902));
            Assert.Equal(new[] { "Consulta odontológica" }, Descricoes);
            Assert.StartsWith("Exclusão: Descrição: Curso de segurança", LeLog().Last());
            Assert.Contains("Tem certeza que deseja excluir a ocorrência Curso de segurança?", ambiente.Mensagens);
        }

        [Fact]
        public void BarraDeStatusDizRegistroExcluidoSoAposSim()
        {
            Inicia();
            var barra = Campo<RadarStatusBar>("radarStatusBar");
            Grid.GridControl.Rows[1].Selected = true;
            ambiente.Resposta = DialogResult.No;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            // The status bar stays empty after No and reports the deletion only after Yes.
            Assert.Equal(string.Empty, barra.TextoMensagem);

            ambiente.Resposta = DialogResult.Yes;
            Campo<MenuItem>("editarExcluirMenuItem").PerformClick();
            Assert.Equal("Registro excluído.", barra.TextoMensagem);
        }

        [Fact]
        public void ArvoresMostramOcorrenciasDoAnoMesDiaEEmpregado()
        {
            // A viewing period that starts inside 2025: the year is cut at 01/03/2025.
            var empresa = Repositorio.Le<Empresa>(0, 1);
            empresa.InicioMovimentacao = new MesAno(3, 2025);
            Repositorio.Grava(0, 1, empresa);
            // Occurrence 4950 is in February 2025, before the cut, for employee 3, so it never
            // shows in the year view or the employee view below.
            Repositorio.Grava(1, 4950, new OcorrenciaPonto { Id = 4950, Descricao = "Fevereiro", DataInicio = new System.DateTime(2025, 2, 3), DataFim = new System.DateTime(2025, 2, 3), IdHistorico = 4901, IdsFuncionarios = { 3 } });
            Inicia();
            var arvore = Campo<RadarDataTreeView>("dataTreeView");

            arvore.SelectedNode = Anos[0];
            Assert.Equal(new[] { "Consulta médica", "Curso de segurança" }, Descricoes);
            // The month nodes start at the cut, so Nodes[0] is March; Nodes[3] holds only Curso de
            // segurança.
            arvore.SelectedNode = Anos[0].Nodes[3];
            Assert.Equal(new[] { "Curso de segurança" }, Descricoes);
            Anos[0].Nodes[0].Expand();
            // Inside the expanded March node, index 9 is the tenth day, matching the 10/03/2025 of
            // Consulta médica.
            arvore.SelectedNode = Anos[0].Nodes[0].Nodes[9];
            Assert.Equal(new[] { "Consulta médica" }, Descricoes);

            // The second tab holds the employee tree. Choosing employee 3 lists only Curso de
            // segurança because the February occurrence is outside the period.
            Campo<WKTabControl>("treeTabControl").SelectedIndex = 1;
            var funcionarios = Campo<FuncionarioTreeView>("funcionarioTreeView");
            funcionarios.SelectedNode = funcionarios.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "3 - Carla Mendes");
            Assert.Equal(new[] { "Curso de segurança" }, Descricoes);
        }

        [Fact]
        public void FiltraPorEmpregadoMotivoDescricaoEDatas()
        {
            Inicia();
            void Filtra(string nome, string texto) => ambiente.Ao<FiltroForm>(f =>
            {
                // The named field receives the text, every other TextBox is emptied and other
                // controls keep their text, so each call replaces the previous filter instead of
                // adding to it.
                foreach (Control c in f.Controls)
                    c.Text = c.Name == nome ? texto : c is TextBox ? string.Empty : c.Text;
                ((Button) f.AcceptButton).PerformClick();
            });

            // Any chosen employee in the occurrence keeps it.
            Filtra("ocor_func", "1, 3");
            Campo<MenuItem>("filtrarMenuItem").PerformClick();
            Assert.Equal(new[] { "Consulta médica", "Curso de segurança" }, Descricoes);
            Filtra("ocor_func", "3");
            Campo<MenuItem>("filtrarMenuItem").PerformClick();
            Assert.Equal(new[] { "Curso de segurança" }, Descricoes);
            Filtra("ocor_mot", "1");
            Campo<MenuItem>("filtrarMenuItem").PerformClick();
            Assert.Equal(new[] { "Consulta médica" }, Descricoes);
            Filtra("ocor_desc", "curso");
            Campo<MenuItem>("filtrarMenuItem").PerformClick();
            Assert.Equal(new[] { "Curso de segurança" }, Descricoes);
            // Consulta médica starts on 10/03/2025, before this start date, so only Curso de
            // segurança remains.
            Filtra("ocor_ini", "01/04/2025");
            Campo<MenuItem>("filtrarMenuItem").PerformClick();
            Assert.Equal(new[] { "Curso de segurança" }, Descricoes);
            Filtra("ocor_fim_fim", "31/03/2025");
            Campo<MenuItem>("filtrarMenuItem").PerformClick();
            Assert.Equal(new[] { "Consulta médica" }, Descricoes);
        }

        [Fact]
        public void RecusaCamposFaltandoEMarcacaoAposMeiaNoite()
        {
            Inicia();
            // Each OK click reports only the first missing field. Four clicks, with the fields
            // filled one at a time, give the first four messages in order.
            Campo<Button>("okButton").PerformClick();
            Campo<FuncionarioSelecaoTextBox>("funcionarioSelecaoTextBox").Text = "1";
            Campo<Button>("okButton").PerformClick();
            Campo<DataTextBox>("dataInicioOcorrenciaTextBox").Text = "01/07/2025";
            Campo<Button>("okButton").PerformClick();
            Campo<DataTextBox>("dataFimOcorrenciaTextBox").Text = "01/07/2025";
            Campo<Button>("okButton").PerformClick();
            // 25:00 is refused with the fifth message and no marking row is added, and the two
            // stored occurrences stay two.
            Marcacao("25:00", "adicionarButton");

            Assert.Equal(new[] { "Ao menos um empregado deve ser informado.", "Data de início deve ser informada.", "Data de fim deve ser informada.", "Motivo deve ser informado.", "A hora da marcação deve ser menor ou igual a 23:59:59" }, ambiente.Mensagens);
            Assert.Equal(0, Campo<WKGrid>("marcacoesWkGrid").RowCount);
            Assert.Equal(2, Repositorio.Lista<OcorrenciaPonto>(1).Count);
        }

        [Fact]
        public void SemPermissaoNaoAbreEmpresa()
        {
            // Deleting permission 4901 before Inicia leaves the user without access, so the
            // company does not open.
            Repositorio.Exclui<Permissao>(0, 4901);
            Inicia();

            Assert.False(RadarInstance.TemEmpresaAberta);
            Assert.Contains(ambiente.Mensagens, m => m.StartsWith("O usuário não tem permissão de acesso a Ocorrências"));
        }
    }
}
