namespace WK.Radar.Objetos
{
    /// <summary>The company database's properties.</summary>
    public class PropriedadesRH
    {
        /// <summary>The time-keeping version these programs are.</summary>
        public const int VERSAO_PONTO = 31;

        public int Id { get; set; }

        public int VersaoRH { get; set; }

        /// <summary>The eSocial environment the company's web access works in.</summary>
        public TipoIdentificacaoAmbiente AmbienteeSocial { get; set; } = TipoIdentificacaoAmbiente.Producao;

        /// <summary>The group of reasons (historicos) that time-keeping occurrences offer.</summary>
        public int IdGrupoHistoricoPontoPadrao { get; set; }

        /// <summary>The group of the payroll's reasons (means of contact, refusals).</summary>
        public int IdGrupoHistoricoFolhaPadrao { get; set; }
    }
}
