namespace WK.Radar.Folha.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>Which payments to third parties to look for; an empty criterion takes them all.</summary>
    public class PagtoTerceiroFiltro
    {
        public int IdTerceiro { get; set; }

        public List<ushort> IdsTerceiros { get; } = new List<ushort>();

        public List<ushort> IdsFiliais { get; } = new List<ushort>();

        public List<uint> IdsPagamentos { get; set; } = new List<uint>();

        public DateTime DataPagtoInicial { get; set; }

        public DateTime DataPagtoFinal { get; set; }

        public DateTime DataEmissaoInicial { get; set; }

        public DateTime DataEmissaoFinal { get; set; }
    }
}
