namespace WK.Radar.Objetos
{
    using WK;

    /// <summary>Which scheduled entries to find; zero and MinValue fields don't filter.</summary>
    public class EvtosProgramadosFiltro
    {
        public uint IdFuncionario { get; set; }

        public ushort IdEvento { get; set; }

        public Competencia CompetenciaInicial { get; set; }

        public Competencia CompetenciaFinal { get; set; }

        /// <summary>Only this payroll; Nenhum is any.</summary>
        public TipoFolha TipoFolha { get; set; } = TipoFolha.Nenhum;

        public Competencia Referencia { get; set; }

        public bool TratarRedundancia { get; set; }

        public bool IncluirComplementares { get; set; }

        public bool IncluirFuncionariosInativos { get; set; }
    }
}
