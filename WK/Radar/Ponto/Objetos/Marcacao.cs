namespace WK.Radar.Ponto.Objetos
{
    using System;

    /// <summary>A punch of an employee; one left out of the computation is not payable.</summary>
    public class Marcacao
    {
        public int IdFuncionario { get; set; }

        public DateTime Data { get; set; }

        /// <summary>The clock and the record's sequence number (NSR) in its AFD, for a collected punch.</summary>
        public ushort IdRep { get; set; }

        public int Nsr { get; set; }

        public bool EhMarcacaoApuravel { get; set; } = true;
    }
}
