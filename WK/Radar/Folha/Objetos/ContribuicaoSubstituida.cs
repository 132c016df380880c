namespace WK.Radar.Folha.Objetos
{
    using System;

    /// <summary>An employee's substituted contribution from a start month (to an end month, where given); IdColetivo names the group it came from.</summary>
    public class ContribuicaoSubstituida : IComparable
    {
        public ContribuicaoSubstituida()
        {
        }

        /// <summary>An entry of the group, with its period and type.</summary>
        public ContribuicaoSubstituida(ContribuicaoSubstituidaColetiva coletiva)
        {
            InicioPeriodo = coletiva.InicioPeriodo;
            FinalPeriodo = coletiva.FinalPeriodo;
            TipoContribuicao = coletiva.TipoContribuicao;
        }

        public ChaveCompostaFuncionario Codigo { get; set; } = new ChaveCompostaFuncionario();

        public uint Id => Codigo.Posicao;

        public uint IdFuncionario => Codigo.IdFuncionario;

        public ChaveFuncionario ChaveFuncionario => new ChaveFuncionario(IdFuncionario, Id);

        public MesAno InicioPeriodo { get; set; }

        public MesAno FinalPeriodo { get; set; }

        public TipoContribuicaoSubstituida TipoContribuicao { get; set; } = TipoContribuicaoSubstituida.Integral;

        public uint IdColetivo { get; set; }

        public int CompareTo(object obj)
        {
            var outra = (ContribuicaoSubstituida) obj;
            int c = InicioPeriodo.CompareTo(outra.InicioPeriodo);
            return c != 0 ? c : Codigo.CompareTo(outra.Codigo);
        }
    }
}
