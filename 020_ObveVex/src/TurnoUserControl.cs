using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace ObveVex
{
    /// <summary>
    /// The shifts of the schedule entry shown: start and end (a time before the previous one is
    /// taken as the next day's), pre-marked start and end, and, for a flexible schedule, the latest
    /// start and the earliest end.
    /// </summary>
    public partial class TurnoUserControl : UserControl
    {
        private Horario horarioEmEdicao;
        private TipoMarcacaoHorario tipoMarcacao;
        private bool temPonto = true;
        private bool historicoInicial = true;

        public event EventHandler AlterouTurnos;

        public TurnoUserControl()
        {
            InitializeComponent();
            itensEditor.TipoDadoEdicao = typeof(TurnoHorario);
            itensEditor.OnInclusao();
        }

        /// <summary>The entry being edited, holding the shifts as the grid shows them.</summary>
        public Horario HorarioEmEdicao => horarioEmEdicao;

        private List<TurnoHorario> Turnos => horarioEmEdicao == null ? new List<TurnoHorario>() : horarioEmEdicao.Turnos;

        /// <summary>Shows the shifts of the entry the first record holds (as Inicial).</summary>
        public void OnMostraRegistros(RegistroEventArgs e)
        {
            horarioEmEdicao = new HistoricoHorario((Horario)e.Registros[0].Inicial);
            AtualizaDataSource();
        }

        /// <summary>Puts the shifts into the edited entry of the first pair.</summary>
        public void OnRecuperaRegistros(RegistroEventArgs e)
        {
            ((Horario)e.Registros[0].Editado).Turnos = new HistoricoHorario(horarioEmEdicao).Turnos;
        }

        public void OnTipoMarcacaoAlterado(TipoMarcacaoHorario tipo)
        {
            tipoMarcacao = tipo;
            HabilitaCampos();
        }

        /// <summary>Pre-marking is for time keeping: without its module the boxes stay off.</summary>
        public void Disable(bool temPonto)
        {
            this.temPonto = temPonto;
            HabilitaCampos();
        }

        public void HabilitarItensEditors(bool habilita)
        {
            adicionarButton.Visible = alterarButton.Visible = removerButton.Visible = habilita;
        }

        /// <summary>Pre-marking may only be changed on the first history entry.</summary>
        public void HabilitaHistoricoInicial(bool inicial)
        {
            historicoInicial = inicial;
            HabilitaCampos();
        }

        private void HabilitaCampos()
        {
            preAssinalarInicioCheckBox.Enabled = preAssinalarFimCheckBox.Enabled = temPonto && historicoInicial;
            aposInicioTextBox.Enabled = antesFimTextBox.Enabled = tipoMarcacao == TipoMarcacaoHorario.Flexivel;
        }

        private void AtualizaDataSource()
        {
            turnosGrid.DataSource = Turnos;
            turnosGrid.Reload();
            itensEditor.OnInclusao();
        }

        private void itensEditor_Acao(object source, ItensEditorEventArgs e)
        {
            var turno = (TurnoHorario)e.ObjetoEmEdicao;
            switch (e.Acao)
            {
                case TipoAcaoItensEditor.Editando:
                    inicioTextBox.HoraValue = NoDia(turno.HoraInicio);
                    fimTextBox.HoraValue = NoDia(turno.HoraFim);
                    aposInicioTextBox.HoraValue = NoDia(turno.AposInicio);
                    antesFimTextBox.HoraValue = NoDia(turno.AntesFim);
                    preAssinalarInicioCheckBox.Checked = turno.PreAssinalarInicio;
                    preAssinalarFimCheckBox.Checked = turno.PreAssinalarFim;
                    break;
                case TipoAcaoItensEditor.EditandoFormCarregado:
                    int indice = e.ItemIndex < 0 ? Turnos.Count : e.ItemIndex;
                    // Each time is counted on from the one before it, so a shift past midnight ends on the next day.
                    Hora anterior = indice == 0 ? Hora.Zero : Turnos[indice - 1].HoraFim;
                    turno.HoraInicio = Apos(inicioTextBox.HoraValue, anterior);
                    turno.HoraFim = Apos(fimTextBox.HoraValue, turno.HoraInicio);
                    bool flexivel = tipoMarcacao == TipoMarcacaoHorario.Flexivel;
                    turno.AposInicio = flexivel ? Apos(aposInicioTextBox.HoraValue, turno.HoraInicio) : turno.HoraInicio;
                    turno.AntesFim = flexivel ? Apos(antesFimTextBox.HoraValue, turno.AposInicio) : turno.HoraFim;
                    turno.PreAssinalarInicio = preAssinalarInicioCheckBox.Checked;
                    turno.PreAssinalarFim = preAssinalarFimCheckBox.Checked;
                    break;
                case TipoAcaoItensEditor.Incluindo:
                    Turnos.Add(turno);
                    Alterou();
                    break;
                case TipoAcaoItensEditor.Alterando:
                    Turnos[e.ItemIndex] = turno;
                    Alterou();
                    break;
                case TipoAcaoItensEditor.Removendo:
                    Turnos.Remove(turno);
                    Alterou();
                    break;
            }
        }

        private void Alterou()
        {
            AtualizaDataSource();
            AlterouTurnos?.Invoke(this, EventArgs.Empty);
        }

        private static Hora NoDia(Hora hora) => new Hora(TimeSpan.FromMinutes(hora.Valor.TotalMinutes % (24 * 60)));

        private static Hora Apos(Hora hora, Hora anterior)
        {
            while (hora < anterior)
                hora = hora + Hora.UM_DIA;
            return hora;
        }

        private void turnosGrid_LoadCellStyle(object sender, LoadCellStyleEventArgs e)
        {
            var turno = (TurnoHorario)e.DataSource;
            if (e.Column == inicioGridColumn)
                e.Style.Text = NoDia(turno.HoraInicio).ToStringHorasMinutos();
            else if (e.Column == fimGridColumn)
                e.Style.Text = NoDia(turno.HoraFim).ToStringHorasMinutos();
            else if (e.Column == preAssinalarGridColumn)
                e.Style.Text = (turno.PreAssinalarInicio ? "Início " : string.Empty) + (turno.PreAssinalarFim ? "Fim" : string.Empty);
        }
    }
}
