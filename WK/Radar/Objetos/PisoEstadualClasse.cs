namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>A class of workers under a state wage floor (its CBOs) with the floor's value month by month.</summary>
    public class PisoEstadualClasse
    {
        public string Descricao { get; set; }

        public string Cbos { get; set; }

        public List<PisoEstadualValor> Valores { get; set; } = new List<PisoEstadualValor>();

        public PisoEstadualValor[] GetValores() => Valores.ToArray();

        public void SetValores(PisoEstadualValor[] valores)
        {
            Valores = new List<PisoEstadualValor>(valores);
        }
    }
}
