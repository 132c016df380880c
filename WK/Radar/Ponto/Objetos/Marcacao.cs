namespace WK.Radar.Ponto.Objetos
{
    using System;

    /// <summary>A punch of an employee; one left out of the computation is not payable.</summary>
    public class Marcacao
    {
        public int IdFuncionario { get; set; }

        public DateTime Data { get; set; }

        public bool EhMarcacaoApuravel { get; set; } = true;
    }
}
