namespace WK.Radar.Folha.Objetos
{
    /// <summary>The totals of a sheet as the screens show them.</summary>
    public class TotalizadorFolha
    {
        public TotalizadorFolha(FolhaFuncionario folha)
        {
            Folha = folha;
        }

        public FolhaFuncionario Folha { get; }

        public decimal TotalProventos { get; set; }

        public decimal TotalDescontos { get; set; }

        public decimal SalarioLiquido => TotalProventos - TotalDescontos;

        /// <summary>The FGTS base: all that the sheet's items accumulate into FGTS.</summary>
        public decimal AcumuladoFGTS { get; set; }

        /// <summary>The FGTS deposit of the month (8% of the base).</summary>
        public decimal ValorFGTS => decimal.Round(AcumuladoFGTS * 0.08m, 2);

        public decimal AcumuladoINSS { get; set; }

        public decimal BaseINSS_Mensal { get; set; }

        public decimal BaseINSS_13 { get; set; }

        public decimal BaseIRRF { get; set; }

        public decimal AliquotaIRRF { get; set; }
    }
}
