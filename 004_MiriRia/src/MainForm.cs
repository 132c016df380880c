using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;

namespace MiriRia
{
    /// <summary>
    /// The table of averages: the grid lists them; the "Principal" tab edits how an average is
    /// taken and the "Rubricas" tab the items it is taken from; Histórico opens its months.
    /// </summary>
    public partial class MainForm : RadarMainForm
    {
        private List<ushort> eventosBase = new List<ushort>();

        public MainForm()
        {
            InitializeComponent();
            WKInitializeForm();
        }

        private MediaEventoRegistroEditor MediaEditor
        {
            get { return (MediaEventoRegistroEditor) Editor; }
        }

        private void WKInitializeForm()
        {
            Editor = new MediaEventoRegistroEditor();
            MediaEditor.StatusBar = radarStatusBar;
            mediasGrid.Editor = Editor;
            Editor.MostraRegistros += OnMostraRegistros;
            Editor.RecuperaRegistros += OnRecuperaRegistros;
            Editor.RegistrosGravados += OnRegistrosGravados;

            radarCommandList.Grid = mediasGrid;
            radarCommandList.SetCommand(arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand);
            radarCommandList.SetCommand(arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand);
            radarCommandList.SetCommand(arquivoSairMenuItem, radarCommandList.SairCommand);
            radarCommandList.SetCommand(exibirAtualizarMenuItem, radarCommandList.AtualizarCommand);
            radarCommandList.SetCommand(acaoLabel, radarCommandList.AlteracaoConsultaCommand);
            radarCommandList.SetCommand(editarIncluirMenuItem, radarCommandList.IncluirCommand);
            radarCommandList.SetCommand(editarExcluirMenuItem, radarCommandList.ExcluirCommand);
            radarCommandList.SetCommand(editarLimparMenuItem, radarCommandList.LimparCommand);
            radarToolBar.LocalizarToolBarButton.Visible = false;
            radarToolBar.ImprimirToolBarButton.Visible = false;
            radarToolBar.FiltroToolBarButton.Visible = false;
            radarToolBar.SobreToolBarButton.Visible = false;

            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>The editor has read the company's averages (the system's with S) by now.</summary>
        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            mediasGrid.Reload();
            Editor.OnInclusao();
        }

        private void OnRegistrosGravados(object sender, RegistroEventArgs e)
        {
            mediasGrid.Reload();
            Editor.OnInclusao();
        }

        public override void LimpaCampos()
        {
            Editor.OnInclusao();
        }

        private void OnMostraRegistros(object sender, RegistroEventArgs e)
        {
            var media = (MediaEvento) e.Registros[0].Editado;
            codigoTextBox.Text = media.Codigo == 0 ? string.Empty : media.Codigo.ToString();
            descricaoTextBox.Text = media.Descricao;
            tipoComboBox.TipoSelecionado = media.TipoMedia;
            tipoValorComboBox.TipoSelecionado = media.TipoValorMedia;
            tipoPeriodoComboBox.TipoSelecionado = media.TipoPeriodoMedias;
            mesesPeriodoTextBox.Text = media.MesesPeriodo.ToString();
            mesesMaiorValorTextBox.Text = media.MesesMaiorValor.ToString();
            mesesMediaTextBox.Text = media.MesesMedia.ToString();
            considerarMesCalculoCheckBox.Checked = media.ConsiderarMesCalculo;
            somenteMesGerouAvoCheckBox.Checked = media.ConsiderarSomenteMesGerouAvo;
            calcularNaProvisaoCheckBox.Checked = media.CalcularNaProvisao;
            percentualSalarioHoraTextBox.Valor = media.PercentualSalarioHora;
            eventosBase = new List<ushort>(media.GetEventosBase());
            eventoTextBox.IdEvento = 0;
            AtualizaEventos();
            historicoButton.Enabled = !Editor.EmInclusao;
        }

        private void OnRecuperaRegistros(object sender, RegistroEventArgs e)
        {
            var media = (MediaEvento) e.Registros[0].Editado;
            media.Codigo = Conversao.ParaUshort(codigoTextBox.Text);
            media.Descricao = descricaoTextBox.Text;
            media.TipoMedia = tipoComboBox.TipoSelecionado;
            media.TipoValorMedia = tipoValorComboBox.TipoSelecionado;
            media.TipoPeriodoMedias = tipoPeriodoComboBox.TipoSelecionado;
            media.MesesPeriodo = Conversao.ParaInt(mesesPeriodoTextBox.Text);
            media.MesesMaiorValor = Conversao.ParaInt(mesesMaiorValorTextBox.Text);
            media.MesesMedia = Conversao.ParaInt(mesesMediaTextBox.Text);
            media.ConsiderarMesCalculo = considerarMesCalculoCheckBox.Checked;
            media.ConsiderarSomenteMesGerouAvo = somenteMesGerouAvoCheckBox.Checked;
            media.CalcularNaProvisao = calcularNaProvisaoCheckBox.Checked;
            media.PercentualSalarioHora = percentualSalarioHoraTextBox.Valor;
            media.EventosBase = new List<ushort>(eventosBase);
        }

        private void AtualizaEventos()
        {
            eventosGrid.DataSource = eventosBase.Select(id => MediaEditor.EventoBiz.Le(id)).Where(ev => ev != null).ToArray();
            eventosGrid.Reload();
            eventosItensEditor.OnInclusao();
        }

        private void eventosItensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editando:
                    eventoTextBox.IdEvento = ((Evento) e.ObjetoEmEdicao).Id;
                    break;
                case TipoAcaoItensEditor.Incluindo:
                    var id = eventoTextBox.IdEvento;
                    if (id == 0 || eventosBase.Contains(id))
                        return;
                    eventosBase.Add(id);
                    eventoTextBox.IdEvento = 0;
                    AtualizaEventos();
                    break;
                case TipoAcaoItensEditor.Removendo:
                    eventosBase.Remove(((Evento) e.ObjetoEmEdicao).Id);
                    eventoTextBox.IdEvento = 0;
                    AtualizaEventos();
                    break;
            }
        }

        /// <summary>The months of the average; those deleted in the list leave it, and the rest are saved with it on OK.</summary>
        private void historicoButton_Click(object sender, EventArgs e)
        {
            if (Editor.EmInclusao)
                return;
            var media = (MediaEvento) Editor.Selecionados[0].Editado;
            using (var form = new ListaHistoricoMediaForm(ModoListaHistorico.Todos, media, MediaEditor.CalculoBiz.GetLimitesCalculos()))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                    media.ListaHistoricos = form.GetHistoricos().Where(h => !h.Excluido).ToList();
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (!formValidator.IsValid)
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                Editor.Recupera();
                Editor.Grava();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            Editor.OnInclusao();
        }

        private void mediasGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            var media = e.DataSource as MediaEvento;
            if (media != null && e.Column == tipoGridColumn)
                e.Style.Text = media.TipoMedia.GetDescricao();
        }
    }
}
