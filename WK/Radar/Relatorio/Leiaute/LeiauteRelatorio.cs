namespace WK.Radar.Relatorio.Leiaute
{
    /// <summary>A layout stored for a report (by the report's function code): its model's name and kind.</summary>
    public class LeiauteRelatorio
    {
        public int Id { get; set; }

        public string Funcao { get; set; }

        public string Modelo { get; set; }

        public TipoLeiaute TipoLeiaute { get; set; } = new TipoLeiaute();

        public override string ToString() => Modelo;
    }
}
