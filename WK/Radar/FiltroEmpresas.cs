namespace WK.Radar
{
    /// <summary>Which companies a background job runs for.</summary>
    public class FiltroEmpresas
    {
        public FiltroEmpresas(Modulo modulo)
        {
            Modulo = modulo;
        }

        public FiltroEmpresas()
        {
        }

        public Modulo Modulo { get; set; }

        /// <summary>Only companies whose database has a version recorded.</summary>
        public bool FiltrarVersaoDaBase { get; set; }

        public bool VerificarLocalizacao { get; set; }
    }
}
