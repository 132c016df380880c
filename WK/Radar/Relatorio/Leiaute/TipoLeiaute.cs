namespace WK.Radar.Relatorio.Leiaute
{
    /// <summary>The kind of a report layout: the modeler it is drawn in.</summary>
    public class TipoLeiaute
    {
        public TipoModelador TipoModelador { get; set; }
    }
}
