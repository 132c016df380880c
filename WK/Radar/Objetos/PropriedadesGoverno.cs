namespace WK.Radar.Objetos
{
    /// <summary>The government's rates that payments to third parties use (in %).</summary>
    public class PropriedadesGoverno
    {
        public int Id { get; set; }

        /// <summary>INSS withheld from an individual contributor.</summary>
        public decimal AliquotaINSSContribuinteIndividual { get; set; }

        /// <summary>INSS on a work cooperative's services.</summary>
        public decimal AliquotaINSSCooperativa { get; set; }

        /// <summary>IRRF withheld from a work cooperative's services.</summary>
        public decimal AliquotaIRRFCooperativa { get; set; }

        /// <summary>INSS withheld on a purchase from a rural producer.</summary>
        public decimal AliquotaINSSProdutorRural { get; set; }
    }
}
