using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar.Objetos;
using WK.Windows.Forms;

namespace DFEvProg
{
	/// <summary>
	/// The editor of the month view: its records are employees; a save applies the items added,
	/// altered and removed in the panel to the scheduled entries, each logged as the entries'
	/// editor logs them.
	/// </summary>
	[RegistroType(typeof(FuncionarioSimplificado))]
	public class FuncEvtoProgramadoRegistroEditor : RubricasProgramadasRegistroEditorBase
	{
		public FuncEvtoProgramadoRegistroEditor()
		{
			if (DesignMode)
				return;

			GravaRegistros += OnGravaRegistros;
		}

		/// <summary>Overtime (HER) is granted as an allowance: per-date values are not copied back as a reference.</summary>
		public bool AbonoHER { get; set; }

		/// <summary>The panel whose item changes a save applies.</summary>
		public LancamentoEmpregadoPorCompetenciaUserControl LancamentoUserControl { get; set; }

		/// <summary>The entries' editor, whose log text this one writes.</summary>
		public EvtosProgramadosRegistroEditor EvtosProgramadosRegistroEditor { get; set; }

		public override string[] MontaTextoLog(WKObject obj) => EvtosProgramadosRegistroEditor.MontaTextoLog(obj);

		public override bool Grava()
		{
			// No change at or before the lock month, as the entries' editor refuses deletions there.
			var periodos = EvtosProgramadosBiz.LePeriodoMovimentacaoBloqueio();
			if (LancamentoUserControl.EvtosProgsFuncGravar.Any(t => t.EvtoProgramado.Competencia.ParaMesAno() <= periodos.BloquearAte))
			{
				MessageBox.Show(
					string.Format("Não é permitido alterar rubricas programadas com competência menor ou igual ao mês/ano de bloqueio de lançamentos definido nas propriedades gerais ({0}).", periodos.BloquearAte),
					"Radar Empresarial", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			return base.Grava();
		}

		private void OnGravaRegistros(object sender, RegistroEventArgs e)
		{
			// The items added here make one new month entry of the employee.
			EvtosProgramados novo = null;
			// Each line once, as it was left last: an altered line is a copy with the same initial item.
			foreach (var tag in LancamentoUserControl.EvtosProgsFuncGravar.GroupBy(t => t.Inicial ?? t.EvtoProgramado).Select(g => g.Last()))
			{
				var calculo = tag.EvtoProgramado;
				EvtosProgramados registro = calculo.IdEventosProgramados == 0 ? null : EvtosProgramadosBiz.Le(calculo.IdEventosProgramados);
				if (registro == null)
				{
					if (tag.TipoAcao == TipoAcaoItensEditor.Removendo)
						continue;
					if (novo == null)
						novo = new EvtosProgramados
						{
							CompetenciaInicial = calculo.Competencia,
							CompetenciaFinal = calculo.Competencia,
							TipoFolha = calculo.TipoFolha,
							Referencia = calculo.Referencia,
							TipoOrigemRegistro = TipoOrigemRegistro.EventoProgramadoLancFuncionario
						};
					novo.AdicionaEventoProgramado(Item(calculo));
					continue;
				}

				var de = (EvtosProgramados) Copia(registro);
				var inicial = tag.Inicial ?? calculo;
				registro.Eventos.RemoveAll(x => x.IdFuncionario == calculo.IdFuncionario && x.IdEvento == inicial.IdEvento);
				if (tag.TipoAcao != TipoAcaoItensEditor.Removendo)
					registro.AdicionaEventoProgramado(Item(calculo));
				registro.TipoOrigemRegistro = TipoOrigemRegistro.EventoProgramadoLancFuncionario;

				if (registro.Eventos.Count == 0)
				{
					EvtosProgramadosBiz.Exclui(registro);
					GeraLogExclusao(de, TipoProcessoLog.EventosProgramados);
				}
				else
				{
					EvtosProgramadosBiz.Grava(ref registro);
					GeraLogAlteracao(de, registro, TipoProcessoLog.EventosProgramados);
				}
			}

			if (novo != null)
			{
				EvtosProgramadosBiz.Grava(ref novo);
				GeraLogInclusao(novo, TipoProcessoLog.EventosProgramados);
			}
		}

		private static EvtoProgramado Item(EvtoProgramadoCalculo calculo) => new EvtoProgramado
		{
			IdFuncionario = calculo.IdFuncionario,
			IdEvento = calculo.IdEvento,
			IdCentroCusto = calculo.IdCentroCusto,
			ValorReferencia = calculo.ValorReferencia,
			ValorCalculo = calculo.ValorCalculo,
			SaldoRescisao = calculo.SaldoRescisao,
			Observacao = calculo.Observacao,
			TipoTratamentoRedundancia = calculo.TipoTratamentoRedundancia,
			Valores = calculo.Valores.ToList()
		};
	}
}
