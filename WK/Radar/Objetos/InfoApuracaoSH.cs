namespace WK.Radar.Objetos
{
    /// <summary>The options a branch sets for reckoning an employee's hours per day.</summary>
    public class InfoApuracaoSH
    {
        public InfoApuracaoSH()
        {
        }

        public InfoApuracaoSH(ParametrosApuracaoSH parametros)
        {
            Parametros = parametros;
        }

        public ParametrosApuracaoSH Parametros { get; }
    }
}
