using System;
using System.Collections;
using System.Windows.Forms;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro.Enums;
using WK.Windows.Filtro.Extensions;
using WK.Windows.Forms;

namespace FPLancVT.Exemplo
{
    // A program's main form over ValeTransporteMainForm: the open company's entries in a grid,
    // with the filter window on Exibir > Filtro (F9).
    public class MainForm : ValeTransporteMainForm
    {
        private readonly WKGrid wkGrid = new WKGrid { Dock = DockStyle.Fill };
        private readonly RadarCommandList radarCommandList = new RadarCommandList();
        private readonly MenuItem arquivoAbrirEmpresaMenuItem = new MenuItem("&Abrir Empresa...");
        private readonly MenuItem arquivoFecharEmpresaMenuItem = new MenuItem("&Fechar Empresa");
        private readonly MenuItem arquivoSairMenuItem = new MenuItem("&Sair");
        private readonly MenuItem exibirAtualizarMenuItem = new MenuItem("&Atualizar");
        private readonly MenuItem exibirFiltroMenuItem = new MenuItem("&Filtro...") { Shortcut = Shortcut.F9 };

        public override WKGrid WKGrid => wkGrid;

        public MainForm()
        {
            Text = "Lançamentos de Vales-Transporte";
            Width = 500;
            Height = 350;
            Menu = new MainMenu(new[]
            {
                new MenuItem("&Arquivo", new[] { arquivoAbrirEmpresaMenuItem, arquivoFecharEmpresaMenuItem, new MenuItem("-"), arquivoSairMenuItem }),
                new MenuItem("&Exibir", new[] { exibirAtualizarMenuItem, exibirFiltroMenuItem })
            });
            wkGrid.Columns.Add(new WKGridColumn("Id", 60, "Id"));
            wkGrid.Columns.Add(new WKGridColumn("Descrição", 300, "Descricao"));
            Controls.Add(wkGrid);

            Editor = new LancamentoValeTransporteRegistroEditor();
            wkGrid.Editor = Editor;
            radarCommandList.Grid = wkGrid;
            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
            radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
            radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
            radarCommandList.SetCommand(exibirFiltroMenuItem, radarCommandList.FiltroCommand);

            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
            base.Dispose(disposing);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            SetDataSourceFiltro();
        }

        public override void AdicionaCamposFiltro()
        {
            filtroHelper.AdicionaCampo<LancamentoValeTransporteColetivo>(x => x.Id)
                .ParaFiltragem(TipoFiltro.UshortIgual)
                .ComDescricao("Id: ")
                .ComControl("lanc_id")
                .NumericTextBox<int>();
        }
    }

    // The open company's entries, read from and saved to the framework's store.
    [RegistroType(typeof(LancamentoValeTransporteColetivo))]
    public class LancamentoValeTransporteRegistroEditor : RadarRegistroEditor
    {
        private readonly ArrayList list = new ArrayList();

        public override object DataSource => list;

        public LancamentoValeTransporteRegistroEditor()
        {
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
            GravaRegistros += OnGravaRegistros;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
            base.Dispose(disposing);
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            list.Clear();
            list.AddRange(Repositorio.Lista<LancamentoValeTransporteColetivo>(e.Empresa.Id));
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            foreach (Registro registro in e.Registros)
            {
                var lancamento = (LancamentoValeTransporteColetivo) registro.Editado;
                if (lancamento.Id == 0)
                    lancamento.Id = Repositorio.NovoId<LancamentoValeTransporteColetivo>(RadarInstance.EmpresaAtual.Id);
                Repositorio.Grava(RadarInstance.EmpresaAtual.Id, lancamento.Id, lancamento);
            }
        }

        public override void SetDataSourceFiltrado(ArrayList lista)
        {
            list.Clear();
            list.AddRange(lista);
        }
    }
}
