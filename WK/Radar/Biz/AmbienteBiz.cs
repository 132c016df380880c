namespace WK.Radar.Biz
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.eSocial;
    using WK.Radar.Objetos;

    /// <summary>The company's work environments, with their history and their eSocial records.</summary>
    public class AmbienteBiz : RadarBiz
    {
        public AmbienteBiz(Empresa empresa) : base(empresa)
        {
        }

        public Ambiente[] Busca() => Lista<Ambiente>().OrderBy(a => a.Codigo).ToArray();

        /// <summary>The environments of the filter's local type; Nenhum (the tree's root) lists every type.</summary>
        public Ambiente[] Busca(AmbienteFiltro filtro) => Busca().Where(a => filtro.Tipo == TipoLocal.Nenhum || a.TipoLocal == filtro.Tipo).ToArray();

        public Ambiente Existe(ushort codigo) => Lista<Ambiente>().FirstOrDefault(a => a.Codigo == codigo);

        public ushort PegaProximoCodigo() => (ushort) (Lista<Ambiente>().Select(a => (int) a.Codigo).DefaultIfEmpty(0).Max() + 1);

        /// <summary>
        /// Stores the environment; a code that another environment holds is refused. An entry the form marked with an
        /// operation has its pending S-1060 written and is stored at rest.
        /// </summary>
        public void Grava(ref Ambiente ambiente)
        {
            var gravado = ambiente;
            if (Lista<Ambiente>().Any(a => a.Codigo == gravado.Codigo && a.Id != gravado.Id))
                throw new WKConsistenciaException(string.Format("Já existe um ambiente com o código {0}.", gravado.Codigo));
            if (ambiente.Id == 0)
                ambiente.Id = NovoId<Ambiente>();
            ambiente.AjustaHistoricos();
            GravaPendenciaseSocial(ambiente.Historicos, GravaRegistroeSocial);
            Grava(ambiente.Id, ambiente);
        }

        public void Exclui(Ambiente ambiente)
        {
            Exclui<Ambiente>(ambiente.Id);
        }

        /// <summary>The eSocial records of the type that report the record tied by the link.</summary>
        public List<RegistroeSocial> BuscaRegistros(TipoRegistroeSocial tipo, VinculoeSocial vinculo)
        {
            string codigo = Ambiente.GetCodigoeSocial((int) vinculo.Id);
            return Lista<RegistroeSocial>().Where(r => r.Tipo == tipo && r.CodigoeSocial == codigo).ToList();
        }

        /// <summary>Writes the pending S-1060 event of the history entry, with the entry's operation.</summary>
        public void GravaRegistroeSocial(HistoricoAmbiente historico)
        {
            var vinculo = new VinculoeSocial((uint) historico.Id, TipoIdRegistroeSocial.Nenhum, 0);
            var registro = BuscaRegistros(TipoRegistroeSocial.S1060, vinculo).FirstOrDefault()
                ?? new RegistroeSocial { Id = NovoId<RegistroeSocial>(), Empresa = EmpresaId, Tipo = TipoRegistroeSocial.S1060, CodigoeSocial = Ambiente.GetCodigoeSocial(historico.Id) };
            registro.Eventos.Add(new EventoeSocial
            {
                Id = registro.Eventos.Select(e => e.Id).DefaultIfEmpty(0).Max() + 1,
                IdRegistro = registro.Id,
                Tipo = TipoRegistroeSocial.S1060,
                IdHistorico = historico.IdHistorico,
                Periodo = historico.Inicio,
                OperacaoeSocial = historico.OperacaoeSocial,
                Status = StatusEventoeSocial.Pendente,
                DataGeracao = DateTime.Now
            });
            Grava(registro.Id, registro);
        }
    }
}
