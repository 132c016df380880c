namespace WK.Radar.Biz
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.eSocial;
    using WK.Radar.eSocial.Biz;
    using WK.Radar.Objetos;

    /// <summary>
    /// The company's preliminary hirings. A code is used once. Deleting one whose eSocial events were
    /// sent keeps it, marked Excluido; any other is removed.
    /// </summary>
    public class AdmissaoPreliminarBiz : RadarBiz
    {
        public AdmissaoPreliminarBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The hirings by code; the deleted ones too where incluiExcluidos.</summary>
        public List<AdmissaoPreliminar> Busca(bool incluiExcluidos) =>
            Lista<AdmissaoPreliminar>().Where(a => incluiExcluidos || !a.Excluido).OrderBy(a => a.Codigo).ToList();

        public AdmissaoPreliminar Le(uint id) => Le<AdmissaoPreliminar>((int) id);

        /// <summary>The hiring of the code, or null.</summary>
        public AdmissaoPreliminar Existe(uint codigo) => Lista<AdmissaoPreliminar>().FirstOrDefault(a => a.Codigo == codigo);

        /// <summary>The code after the highest one used.</summary>
        public uint SugereCodigo() => Lista<AdmissaoPreliminar>().Select(a => a.Codigo).DefaultIfEmpty(0u).Max() + 1;

        public void Grava(ref AdmissaoPreliminar admissao)
        {
            var id = admissao.Id;
            var codigo = admissao.Codigo;
            if (Lista<AdmissaoPreliminar>().Any(a => a.Codigo == codigo && a.Id != id))
                throw new WKConsistenciaException(string.Format("O código {0} já está sendo utilizado por outra admissão preliminar.", codigo));
            if (admissao.Id == 0)
                admissao.Id = (uint) NovoId<AdmissaoPreliminar>();
            Grava((int) admissao.Id, admissao);
        }

        public void Exclui(ref AdmissaoPreliminar admissao)
        {
            if (admissao.IdFuncionario != 0)
                throw new WKConsistenciaException("A admissão preliminar está vinculada a um " + Funcionario.DescricaoTela + ".");
            using (var registroeSocialBiz = new RegistroeSocialBiz(Empresa))
                admissao.Excluido = registroeSocialBiz.GetDetalhesEventos(AdmissaoPreliminar.GetCodigoeSocial(admissao.Id)).Any(x => x.Ativo && x.Efetivo);
            if (admissao.Excluido)
                Grava((int) admissao.Id, admissao);
            else
                Exclui<AdmissaoPreliminar>((int) admissao.Id);
        }

        /// <summary>Generates the hiring's S-2190 event of the operation, pending to be sent, in its eSocial record.</summary>
        public void GravaRegistroseSocial(AdmissaoPreliminar admissao, TipoOperacaoEvento operacao)
        {
            using (var registroeSocialBiz = new RegistroeSocialBiz(Empresa))
            {
                var codigo = AdmissaoPreliminar.GetCodigoeSocial(admissao.Id);
                var registro = Lista<RegistroeSocial>().FirstOrDefault(r => r.CodigoeSocial == codigo && r.Ambiente == registroeSocialBiz.Ambiente)
                    ?? new RegistroeSocial { CodigoeSocial = codigo, Tipo = TipoRegistroeSocial.S2190, IdFilial = admissao.IdFilial };
                registro.Eventos.Add(new EventoeSocial
                {
                    Tipo = TipoRegistroeSocial.S2190,
                    OperacaoeSocial = operacao,
                    Status = StatusEventoeSocial.Gerado,
                    DataPrazo = admissao.DataAdmissao.AddDays(-1),
                });
                registroeSocialBiz.Grava(ref registro);
            }
        }
    }
}
