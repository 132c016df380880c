namespace WK.Radar.Objetos
{
    using System;

    /// <summary>The last cadastral qualification of a worker or a preliminary hiring.</summary>
    public class QualificacaoIndividual
    {
        public int Id { get; set; }

        public TipoQualificacaoIndividual Tipo { get; set; }

        public uint IdRegistro { get; set; }

        public StatusQualificacaoIndividual Status { get; set; }

        public DateTime DataConsulta { get; set; }
    }
}
