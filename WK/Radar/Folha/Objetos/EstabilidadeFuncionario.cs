namespace WK.Radar.Folha.Objetos
{
    using System;

    /// <summary>A period in which the employee may not be dismissed, of a kind (Estabilidade) by its code.</summary>
    public class EstabilidadeFuncionario
    {
        public int Codigo { get; set; }

        public DateTime InicioPeriodo { get; set; }

        public DateTime FinalPeriodo { get; set; }
    }
}
