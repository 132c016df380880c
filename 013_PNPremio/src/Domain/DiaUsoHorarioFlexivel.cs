namespace PNPremio.Domain
{
    using System;
    using WK.Radar.Ponto.Objetos;

    /// <summary>A day on which the employee used flexible hours, with the punch that shows it.</summary>
    internal class DiaUsoHorarioFlexivel
    {
        public DiaUsoHorarioFlexivel(DateTime data, Marcacao marcacaoUsoHorarioFlexivel)
        {
            this.Data = data;
            this.MarcacaoUsoHorarioFlexivel = marcacaoUsoHorarioFlexivel;
        }

        public DateTime Data { get; }

        public Marcacao MarcacaoUsoHorarioFlexivel { get; }
    }
}
