namespace WK.RadarRemotoService
{
    using System;

    /// <summary>The daily time of one job (its id is the TipoConfiguracao); no Hora means unset.</summary>
    public class ConfiguracaoAvisoVencimento
    {
        public int Id { get; set; }

        public TipoConfiguracao Tipo { get; set; }

        public DateTime? Hora { get; set; }
    }
}
