namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>A record with an activation history.</summary>
    public interface IHistoricoAtivacao
    {
        List<HistoricoAtivacao> Historicos { get; }
    }
}
