namespace WK.Radar.Biz
{
    using System;
    using System.Linq;
    using WK.Radar.eSocial;
    using WK.Radar.eSocial.Biz;
    using WK.Radar.Objetos;

    /// <summary>
    /// The company's work-accident reports (CAT). A new CAT's code is the accident's month and the
    /// next number in that month; deleting a CAT that has eSocial records only marks it deleted.
    /// </summary>
    public class CATBiz : RadarBiz
    {
        public CATBiz(Empresa empresa) : base(empresa)
        {
        }

        public CAT Le(ChaveComposta codigo) => Lista<CAT>().FirstOrDefault(c => c.Codigo == codigo);

        /// <summary>The CATs of the filter; a day range takes in the whole last day.</summary>
        public CAT[] Busca(CATFiltro filtro)
        {
            DateTime ate = filtro.DataFinal.Date == DateTime.MaxValue.Date ? DateTime.MaxValue : filtro.DataFinal.Date.AddDays(1);
            return Lista<CAT>().Where(c => (filtro.IdFuncionario == 0 || c.IdFuncionario == filtro.IdFuncionario)
                                           && c.DataHoraAcidente >= filtro.DataInicial.Date && c.DataHoraAcidente < ate
                                           && (filtro.Codigos == null || filtro.Codigos.Contains(c.Codigo))).ToArray();
        }

        /// <summary>Stores the CAT (a new one, id 0, gets its id and code) and hands back the stored copy.</summary>
        public void Grava(ref CAT cat)
        {
            if (cat.IdFuncionario == 0)
                throw new WKConsistenciaException("O empregado da CAT deve ser informado.");
            if (cat.DataHoraAcidente == DateTime.MinValue)
                throw new WKConsistenciaException("A data do acidente deve ser informada.");
            var registro = cat;
            if (registro.Id == 0)
            {
                var mes = new MesAno(registro.DataHoraAcidente);
                registro.Id = (uint) NovoId<CAT>();
                registro.Codigo = new ChaveComposta(mes, Lista<CAT>().Where(c => c.Codigo.MesAno == mes).Select(c => c.Codigo.Posicao).DefaultIfEmpty(0u).Max() + 1);
            }
            Grava((int) registro.Id, registro);
            cat = Le<CAT>((int) registro.Id);
        }

        /// <summary>Deletes the CAT; one with eSocial records stays, marked Excluido.</summary>
        public void Exclui(ref CAT cat)
        {
            using (var registroeSocialBiz = new RegistroeSocialBiz(Empresa))
            {
                if (registroeSocialBiz.GetDetalhesEventos(cat.CodigoeSocial(), Funcionario.GetCodigoeSocial(cat.IdFuncionario), cat.Codigo).Any())
                {
                    cat.Excluido = true;
                    Grava((int) cat.Id, cat);
                    return;
                }
            }
            Exclui<CAT>((int) cat.Id);
        }

        /// <summary>
        /// Generates the CAT's S-2210 event, waiting for a batch; one generated earlier and not sent
        /// yet is replaced.
        /// </summary>
        public void GravaRegistroeSocial(CAT cat)
        {
            if (cat.Id == 0 || cat.Excluido)
                throw new WKConsistenciaException("Só se gera pendência eSocial de uma CAT gravada e não excluída.");
            using (var biz = new RegistroeSocialBiz(Empresa))
            {
                var funcionario = new FuncionarioBiz(Empresa).Le(cat.IdFuncionario);
                var registro = Lista<RegistroeSocial>().FirstOrDefault(r => r.Ambiente == biz.Ambiente && r.CodigoeSocial == cat.CodigoeSocial())
                               ?? new RegistroeSocial { Tipo = TipoRegistroeSocial.S2210, CodigoeSocial = cat.CodigoeSocial(), IdFilial = funcionario?.IdFilial ?? 0 };
                registro.Eventos.RemoveAll(e => e.Status <= StatusEventoeSocial.Confirmado);
                registro.Eventos.Add(new EventoeSocial
                {
                    Tipo = TipoRegistroeSocial.S2210,
                    Periodo = new MesAno(cat.DataHoraAcidente),
                    OperacaoeSocial = TipoOperacaoEvento.Inclusao,
                    Status = StatusEventoeSocial.Gerado,
                    IDEvento = cat.Codigo.ToString()
                });
                biz.Grava(ref registro);
            }
        }
    }
}
