namespace WK.Radar.Objetos.eSocial.Soc
{
    using System;
    using WK.Radar.eSocial;

    /// <summary>An event downloaded from the SOC service, with the key of the eSocial event it was stored as.</summary>
    public class EventoSOC
    {
        public int Id { get; set; }

        public string IDEvento { get; set; }

        public TipoRegistroeSocial Tipo { get; set; }

        public DateTime DataGeracao { get; set; }

        public ChaveEventoeSocial Chave { get; set; }

        public int IdFilial { get; set; }

        public int IdParametros { get; set; }

        public StatusEventoSOC Status { get; set; }
    }
}
