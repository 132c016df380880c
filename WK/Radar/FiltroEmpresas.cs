namespace WK.Radar
{
    /// <summary>Which companies of the database to list: those with the module installed.</summary>
    public class FiltroEmpresas
    {
        public Modulo Modulo { get; set; }

        public bool FiltrarVersaoDaBase { get; set; }

        public bool VerificarLocalizacao { get; set; }
    }
}
