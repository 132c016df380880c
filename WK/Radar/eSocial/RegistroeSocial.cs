namespace WK.Radar.eSocial
{
    using System.Collections.Generic;
    using WK.Extensions;

    /// <summary>A company branch's record of one event type in one environment, with its events.</summary>
    public class RegistroeSocial
    {
        public int Id { get; set; }

        public int Empresa { get; set; }

        public int IdFilial { get; set; }

        public TipoRegistroeSocial Tipo { get; set; }

        public TipoIdentificacaoAmbiente Ambiente { get; set; }

        /// <summary>The eSocial code of the record the events report (such as Ambiente.GetCodigoeSocial).</summary>
        public string CodigoeSocial { get; set; }

        public List<EventoeSocial> Eventos { get; set; } = new List<EventoeSocial>();

        public IEnumerable<EventoeSocial> GetEventos(EventoeSocialFiltro filtro) => Eventos;

        public static string GetDescricaoTipoEvento(TipoRegistroeSocial tipo) => tipo.GetDescricao();

        /// <summary>Records outside the eSocial event types, which carry no environment of their own.</summary>
        public static bool RegistroOutros(TipoRegistroeSocial tipo) => tipo == TipoRegistroeSocial.None;
    }
}
