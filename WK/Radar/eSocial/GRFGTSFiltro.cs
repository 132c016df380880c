/*
 * The criteria that GRFGTSBiz.Busca applies to slips. Each criterion left at its default
 * (DateTime.MinValue, 0 or an empty array) does not restrict the search. The array criteria can
 * only be set through the Set methods, which turn null into an empty array.
 */
namespace WK.Radar.eSocial
{
    using System;

    /// <summary>Which slips a search finds; empty fields do not restrict.</summary>
    public class GRFGTSFiltro
    {
        /// <summary>
        /// Emissao searches issues; any other value searches requests.
        /// </summary>
        public TipoGuiaFGTS Tipo { get; set; }

        /// <summary>
        /// DateTime.MinValue, the default, leaves this bound open.
        /// </summary>
        public DateTime DataInicial { get; set; }

        public DateTime DataFinal { get; set; }

        public MesAno MesAnoInicial { get; set; }

        public MesAno MesAnoFinal { get; set; }

        /// <summary>
        /// Zero means any head office.
        /// </summary>
        public int IdMatriz { get; set; }

        public ushort IdResponsavel { get; set; }

        /// <summary>Only requests whose query was processed.</summary>
        public bool SomenteProcessados { get; set; }

        public uint[] Funcionarios { get; private set; } = new uint[0];

        public ushort[] Filiais { get; private set; } = new ushort[0];

        public TipoGRFGTS[] TiposGuia { get; private set; } = new TipoGRFGTS[0];

        /// <summary>
        /// Null becomes empty, so Busca can test Length without a null check.
        /// </summary>
        public void SetFuncionarios(uint[] funcionarios) => Funcionarios = funcionarios ?? new uint[0];

        public void SetFiliais(ushort[] filiais) => Filiais = filiais ?? new ushort[0];

        public void SetTiposGuia(TipoGRFGTS[] tipos) => TiposGuia = tipos ?? new TipoGRFGTS[0];
    }
}
