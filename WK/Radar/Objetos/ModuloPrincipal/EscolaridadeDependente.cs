namespace WK.Radar.Objetos.ModuloPrincipal
{
    using System.Collections.Generic;

    /// <summary>A dependent's schooling: the school-attendance reports handed in.</summary>
    public class EscolaridadeDependente
    {
        public List<HistoricoEscolaridade> Historicos { get; set; } = new List<HistoricoEscolaridade>();

        public List<HistoricoEscolaridade> GetHistoricos() => Historicos;
    }
}
