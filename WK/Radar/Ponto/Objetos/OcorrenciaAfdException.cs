namespace WK.Radar.Ponto.Objetos
{
    /// <summary>A problem with a punch record; PermiteImportacao when the others still came in.</summary>
    public class OcorrenciaAfdException : OcorrenciaException
    {
        public OcorrenciaAfdException(string message, string detalhes, bool permiteImportacao) : base(message, detalhes)
        {
            PermiteImportacao = permiteImportacao;
        }

        public bool PermiteImportacao { get; }
    }
}
