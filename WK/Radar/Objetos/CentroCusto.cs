namespace WK.Radar.Objetos
{
    /// <summary>A cost centre of the company, of a kind (TipoTerceiro) where it stands for a site or a taker.</summary>
    public class CentroCusto
    {
        public int Id { get; set; }

        public string Descricao { get; set; }

        public TipoTerceiro Tipo { get; set; }
    }
}
