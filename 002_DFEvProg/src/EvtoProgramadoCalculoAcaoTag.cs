namespace DFEvProg
{
	using WK;
	using WK.Radar.Objetos;
	using WK.Windows.Forms;

	/// <summary>
	/// An employee's scheduled item in the month view, with what was done to it (added, altered,
	/// removed) and where its entry came from.
	/// </summary>
	public class EvtoProgramadoCalculoAcaoTag
	{
		public EvtoProgramadoCalculoAcaoTag()
		{
			EvtoProgramado = new EvtoProgramadoCalculo();
		}

		public EvtoProgramadoCalculoAcaoTag(uint idFuncionario, EvtoProgramadoCalculo inicial, EvtoProgramadoCalculo editado, TipoAcaoItensEditor acao, TipoOrigemRegistro origem)
		{
			IdFuncionario = idFuncionario;
			Inicial = inicial;
			EvtoProgramado = editado;
			TipoAcao = acao;
			TipoOrigemRegistro = origem;
		}

		public uint IdFuncionario { get; set; }

		/// <summary>The item as it was loaded; null for one added here.</summary>
		public EvtoProgramadoCalculo Inicial { get; set; }

		public EvtoProgramadoCalculo EvtoProgramado { get; set; }

		public TipoAcaoItensEditor TipoAcao { get; set; }

		public TipoOrigemRegistro TipoOrigemRegistro { get; set; }
	}
}
