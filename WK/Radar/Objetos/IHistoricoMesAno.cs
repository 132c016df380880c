namespace WK.Radar.Objetos
{
    /// <summary>An entry of a month-dated history: in force from Inicio until the next entry.</summary>
    public interface IHistoricoMesAno
    {
        int IdHistorico { get; set; }

        MesAno Inicio { get; set; }

        string Observacao { get; set; }

        bool Excluido { get; set; }
    }
}
