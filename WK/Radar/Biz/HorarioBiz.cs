namespace WK.Radar.Biz
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.eSocial;
    using WK.Radar.Objetos;

    /// <summary>The company's work schedules.</summary>
    public class HorarioBiz : RadarBiz
    {
        public HorarioBiz(Empresa empresa) : base(empresa)
        {
        }

        public IList<Horario> Busca() => Lista<Horario>();

        /// <summary>The schedules the filter lets through, by code.</summary>
        public List<Horario> Busca(HorarioFiltro filtro)
        {
            return Lista<Horario>()
                .Where(h => filtro.TrazerHorarioSistema || h.TipoHorarioSistema == TipoHorarioSistema.Nenhum)
                .Where(h => filtro.Codigos.Count == 0 || filtro.Codigos.Contains(h.Codigo))
                .OrderBy(h => h.Codigo).ToList();
        }

        public Horario Le(int id) => Le<Horario>(id);

        /// <summary>The schedule of the code.</summary>
        public Horario Le(ushort codigo) => Existe(codigo);

        /// <summary>
        /// Stores the record (a new one, id 0, gets its id; new history entries theirs) and hands back the stored copy.
        /// An entry the form marked with an operation (an alteration or exclusion; an inclusion is an entry at rest)
        /// has its pending S-1050 written, as Gerar Pendência writes it, and is stored at rest; the copy handed back
        /// keeps the operations, which the editor's indirect pendencies read.
        /// </summary>
        public void Grava(ref Horario registro)
        {
            if (string.IsNullOrWhiteSpace(registro.Descricao))
                throw new WKConsistenciaException("A descrição deve ser informada.");
            if (registro.Id == 0)
                registro.Id = NovoId<Horario>();
            int proximo = registro.Historicos.Count == 0 ? 1 : registro.Historicos.Max(h => h.IdHistorico) + 1;
            foreach (var historico in registro.Historicos)
            {
                historico.Id = registro.Id;
                if (historico.IdHistorico == 0)
                    historico.IdHistorico = proximo++;
            }
            var operacoes = GravaPendenciaseSocial(registro.Historicos, GravaRegistroeSocial);
            Grava(registro.Id, registro);
            registro = Le<Horario>(registro.Id);
            for (int i = 0; i < operacoes.Count; i++)
                registro.Historicos[i].OperacaoeSocial = operacoes[i];
        }

        public Horario Existe(ushort codigo)
        {
            return Lista<Horario>().FirstOrDefault(h => h.Codigo == codigo);
        }

        /// <summary>The lowest code no schedule has.</summary>
        public ushort SugereCodigo()
        {
            var codigos = new HashSet<ushort>(Lista<Horario>().Select(h => h.Codigo));
            ushort codigo = 1;
            while (codigos.Contains(codigo))
                codigo++;
            return codigo;
        }

        /// <summary>Writes the pending S-1050 event of the history entry, with the entry's operation.</summary>
        public void GravaRegistroeSocial(HistoricoHorario historico)
        {
            string codigo = Horario.GetCodigoeSocial((uint) historico.Id);
            var registro = Lista<RegistroeSocial>().FirstOrDefault(r => r.Tipo == TipoRegistroeSocial.S1050 && r.CodigoeSocial == codigo)
                ?? new RegistroeSocial { Id = NovoId<RegistroeSocial>(), Empresa = EmpresaId, Tipo = TipoRegistroeSocial.S1050, CodigoeSocial = codigo };
            registro.Eventos.Add(new EventoeSocial
            {
                Id = registro.Eventos.Select(e => e.Id).DefaultIfEmpty(0).Max() + 1,
                IdRegistro = registro.Id,
                Tipo = TipoRegistroeSocial.S1050,
                IdHistorico = historico.IdHistorico,
                Periodo = new MesAno(historico.Inicio),
                OperacaoeSocial = historico.OperacaoeSocial,
                Status = StatusEventoeSocial.Pendente,
                DataGeracao = DateTime.Now
            });
            Grava(registro.Id, registro);
        }
    }
}
