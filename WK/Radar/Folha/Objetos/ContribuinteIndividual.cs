namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>A self-employed person paid by the company, with his dependants, category and web password.</summary>
    public class ContribuinteIndividual : Terceiro, IPessoaFisica
    {
        public int IdCargo { get; set; }

        public int IdDepartamento { get; set; }

        public TipoSexo Sexo { get; set; }

        public TipoGrauInstrucao GrauInstrucao { get; set; }

        public TipoNacionalidade Nacionalidade { get; set; }

        public DadosBancarios DadosBancarios { get; set; } = new DadosBancarios();

        public List<DocumentoColaborador> DocumentosColaborador { get; set; } = new List<DocumentoColaborador>();

        public DadosEstrangeiro DadosEstrangeiro { get; set; } = new DadosEstrangeiro();

        public ushort CodigoCategoria { get; set; }

        public WK.Radar.Objetos.TipoCategoriaeSocial CategoriaeSocial { get; set; }

        public ushort CodigoOcorrencia { get; set; }

        public TipoTransportadorAutonomo TipoTransportador { get; set; }

        public decimal AliquotaISS { get; set; }

        public TipoContribuinteIndividual TipoContribuinteIndividual { get; set; }

        public List<Dependente> Dependentes { get; set; } = new List<Dependente>();

        public bool EhServicoOdontologico { get; set; }

        public decimal BaseINSS { get; set; }

        public void AdicionaDependente(IEnumerable<Dependente> dependentes) => Dependentes.AddRange(dependentes);

        public List<Dependente> GetDependentes() => Dependentes;

        public override TipoTerceiro GetTipoTerceiro() => TipoTerceiro.ContribuinteIndividual;
    }
}
