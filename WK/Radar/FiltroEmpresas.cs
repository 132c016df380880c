namespace WK.Radar
{
    /// <summary>Which companies a background job runs for.</summary>
    public class FiltroEmpresas
    {
        public FiltroEmpresas(Modulo modulo)
        {
            Modulo = modulo;
        }

        public Modulo Modulo { get; }

        /// <summary>Only companies whose database has a version recorded.</summary>
        public bool FiltrarVersaoDaBase { get; set; }
    }
}
