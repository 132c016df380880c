namespace WK.Radar.Objetos
{
    /// <summary>How a payroll calculation rule is shown and which of an item's fields it uses.</summary>
    public class RegraDescricao
    {
        public RegraId Id { get; set; } = new RegraId();

        public string Nome { get; set; }

        public TipoGrupoRegra Grupo { get; set; }

        public TipoMedia TipoMedia { get; set; }

        public TipoAdicional TipoAdicional { get; set; }

        public TipoValorRegra TipoValorCalculado { get; set; }

        /// <summary>What the reference is given in (days, hours, ...).</summary>
        public TipoValorRegra TipoValorReferencia { get; set; } = TipoValorRegra.NaoDefinido;

        /// <summary>The reference, stored in hours, is shown in days where the branch says so.</summary>
        public bool ConverterReferenciaEmDias { get; set; }

        /// <summary>The reference, stored in days, is shown in twelfths of vacation where the branch says so.</summary>
        public bool ConverterReferenciaEmAvos { get; set; }

        /// <summary>The item's value field is editable whatever the group.</summary>
        public bool HabilitarCampoValor { get; set; }

        public override string ToString() => Nome;
    }
}
