/*
 * Filters, stores and deletes the company's scheduled entries, always working from the full stored
 * list.
 */
namespace WK.Radar.Biz
{
    using System;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The open company's scheduled entries.</summary>
    public class ProgramacaoBiz : RadarBiz
    {
        public ProgramacaoBiz(Empresa empresa) : base(empresa)
        {
        }

        public Programacao[] Busca(ProgramacaoFiltro filtro)
        {
            // The kind must match exactly. A DateTime.MinValue date leaves that end of the range
            // open, both ends are inclusive, and results come back ordered by date.
            return Lista<Programacao>().Where(p => p.TipoProgramacao == filtro.TipoProgramacao
                && (filtro.DataInicial == DateTime.MinValue || p.Data >= filtro.DataInicial)
                && (filtro.DataFinal == DateTime.MinValue || p.Data <= filtro.DataFinal))
                .OrderBy(p => p.Data).ToArray();
        }

        public void Grava(ref Programacao programacao)
        {
            // A new entry gets an id before storing, and afterwards the ref is replaced by the
            // stored copy read back.
            if (programacao.Id == 0)
                programacao.Id = NovoId<Programacao>();
            Grava(programacao.Id, programacao);
            programacao = Le<Programacao>(programacao.Id);
        }

        public void Exclui(int id) => Exclui<Programacao>(id);
    }
}
