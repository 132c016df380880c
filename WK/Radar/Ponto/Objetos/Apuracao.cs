namespace WK.Radar.Ponto.Objetos
{
    using System.Collections.Generic;

    /// <summary>The employees' days a calculation computed.</summary>
    public class Apuracao : List<FuncionarioApurado>
    {
        public int IdCalculo { get; set; }
    }
}
