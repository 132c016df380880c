/*
 * Pairs a CalculoBeneficio with the CalculoBeneficioInfo fields from the base class. Each instance
 * holds its own clone of the calculation, and instances are ordered by TipoFolha.
 */
using System;

using WK;
using WK.Radar.Folha.Objetos;

namespace FPCalcBenef
{
	public class CalculoBeneficioAcrescimo : CalculoBeneficioInfo, ICloneable, IComparable<CalculoBeneficioAcrescimo>
	{
		public CalculoBeneficio Calculo { get; set; }

		public CalculoBeneficioAcrescimo()
		{
			Calculo = new CalculoBeneficio();
		}

		public CalculoBeneficioAcrescimo(CalculoBeneficioAcrescimo src)
			: base(src)
		{
			Calculo = (CalculoBeneficio)((ICloneable)src.Calculo).Clone();
		}

		public CalculoBeneficioAcrescimo(CalculoBeneficio calculo, CalculoBeneficioInfo info)
			: base(info)
		{
			Calculo = (CalculoBeneficio)((ICloneable)calculo).Clone();
			// The cloned calculation takes the TipoFolha of info, so both parts agree on it.
			Calculo.TipoFolha = info.TipoFolha;
		}

		/// <summary>
		/// Cloning goes through the copy constructor, which clones Calculo again instead of sharing
		/// it.
		/// </summary>
		protected override object CloneObject()
		{
			return new CalculoBeneficioAcrescimo(this);
		}

		public int CompareTo(CalculoBeneficioAcrescimo other)
		{
			return TipoFolha.CompareTo(other.TipoFolha);
		}
	}
}
