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

        public EventoeSocial GetEvento(int idEvento) => Eventos.Find(e => e.Id == idEvento);

        public static readonly TipoRegistroeSocial[] RegistrosTabela = { TipoRegistroeSocial.S1000, TipoRegistroeSocial.S1010, TipoRegistroeSocial.S1050, TipoRegistroeSocial.S1060 };

        public static readonly TipoRegistroeSocial[] RegistrosPeriodicos = { TipoRegistroeSocial.S1200 };

        public static readonly TipoRegistroeSocial[] RegistrosSST = { TipoRegistroeSocial.S2210, TipoRegistroeSocial.S2220, TipoRegistroeSocial.S2240 };

        /// <summary>The non-periodic events, health and safety ones among them.</summary>
        public static readonly TipoRegistroeSocial[] RegistrosNaoPeriodicos = { TipoRegistroeSocial.S2190, TipoRegistroeSocial.S2200, TipoRegistroeSocial.S2230, TipoRegistroeSocial.S2260, TipoRegistroeSocial.S2299, TipoRegistroeSocial.S2399, TipoRegistroeSocial.S3000, TipoRegistroeSocial.S2210, TipoRegistroeSocial.S2220, TipoRegistroeSocial.S2240 };

        /// <summary>The group whose batches carry events of the type.</summary>
        public static TipoGrupoRegistroeSocial GetTipoGrupo(TipoRegistroeSocial tipo)
        {
            if (System.Array.IndexOf(RegistrosSST, tipo) >= 0)
                return TipoGrupoRegistroeSocial.Registro_Eventos_SST_EPI;
            if (System.Array.IndexOf(RegistrosNaoPeriodicos, tipo) >= 0)
                return TipoGrupoRegistroeSocial.Eventos_Nao_Periodicos_PENP;
            return TipoGrupoRegistroeSocial.Eventos_Periodicos_Tabelas;
        }

        public static string GetDescricaoTipoEvento(TipoRegistroeSocial tipo) => tipo.GetDescricao();

        /// <summary>Records outside the eSocial event types, which carry no environment of their own.</summary>
        public static bool RegistroOutros(TipoRegistroeSocial tipo) => tipo == TipoRegistroeSocial.None;
    }
}
