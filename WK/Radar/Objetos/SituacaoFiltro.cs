namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>The kinds of situation a picker offers; with none added, all.</summary>
    public class SituacaoFiltro
    {
        private readonly List<TipoSituacao> tipos = new List<TipoSituacao>();

        public void AdicionaTipoSituacao(TipoSituacao tipo)
        {
            tipos.Add(tipo);
        }

        public bool Aceita(Situacao situacao) => tipos.Count == 0 || tipos.Contains(situacao.Tipo);
    }
}
