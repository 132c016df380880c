namespace WK.Radar.Ponto.Biz.IntegRep
{
    using System.Collections.Generic;

    /// <summary>Whether each clock took what it was sent, and the problems met.</summary>
    public class ResultadoSincronizacao
    {
        private readonly Dictionary<ushort, bool> resultados = new Dictionary<ushort, bool>();

        public OcorrenciaCollection Ocorrencias { get; } = new OcorrenciaCollection();

        public bool GetResultado(ushort idRep)
        {
            bool resultado;
            return resultados.TryGetValue(idRep, out resultado) && resultado;
        }

        public void SetResultado(ushort idRep, bool sucesso) => resultados[idRep] = sucesso;
    }
}
