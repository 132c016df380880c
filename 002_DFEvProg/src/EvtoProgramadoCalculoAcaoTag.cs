namespace DFEvProg
{
	using System;
	using Newtonsoft.Json;
	using WK;
	using WK.Radar.Objetos;
	using WK.Windows.Forms;

	/// <summary>
	/// An employee's scheduled item in the month view, with what was done to it (added, altered,
	/// removed) and where its entry came from.
	/// </summary>
	public class EvtoProgramadoCalculoAcaoTag : ICloneable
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

		/// <summary>The item as it was loaded; for a copy of one added here, the item it was added with; else null.</summary>
		public EvtoProgramadoCalculo Inicial { get; set; }

		public EvtoProgramadoCalculo EvtoProgramado { get; set; }

		public TipoAcaoItensEditor TipoAcao { get; set; }

		public TipoOrigemRegistro TipoOrigemRegistro { get; set; }

		/// <summary>The line to alter: its own item, the initial one kept (the copies of a line share it).</summary>
		public object Clone()
		{
			var copia = (EvtoProgramadoCalculoAcaoTag) MemberwiseClone();
			copia.Inicial = Inicial ?? EvtoProgramado;
			copia.EvtoProgramado = JsonConvert.DeserializeObject<EvtoProgramadoCalculo>(JsonConvert.SerializeObject(EvtoProgramado));
			return copia;
		}
	}
}
