/*
 * Lists an environment's history records in a Windows Forms screen built on a generic month/year
 * history list base. The constructor passes the base the environment's histories, a new
 * HistoricoAmbiente for that environment, the limits and the module, then sets the title and wires
 * the button handler. After the user confirms, the handler marks the selected record for eSocial
 * inclusion or exclusion and saves it through AmbienteBiz. Deletion is refused when an S2240
 * record linked to the history's Id has an event for the same IdHistorico at EfetuandoEnvio status
 * or later.
 */
using System;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.eSocial;
using WK.Radar.eSocial.Biz;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;
using System.Linq;

namespace FPAmbiente
{
	public sealed class ListaHistoricoAmbienteForm : ListaHistoricoMesAnoForm<HistoricoAmbiente>
	{
		private System.ComponentModel.IContainer components;

		public override TipoHistorico TipoHistorico
		{
			get { return TipoHistorico.Ambiente; }
		}

		public ListaHistoricoAmbienteForm()
		{
		}

		public ListaHistoricoAmbienteForm(ModoListaHistorico modoListaHistorico, Ambiente ambiente, LimitesCalculos limites)
			: base(modoListaHistorico, ambiente.GetHistoricos(), new HistoricoAmbiente(ambiente), limites, Modulo.FPAmbiente)
		{
			Text = string.Format("Histórico de Ambiente - {0} - {1}", ambiente.Codigo, ambiente.Descricao);
			SetGerarPendenciaButton(GerarPendenciaButton_Click);
		}

		private void GerarPendenciaButton_Click(object sender, EventArgs e)
		{
			HistoricoAmbiente selecionado = GetSelecionado();
			// With nothing selected, the handler returns without asking or saving.
			if (selecionado == null)
				return;
			if (MessageBox("Deseja efetuar a geração de pendência(s) eSocial para o histórico selecionado?", "Confirmação de geração", MessageBoxIcon.Question, MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			try
			{
				Cursor = Cursors.WaitCursor;
				// A record flagged Excluido gets Exclusao; any other record gets Inclusao.
				selecionado.OperacaoeSocial = selecionado.Excluido ? TipoOperacaoEvento.Exclusao : TipoOperacaoEvento.Inclusao;
				using (var biz = new AmbienteBiz(RadarInstance.EmpresaAtual))
				{
					biz.GravaRegistroeSocial(selecionado);
				}
			}
			finally
			{
				// Runs in finally, so the cursor is restored even when saving throws.
				Cursor = Cursors.Default;
			}
		}

		public override bool PodeExcluirHistorico(HistoricoAmbiente historico)
		{
			const TipoRegistroeSocial tipoRegistro = TipoRegistroeSocial.S2240;
			const WK.TipoIdRegistroeSocial tipoIdSuperior = WK.TipoIdRegistroeSocial.Nenhum;
			// The link key uses the record's Id, while the event filter below matches on
			// IdHistorico.
			WK.VinculoeSocial vinculo = new WK.VinculoeSocial((uint)historico.Id, tipoIdSuperior, 0);

			using (var biz = new AmbienteBiz(RadarInstance.EmpresaAtual))
			{
				var eventosVinculados =
					biz.BuscaRegistros(tipoRegistro, vinculo)
						.Any(x => x.Eventos.Any(y => y.IdHistorico == historico.IdHistorico && (int)y.Status >= (int)WK.StatusEventoeSocial.EfetuandoEnvio));
				if (eventosVinculados)
					return false;
			}

			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "ListaHistoricoAmbienteForm";
		}
	}
}
