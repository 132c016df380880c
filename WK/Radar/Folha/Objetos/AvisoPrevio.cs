namespace WK.Radar.Folha.Objetos
{
    using System;
    using WK.Radar.Objetos;

    /// <summary>An employee's notice of dismissal and the severance payment date.</summary>
    public class AvisoPrevio
    {
        public int Id { get; set; }

        public int IdFuncionario { get; set; }

        public TipoAvisoPrevio TipoAvisoPrevio { get; set; }

        /// <summary>The reason (MotivoRescisao) by its code.</summary>
        public int CodigoMotivo { get; set; }

        public DateTime TerminoAvisoPrevio { get; set; }

        public DateTime DataDemissao { get; set; }

        public DateTime DataPagamento { get; set; }
    }
}
