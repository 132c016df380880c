/*
 * Drives the transport-pass results window as a user would, for March 2024. It uses the company
 * opened in the constructor and, in some tests, a second company written straight to the
 * repository. Abre builds the form through Program.CriaForm, shows it and pumps messages. Controls
 * are then reached by field name through Ambiente.Campo, and the grid's name column and the four
 * total boxes are read back as text. Filters are set by checking tree nodes or typing codes,
 * manual lines by filling the entry boxes and clicking, and saving by clicking OK. What OK wrote
 * is checked by reading the stored calculation back through the Biz classes, and messages the form
 * raises are collected in ambiente.Mensagens.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FPCalcVT.Exemplo;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace FPCalcVT.Tests
{
    public class ResultadoCalculoValeTransporteFormTests : IDisposable
    {
        /// <summary>
        /// The calculation month that every test opens and reads back.
        /// </summary>
        private static readonly MesAno Marco = new MesAno(3, 2024);
        private readonly Ambiente ambiente = new Ambiente();
        private ResultadoCalculoValeTransporteForm form;

        public ResultadoCalculoValeTransporteFormTests()
        {
            // Opens the first listed company, which then serves as RadarInstance.EmpresaAtual in
            // every test.
            RadarInstance.AbreEmpresa(RadarInstance.GetEmpresas().First());
        }

        public void Dispose()
        {
            // form stays null when a test fails before calling Abre.
            form?.Dispose();
            ambiente.Dispose();
        }

        // As the example opens it.
        private void Abre(params AbreEmpresaResult[] empresas)
        {
            // With no companies given, the window shows only the current one.
            form = Program.CriaForm(Marco, empresas.Length == 0 ? new[] { RadarInstance.EmpresaAtual } : empresas);
            form.Show();
            // DoEvents processes the messages queued by Show, so the form has finished loading
            // before the test reads it.
            Application.DoEvents();
        }

        private T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);

        private WKGrid Grid => Campo<WKGrid>("vtGrid");

        /// <summary>
        /// Column 1 holds the employee name, one entry per grid row, so an employee with two lines
        /// appears twice.
        /// </summary>
        private string[] Empregados => Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => (string) r.Cells[1].Value).ToArray();

        /// <summary>
        /// Order: number of employees, number of lines, total passes, total value, as displayed
        /// text with comma decimals.
        /// </summary>
        private string[] Totais => new[] { "qtdEmpTextBox", "qtdLinhasTextBox", "totalPassesTextBox", "totalTextBox" }.Select(c => Campo<Control>(c).Text).ToArray();

        private static LinhaTransporteCalculada[] Linhas(Empresa empresa, uint idFuncionario) =>
            new CalculoValeTransporteFuncionarioBiz(empresa).Busca(new CalculoValeTransporteBiz(empresa).Existe(Marco)).GetCalculoValeTransporteFuncionario(idFuncionario).GetLinhasCalculadas();

        private static void GravaLinhaManual()
        {
            var biz = new CalculoValeTransporteFuncionarioBiz(RadarInstance.EmpresaAtual);
            var colecao = biz.Busca(new CalculoValeTransporteBiz(RadarInstance.EmpresaAtual).Existe(Marco));
            // Employee id 5502, line id 1801, 4 passes at 4.50 from 4 to 8 March, marked manual.
            colecao.GetCalculoValeTransporteFuncionario(5502).AdicionaLinhaCalculada(new LinhaTransporteCalculada
            {
                IdFuncionario = 5502, IdLinhaTransporte = 1801, Inicio = new DateTime(2024, 3, 4), Termino = new DateTime(2024, 3, 8), Quantidade = 4, ValorTarifa = 4.5m, LancamentoManual = true
            });
            // Grava takes the collection by ref.
            biz.Grava(ref colecao);
        }

        private void Seleciona(int linha)
        {
            // Clearing first leaves exactly one selected row for the remove button or the editor
            // to act on.
            Grid.GridControl.ClearSelection();
            Grid.GridControl.Rows[linha].Selected = true;
        }

        private void Clica(string botao) => Campo<Button>(botao).PerformClick();

        [Fact]
        public void ListaUmaLinhaPorEmpregadoELinhaComTotaisEDescontoEmVermelho()
        {
            Abre();

            Assert.Equal(new[] { "Daniel Rocha", "Daniel Rocha", "Juliana Prado", "Helena Costa" }, Empregados);
            // Three employees on two lines, totalling 50 passes and 246,00 after the red discount
            // row counts against them.
            Assert.Equal(new[] { "3", "2", "50", "246,00" }, Totais);
            // Row 1 is the discount row, which is drawn in red.
            Assert.Equal(Color.Red, Grid.GridControl.Rows[1].Cells[0].Style.ForeColor);
            Assert.Contains("03/2024", form.Text);
        }

        [Fact]
        public void FiltrosDasArvoresLinhaTransporteEEmpregadoRestringemLinhasETotais()
        {
            Abre();
            // Only the branch whose node text starts with 3401: one employee with 20 passes at
            // 5,00, so 100,00.
            Campo<TreeView>("filialTreeView").Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith("3401")).Checked = true;
            Assert.Equal(new[] { "Juliana Prado" }, Empregados);
            Assert.Equal(new[] { "1", "1", "20", "100,00" }, Totais);

            // The branch tree is unchecked before the department filter, since the filters
            // combine.
            Campo<FilialTreeViewSelecao>("filialTreeView").CheckAll(false);
            Campo<TreeView>("deptoTreeView").Nodes.Cast<TreeNode>().Single(n => n.Text == "Produção").Checked = true;
            Assert.Equal(new[] { "Juliana Prado", "Helena Costa" }, Empregados);

            Campo<Control>("linhaTextBox").Text = "101";
            Assert.Empty(Empregados);
            Campo<DepartamentoTreeViewSelecao>("deptoTreeView").CheckAll(false);
            Assert.Equal(new[] { "Daniel Rocha", "Daniel Rocha" }, Empregados);

            Campo<Control>("linhaTextBox").Text = "";
            // Employee code 56 leaves one row, and adding transport company 1801 keeps that same
            // row.
            Campo<Control>("funcTextBox").Text = "56";
            Assert.Equal(new[] { "Helena Costa" }, Empregados);
            Campo<Control>("empresaTransporteTextBox").Text = "1801";
            Assert.Equal(new[] { "Helena Costa" }, Empregados);
        }

        [Fact]
        public void DescontoContaNegativoNosTotais()
        {
            Abre();
            // The discount subtracts: 10 − 2 = 8 passes, and 45,00 − 9,00 = 36,00.
            Campo<Control>("funcTextBox").Text = "4";

            // 10 passes at 4.50 and a discount of 2 at 4.50.
            Assert.Equal(new[] { "1", "1", "8", "36,00" }, Totais);
        }

        [Fact]
        public void LinhaManualComTarifaDoDiaEPeriodoNaEntregaEGravadaNoOk()
        {
            Abre();
            Campo<Control>("funcionarioTextBox").Text = "56";
            // Employee code 56 with line code 202 fills in the tariff of 5,50 and a start date of
            // 1 March.
            Campo<Control>("linhaTransporteTextBox").Text = "202";
            Assert.Equal(5.5m, Campo<WKValorTextBox>("valorTarifaTextBox").Valor);
            Assert.Equal(new DateTime(2024, 3, 1), Campo<DataTextBox>("inicioTextBox").Data);
            Campo<WKValorTextBox>("quantidadeTextBox").Valor = 6;
            Clica("adicionarButton");

            // The added manual row is blue, and total passes go from 50 to 56.
            Assert.Equal(Color.Blue, Grid.GridControl.Rows[4].Cells[0].Style.ForeColor);
            Assert.Equal("56", Totais[2]);
            Clica("okButton");

            // Code 56 is read back as employee id 5502 and line code 202 as id 1802, and the end
            // date came out as 31 March.
            var manual = Linhas(RadarInstance.EmpresaAtual, 5502).Single(l => l.LancamentoManual);
            Assert.Equal(new object[] { (ushort) 1802, (ushort) 6, 5.5m, new DateTime(2024, 3, 31) }, new object[] { manual.IdLinhaTransporte, manual.Quantidade, manual.ValorTarifa, manual.Termino });
            Assert.Empty(ambiente.Mensagens);
        }

        [Fact]
        public void PeriodoForaDaEntregaETarifaZeroSaoRecusados()
        {
            Abre();
            Campo<Control>("funcionarioTextBox").Text = "56";
            Campo<Control>("linhaTransporteTextBox").Text = "202";
            Campo<WKValorTextBox>("quantidadeTextBox").Valor = 6;
            // 20 February lies before the delivery period and gives the first message. A zero
            // tariff gives the second.
            Campo<DataTextBox>("inicioTextBox").Data = new DateTime(2024, 2, 20);
            Clica("adicionarButton");
            Campo<DataTextBox>("inicioTextBox").Data = new DateTime(2024, 3, 1);
            Campo<WKValorTextBox>("valorTarifaTextBox").Valor = 0;
            Clica("adicionarButton");

            Assert.Equal(new[] { "Período deve estar contido na competência de cálculo", "Tarifa deve ser informada." }, ambiente.Mensagens);
            // Neither entry was added, so the grid keeps its four rows.
            Assert.Equal(4, Grid.RowCount);
        }

        [Fact]
        public void LinhaManualRemovidaSaiDoArmazenamentoECalculadaNaoPodeSerRemovida()
        {
            GravaLinhaManual();
            Abre();
            Seleciona(0);
            // Row 0 is a calculated line, and the remove button stays disabled for it.
            Assert.False(Campo<Button>("removerButton").Enabled);

            // Row 4 is the manual line written by GravaLinhaManual.
            Seleciona(4);
            Assert.True(Campo<Button>("removerButton").Enabled);
            Clica("removerButton");
            Clica("okButton");

            Assert.DoesNotContain(Linhas(RadarInstance.EmpresaAtual, 5502), l => l.LancamentoManual);
            // Only the calculated line is left stored for employee 5502.
            Assert.Single(Linhas(RadarInstance.EmpresaAtual, 5502));
        }

        [Fact]
        public void NoOkSoLinhasManuaisSaoGravadasEAsInclusoesAntesDasRemocoes()
        {
            GravaLinhaManual();
            Abre();
            // A calculated line taken out by the editor is not written.
            Seleciona(0);
            Campo<ItensEditor>("itensEditor").Remove();
            // The manual line is removed and entered again as it was: the entry is saved first
            // (already there), then the removal drops it.
            Seleciona(3);
            Clica("removerButton");
            Campo<Control>("funcionarioTextBox").Text = "56";
            Campo<Control>("linhaTransporteTextBox").Text = "101";
            Campo<DataTextBox>("inicioTextBox").Data = new DateTime(2024, 3, 4);
            Campo<DataTextBox>("terminoTextBox").Data = new DateTime(2024, 3, 8);
            Campo<WKValorTextBox>("quantidadeTextBox").Valor = 4;
            Campo<WKValorTextBox>("valorTarifaTextBox").Valor = 4.5m;
            Clica("adicionarButton");
            Clica("okButton");

            // Employee 4601 keeps both stored lines, so removing row 0 through the editor wrote
            // nothing.
            Assert.Equal(2, Linhas(RadarInstance.EmpresaAtual, 4601).Length);
            Assert.DoesNotContain(Linhas(RadarInstance.EmpresaAtual, 5502), l => l.LancamentoManual);
        }

        [Fact]
        public void CopiaDeEscritorioListaAsEmpresasDoEscritorioEComDuasMarcadasNaoEdita()
        {
            // Turns CopiaEscritorio on, which makes the window offer the companies tree.
            Repositorio.Grava(1, 1, new RadarPersonalizacaoBaseInfo { Id = 1, CopiaEscritorio = true });
            AbreComCalculoDaOutraEmpresa();

            // The other company adds one row with 1 pass at 3,00: 50 + 1 = 51 passes and 246,00 +
            // 3,00 = 249,00.
            Assert.Equal(new[] { "Daniel Rocha", "Daniel Rocha", "Juliana Prado", "Helena Costa", "Otávio Lima" }, Empregados);
            // The same employee and line ids in two companies count once in each.
            Assert.Equal(new[] { "4", "3", "51", "249,00" }, Totais);

            var empresas = Campo<TreeView>("empresasTreeView");
            // With only the second company checked, its single row shows and manual entry stays
            // enabled.
            empresas.Nodes[1].Checked = true;
            Assert.Equal(new[] { "Otávio Lima" }, Empregados);
            Assert.True(Campo<Control>("funcionarioTextBox").Enabled);
            // With both companies checked, all five rows show, entry is disabled and the editor
            // becomes read-only.
            empresas.Nodes[0].Checked = true;
            Assert.Equal(5, Grid.RowCount);
            Assert.False(Campo<Control>("funcionarioTextBox").Enabled);
            Assert.True(Campo<ItensEditor>("itensEditor").ReadOnly);
        }

        [Fact]
        public void ResultadosDeDuasEmpresasLidosCadaUmDaSuaEmpresa()
        {
            // Without CopiaEscritorio, the grid still lists both companies' rows, each read from
            // its own company.
            AbreComCalculoDaOutraEmpresa();

            Assert.Equal(new[] { "Daniel Rocha", "Daniel Rocha", "Juliana Prado", "Helena Costa", "Otávio Lima" }, Empregados);
        }

        /// <summary>Opens the window on this company's results and those of company 2501, whose calculation lists Otávio Lima.</summary>
        private void AbreComCalculoDaOutraEmpresa()
        {
            var outra = new AbreEmpresaResult("2501", 0, false, false);
            // Employee id 4601 also exists in the current company, and the totals test relies on
            // that overlap.
            Repositorio.Grava(2501, 4601, new Funcionario { Id = 4601, Codigo = 7, Nome = "Otávio Lima", IdFilial = 1 });
            // The calculation's delivery period covers all of March.
            Repositorio.Grava(2501, 1, new CalculoValeTransporte { Id = 1, MesAno = Marco, InicioEntrega = new DateTime(2024, 3, 1), TerminoEntrega = new DateTime(2024, 3, 31) });
            // One calculated line: line id 9, 1 pass at 3,00.
            Repositorio.Grava(2501, 1, new CalculoValeTransporteFuncionario
            {
                Id = 1, IdFuncionario = 4601, IdCalculoValeTransporte = 1, MesAno = Marco,
                Linhas = { new LinhaTransporteCalculada { IdFuncionario = 4601, IdLinhaTransporte = 9, Inicio = new DateTime(2024, 3, 1), Termino = new DateTime(2024, 3, 31), Quantidade = 1, ValorTarifa = 3m } }
            });
            // The current company comes first, so it is node 0 in the companies tree and company
            // 2501 is node 1.
            Abre(RadarInstance.EmpresaAtual, outra);
        }
    }
}
