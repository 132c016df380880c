namespace WK.Radar.Biz
{
    using System;
    using System.Linq;
    using WK.Radar.eSocial;
    using WK.Radar.eSocial.Biz;
    using WK.Radar.Objetos;

    /// <summary>The company's call-ups of intermittent workers, and their eSocial pending records.</summary>
    public class ConvocacaoBiz : RadarBiz
    {
        public ConvocacaoBiz(Empresa empresa) : base(empresa)
        {
        }

        public Convocacao Le(uint id) => Le<Convocacao>((int) id);

        public Convocacao[] Busca(ConvocacaoFiltro filtro) => Lista<Convocacao>().Where(filtro.EhValido).OrderBy(c => c.Codigo).ToArray();

        /// <summary>Stores the call-up; a new one gets its id, one with no code its code (the call's month and its position in it).</summary>
        public void Grava(ref Convocacao convocacao)
        {
            if (convocacao.Id == 0)
                convocacao.Id = (uint) NovoId<Convocacao>();
            if (convocacao.Codigo.Equals(ChaveComposta.MinValue))
            {
                var mes = new MesAno(convocacao.DataConvocacao);
                uint posicao = Lista<Convocacao>().Where(c => c.Codigo.MesAno == mes).Select(c => c.Codigo.Posicao).DefaultIfEmpty(0u).Max() + 1;
                convocacao.Codigo = new ChaveComposta(mes, posicao);
            }
            Grava((int) convocacao.Id, convocacao);
        }

        /// <summary>Removes the call-up, or only marks it Excluido where its eSocial events were sent (listings still show it).</summary>
        public void Exclui(ref Convocacao convocacao)
        {
            var registroeSocialBiz = new RegistroeSocialBiz(Empresa);
            if (registroeSocialBiz.GetDetalhesEventos(Convocacao.GetCodigoeSocial(convocacao.Id)).Any(x => x.Ativo && x.Efetivo))
            {
                convocacao.Excluido = true;
                Grava((int) convocacao.Id, convocacao);
                return;
            }
            Exclui<Convocacao>((int) convocacao.Id);
        }

        /// <summary>Whether a calculation paid the call-up.</summary>
        public bool TemConvocacaoVinculada(Convocacao convocacao) => convocacao != null && convocacao.IdCalculo != 0;

        /// <summary>Writes the pending S-2260 event of the call-up.</summary>
        public void GravaRegistroseSocial(Convocacao convocacao)
        {
            string codigo = Convocacao.GetCodigoeSocial(convocacao.Id);
            var registro = Lista<RegistroeSocial>().FirstOrDefault(r => r.Tipo == TipoRegistroeSocial.S2260 && r.CodigoeSocial == codigo)
                ?? new RegistroeSocial { Id = NovoId<RegistroeSocial>(), Empresa = EmpresaId, Tipo = TipoRegistroeSocial.S2260, CodigoeSocial = codigo };
            registro.Eventos.Add(new EventoeSocial
            {
                Id = registro.Eventos.Select(e => e.Id).DefaultIfEmpty(0).Max() + 1,
                IdRegistro = registro.Id,
                Tipo = TipoRegistroeSocial.S2260,
                Periodo = new MesAno(convocacao.DataConvocacao),
                OperacaoeSocial = registro.Eventos.Count == 0 ? TipoOperacaoEvento.Inclusao : TipoOperacaoEvento.Alteracao,
                Status = StatusEventoeSocial.Pendente,
                DataGeracao = DateTime.Now
            });
            Grava(registro.Id, registro);
        }
    }
}
