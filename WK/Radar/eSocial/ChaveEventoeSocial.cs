namespace WK.Radar.eSocial
{
    /// <summary>Where an event is kept: company, record type, record, branch and event.</summary>
    public class ChaveEventoeSocial
    {
        public ChaveEventoeSocial()
        {
        }

        public ChaveEventoeSocial(int empresa, TipoRegistroeSocial tipo, int idRegistro, int idFilial, int idEvento)
        {
            Empresa = empresa;
            Tipo = tipo;
            IdRegistro = idRegistro;
            IdFilial = idFilial;
            IdEvento = idEvento;
        }

        public int Empresa { get; set; }

        public TipoRegistroeSocial Tipo { get; set; }

        public int IdRegistro { get; set; }

        public int IdFilial { get; set; }

        public int IdEvento { get; set; }
    }
}
