/*
 * Lists the HistoricoHorario entries of one Horario on top of ListaHistoricoDataForm. The base
 * form gets the schedule's history, a new entry built from the schedule, and the calculation
 * limits. An added button asks for yes/no confirmation, sets the selected entry's eSocial
 * operation, and records it through a short-lived HorarioBiz. Every entry may be deleted.
 */
using System;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Windows;
using WK.Radar.Objetos;
using WK.Radar.Biz;
using WK.Radar.Biz.Comparers;
using WK.Radar.eSocial;
using WK.Windows.Forms;

namespace ObveVex
{
	public sealed partial class ListaHistoricoHorarioForm : ListaHistoricoDataForm<HistoricoHorario>
	{
		public override TipoHistorico TipoHistorico
		{ get { return TipoHistorico.Horario; } }

		public ListaHistoricoHorarioForm()
		{
		}

		public ListaHistoricoHorarioForm(ModoListaHistorico modoListaHistorico, Horario horario, LimitesCalculosFuncionario limites)
			: base(modoListaHistorico, horario.GetHistoricos(), new HistoricoHorario(horario), limites, Modulo.FuncionarioHorario)
		{
			this.Text = $"Histórico de Horários - {horario.Codigo} - {horario.Descricao}";
			base.SetGerarPendenciaButton(new EventHandler(this.GerarPendenciaButton_Click));
		}

		private void GerarPendenciaButton_Click(object sender, EventArgs e)
		{
			HistoricoHorario historico = base.GetSelecionado();
			if (historico == null) { return; }

			if (this.MessageBox(
							"Deseja efetuar a geração de pendência(s) eSocial para o histórico selecionado?",
							"Confirmação de geração",
							MessageBoxIcon.Question,
							MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				try
				{
					this.Cursor = Cursors.WaitCursor;
					// A deleted entry produces an exclusion event, and any other entry produces an
					// inclusion.
					historico.OperacaoeSocial = historico.Excluido ? TipoOperacaoEvento.Exclusao : TipoOperacaoEvento.Inclusao;
					using (var horarioBiz = new HorarioBiz(RadarInstance.EmpresaAtual))
					{
						horarioBiz.GravaRegistroeSocial(historico);
					}
				}
				finally { this.Cursor = Cursors.Default; }
			}
		}

		public override bool PodeExcluirHistorico(HistoricoHorario historico)
		{ return true; }
	}
}
