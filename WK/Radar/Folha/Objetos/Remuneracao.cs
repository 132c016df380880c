namespace WK.Radar.Folha.Objetos
{
    /// <summary>A third party's pay in a month, with the INSS contribution on it and the amount to be paid.</summary>
    public class Remuneracao
    {
        public Remuneracao()
        {
        }

        /// <summary>A copy of the month given; from null, a blank month.</summary>
        public Remuneracao(Remuneracao outra)
        {
            if (outra == null)
                return;
            Id = outra.Id;
            Competencia = outra.Competencia;
            ValorRemuneracao = outra.ValorRemuneracao;
            SalarioContribuicao = outra.SalarioContribuicao;
            ValorContribuicao = outra.ValorContribuicao;
            ValorDeducao = outra.ValorDeducao;
            ValorRecolher = outra.ValorRecolher;
            Editada = outra.Editada;
        }

        public ushort Id { get; set; }

        public MesAno Competencia { get; set; }

        public decimal ValorRemuneracao { get; set; }

        public decimal SalarioContribuicao { get; set; }

        public decimal ValorContribuicao { get; set; }

        public decimal ValorDeducao { get; set; }

        public decimal ValorRecolher { get; set; }

        /// <summary>Altered in the form since it was read: to be saved again.</summary>
        public bool Editada { get; set; }
    }
}
