using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FPPag;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using Xunit;

namespace FPPag.Tests
{
    public class MainFormTests : IDisposable
    {
        private const string ForaDoLUT = "Período do pagamento está fora do período de vigência do LUT.";
        private readonly Ambiente ambiente = new Ambiente();
        private readonly MainForm form;

        public MainFormTests()
        {
            // As EntryPoint starts the program.
            var app = new RadarWinApp { Titulo = "Pagamentos a Terceiros", Nome = "Pagamentos a Terceiros" };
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

        private PagtoTerceiroBiz Biz => new PagtoTerceiroBiz(RadarInstance.EmpresaAtual);

        private void AbreEmpresa()
        {
            ambiente.Ao<AbrirEmpresaForm>(f =>
            {
                f.Empresa = (Empresa) f.Empresas[0];
                ((Button) f.AcceptButton).PerformClick();
            });
            Campo<MenuItem>("arquivoAbrirEmpresaMenuItem").PerformClick();
            var tree = Campo<RadarDataTreeView>("treeView");
            tree.SelectedNode = tree.Nodes[0];
        }

        private void Seleciona(uint id)
        {
            Grid.GridControl.ClearSelection();
            Grid.GridControl.Rows.Cast<DataGridViewRow>().First(r => ((PagtoTerceiro) r.Tag).Id == id).Selected = true;
        }

        /// <summary>Types a new payment's header, as a person would, leaving the gross value's box.</summary>
        private void NovoPagamento(ushort terceiro, string emissao, string pagamento, decimal bruto)
        {
            Campo<FilialTextBox>("filialTextBox").Text = "1";
            Campo<TerceiroTextBox>("terceiroTextBox").Text = terceiro.ToString();
            Campo<DocumentoTextBox>("documentoTextBox").Text = "3301";
            Campo<WKTextBox>("numeroRPATextBox").Text = "900";
            Campo<DataTextBox>("dataEmissaoTextBox").Text = emissao;
            Campo<DataTextBox>("dataPagamentoTextBox").Text = pagamento;
            var valor = Campo<WKValorTextBox>("valorBrutoTextBox");
            valor.Valor = bruto;
        }

        private void Ok() => Campo<Button>("okButton").PerformClick();

        [Fact]
        public void AbrirEmpresaListaOsPagamentosGravados()
        {
            AbreEmpresa();

            Assert.Equal(new uint[] { 3304, 3301, 3302, 3303 }, Grid.GridControl.Rows.Cast<DataGridViewRow>().Select(r => ((PagtoTerceiro) r.Tag).Id));
            Assert.Equal("Carlos Prestador", Grid.GridControl.Rows[1].Cells[3].Value);
        }
    }
}
