namespace WK.Radar.Ponto.Objetos
{
    using System.Collections.Generic;

    /// <summary>An employee's computed days, in date order.</summary>
    public class FuncionarioApurado
    {
        public int IdFuncionario { get; set; }

        public List<DiaApurado> DiasApurados { get; set; } = new List<DiaApurado>();
    }
}
