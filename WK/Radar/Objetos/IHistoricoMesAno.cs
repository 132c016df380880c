namespace WK.Radar.Objetos
{
    /// <summary>A history that holds a record's values from a month (Inicio) on.</summary>
    public interface IHistoricoMesAno
    {
        MesAno Inicio { get; set; }

        string Observacao { get; set; }
    }
}
