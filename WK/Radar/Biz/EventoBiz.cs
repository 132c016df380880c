namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.eSocial;
    using WK.Radar.eSocial.Biz;
    using WK.Radar.Objetos;

    /// <summary>
    /// The company's payroll items (rubricas), or the system's standard table (stored under company
    /// 0) once Busca was asked for it. A save of the standard table raises its version, which the
    /// companies then have pending (TabelaEventoBiz).
    /// </summary>
    public class EventoBiz : RadarBiz
    {
        public EventoBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The biz works on the system's standard table instead of the company's items.</summary>
        public bool TabelaSistema { get; set; }

        private int Tabela(bool sistema) => sistema ? 0 : EmpresaId;

        public List<Evento> Busca(bool tabelaSistema)
        {
            TabelaSistema = tabelaSistema;
            return Repositorio.Lista<Evento>(Tabela(tabelaSistema)).OrderBy(e => e.Codigo).ToList();
        }

        /// <summary>The company's active items (an inactive item is left out).</summary>
        public List<Evento> Busca() => Busca(false).Where(e => !e.Inativo).ToList();

        /// <summary>The company's own items that match the filter.</summary>
        public EventoSistema[] Busca(EventoFiltro filtro) => Busca(false).ToArray<EventoSistema>();

        public Evento Le(ushort id) => Repositorio.Le<Evento>(Tabela(TabelaSistema), id);

        /// <summary>The item of the code, in the company's items or the standard table; null when there is none.</summary>
        public EventoSistema Existe(ushort codigo, bool tabelaSistema) =>
            Repositorio.Lista<Evento>(Tabela(tabelaSistema)).FirstOrDefault(e => e.Codigo == codigo);

        public EventoSistema Existe(ushort codigo) => Existe(codigo, TabelaSistema);

        /// <summary>The code after the highest of the table worked on (the standard one under /S), inactive items counted: never one in use.</summary>
        public ushort SugereNovoCodigo()
        {
            var lista = Repositorio.Lista<Evento>(Tabela(TabelaSistema));
            return (ushort) (lista.Count == 0 ? 1 : lista.Max(e => e.Codigo) + 1);
        }

        /// <summary>Stores the item (a new one gets its id) and hands back the stored copy.</summary>
        public void Grava(ref Evento evento)
        {
            if (evento.Codigo == 0)
                throw new WKConsistenciaException("O código da rubrica deve ser informado.");
            if (string.IsNullOrWhiteSpace(evento.Descricao))
                throw new WKConsistenciaException("A descrição da rubrica deve ser informada.");
            var id = evento.Id;
            var codigo = evento.Codigo;
            if (Repositorio.Lista<Evento>(Tabela(TabelaSistema)).Any(e => e.Codigo == codigo && e.Id != id))
                throw new WKConsistenciaException($"Já existe uma rubrica com o código {codigo}.");
            if (evento.Id == 0)
                evento.Id = (ushort) Repositorio.NovoId<Evento>(Tabela(TabelaSistema));
            foreach (var historico in evento.ListaHistoricos)
                historico.Id = evento.Id;
            Repositorio.Grava(Tabela(TabelaSistema), evento.Id, evento);
            if (TabelaSistema)
                new TabelaEventoBiz(Empresa).NovaVersaoPadrao();
            evento = Le(evento.Id);
        }

        /// <summary>Queues the history's S-1010 (table of rubricas) event, to be sent with its operation, in the item's record (by its eSocial code).</summary>
        public void GravaRegistroeSocial(HistoricoRubrica historico)
        {
            var biz = new RegistroeSocialBiz(Empresa, TipoIdentificacaoAmbiente.Producao);
            var codigo = EventoSistema.GetCodigoeSocial(historico.Id, default(TipoFolha))[0];
            var registro = Lista<RegistroeSocial>().FirstOrDefault(r => r.Tipo == TipoRegistroeSocial.S1010 && r.Ambiente == biz.Ambiente && r.CodigoeSocial == codigo)
                ?? new RegistroeSocial { Tipo = TipoRegistroeSocial.S1010, CodigoeSocial = codigo };
            registro.Eventos.Add(new EventoeSocial
            {
                IDEvento = $"S1010-{historico.Codigo}-{historico.Inicio}",
                Tipo = TipoRegistroeSocial.S1010,
                Periodo = historico.Inicio,
                OperacaoeSocial = historico.OperacaoeSocial
            });
            biz.Grava(ref registro);
        }
    }
}
