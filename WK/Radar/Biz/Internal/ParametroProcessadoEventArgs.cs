namespace WK.Radar.Biz.Internal
{
    using System;
    using WK.Radar.Folha.Objetos;

    /// <summary>The parameters of a processing that ended, with the processed sheets.</summary>
    public class ParametroProcessadoEventArgs : EventArgs
    {
        public ParametroProcessadoEventArgs(ParametrosComposicaoValores parametros)
        {
            Parametros = parametros;
        }

        public ParametrosComposicaoValores Parametros { get; }
    }
}
