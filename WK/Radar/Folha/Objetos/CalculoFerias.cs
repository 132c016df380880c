namespace WK.Radar.Folha.Objetos
{
    using System;

    /// <summary>A period of a vacation (taken, and sold as allowance), calculated or only scheduled.</summary>
    public class CalculoFerias
    {
        public bool Programado { get; set; }

        public DateTime DataInicio { get; set; }

        public DateTime DataTermino { get; set; }

        public DateTime DataInicioAbonoPecuniario { get; set; }

        public DateTime DataTerminoAbonoPecuniario { get; set; }

        /// <summary>The first day of the period, the allowance's where it comes first.</summary>
        public DateTime MenorInicio => DataInicioAbonoPecuniario != DateTime.MinValue && DataInicioAbonoPecuniario < DataInicio ? DataInicioAbonoPecuniario : DataInicio;
    }
}
