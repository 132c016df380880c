namespace WK.Radar.Folha.eSocial
{
    using WK.Radar.eSocial;

    public static class RegistroeSocialHelper
    {
        /// <summary>The event set up as the given type in the given layout version.</summary>
        public static EventoeSocial GetEventoVersao(TipoRegistroeSocial tipo, EventoeSocial evento, string versao)
        {
            evento.Tipo = tipo;
            evento.VersaoLeiaute = versao;
            return evento;
        }
    }
}
