namespace WK.Radar.Ponto.Objetos
{
    using System.Collections.Generic;
    using WK.Radar.Ponto.Objetos.REPs;

    /// <summary>Which clocks' employees to write, to which file.</summary>
    public class FiltroExportacaoREP
    {
        public string Arquivo { get; set; }

        public List<Rep> REPs { get; set; } = new List<Rep>();
    }
}
