namespace WK.Radar.Ponto.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Ponto.Objetos;

    /// <summary>Where the hour-bank movements of one employee are read from.</summary>
    public interface ICalculoBhDataSource
    {
        IEnumerable<MovimentoBancoDeHoras> GetMovimentos();
    }
}
