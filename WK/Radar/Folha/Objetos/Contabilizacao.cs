namespace WK.Radar.Folha.Objetos
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using WK.Radar.Objetos;

    /// <summary>
    /// A payroll run's posting into accounting (its code is the month and the sequence); per branch
    /// ("individualizada") each branch has its own posting in Contabilizacoes.
    /// </summary>
    public class Contabilizacao
    {
        public int Id { get; set; }

        public MesAno MesAno { get; set; }

        public ushort Sequencia { get; set; }

        /// <summary>The month and the sequence as the first three of six digits (0324-001000).</summary>
        [JsonIgnore]
        public ChaveComposta Codigo => new ChaveComposta(MesAno, (uint) Sequencia * 1000);

        public uint IdCalculo { get; set; }

        /// <summary>The branch of a per-branch posting; 0 for the run's own.</summary>
        public ushort IdFilial { get; set; }

        public DateTime Data { get; set; }

        public ushort Numero { get; set; }

        public ushort IdGradeContabil { get; set; }

        public TipoSituacaoContabilizacao Situacao { get; set; }

        public bool NaoContabiliza { get; set; }

        public bool JuntarValoresIguais { get; set; }

        public TipoDecisao ContabilizarProvisoes { get; set; }

        public bool Individualizada { get; set; }

        public List<Contabilizacao> Contabilizacoes { get; set; } = new List<Contabilizacao>();

        public List<LancamentoContabil> Lancamentos { get; set; } = new List<LancamentoContabil>();

        public bool TemCodigo(ChaveComposta codigo) => Codigo == codigo;

        public bool TemNumero(ushort numero) => Numero == numero;

        public bool TemData(DateTime inicial, DateTime final) => Data >= inicial && Data <= final;

        public bool TemIdGradeContabil(ushort grade) => IdGradeContabil == grade;

        public bool TemSituacao(TipoSituacaoContabilizacao situacao) => Situacao == situacao;

        public bool TemNaoContabiliza(bool naoContabiliza) => NaoContabiliza == naoContabiliza;

        public bool TemJuntarValoresIguais(bool juntar) => JuntarValoresIguais == juntar;

        public bool TemContabilizarProvisoes(TipoDecisao decisao) => ContabilizarProvisoes == decisao;

        public override string ToString() => string.Format("{0} - {1}", Codigo, Situacao);
    }
}
