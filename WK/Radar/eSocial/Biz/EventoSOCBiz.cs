/*
 * Reads and stores the company's EventoSOC records through RadarBiz. Busca filters the whole
 * stored list in memory, and Grava gives a new record an id before writing it.
 */
namespace WK.Radar.eSocial.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Objetos.eSocial.Soc;

    /// <summary>The company's events exchanged with the SOC service.</summary>
    public class EventoSOCBiz : RadarBiz
    {
        public EventoSOCBiz(Empresa empresa, TipoIdentificacaoAmbiente ambiente) : base(empresa)
        {
            Ambiente = ambiente;
        }

        public TipoIdentificacaoAmbiente Ambiente { get; }

        public List<EventoSOC> Busca(EventoSOCFiltro filtro) =>
            Lista<EventoSOC>().Where(e => (filtro.IDEvento == null || e.IDEvento == filtro.IDEvento)
                && (filtro.Filiais.Count == 0 || filtro.Filiais.Contains(e.IdFilial))
                && (filtro.Tipos.Count == 0 || filtro.Tipos.Contains(e.Tipo))).ToList();

        public void Grava(ref EventoSOC evento)
        {
            // Id 0 marks a new record; the caller sees the assigned Id through the ref parameter.
            if (evento.Id == 0)
                evento.Id = NovoId<EventoSOC>();
            Grava(evento.Id, evento);
        }
    }
}
