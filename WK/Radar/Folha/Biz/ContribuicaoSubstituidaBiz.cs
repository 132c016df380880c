/*
 * Keeps substituted contributions: single employee records and group records that list employees.
 * Searches filter by the period's start month and by employees, with group records left out of the
 * single-record search. Saving a single record first refuses any period overlapping another of the
 * same employee's, an open end counting as endless. Both kinds take a fresh position when new and
 * copy the start month into their code. Deleting from a group deletes the employee records it
 * names, then stores the group again or drops it.
 */
namespace WK.Radar.Folha.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>
    /// Substituted contributions: one record per employee (its position is its id), and groups that hold
    /// the keys of their employees' records. An employee's periods may not overlap.
    /// </summary>
    public class ContribuicaoSubstituidaBiz : RadarBiz
    {
        public ContribuicaoSubstituidaBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>
        /// Only the start month is tested; MinValue on either bound means no limit, and both bounds
        /// are inclusive.
        /// </summary>
        private static bool Atende(MesAno inicio, ContribuicaoSubstituidaFiltro filtro)
        {
            return (filtro.InicioPeriodo == MesAno.MinValue || inicio >= filtro.InicioPeriodo)
                && (filtro.FinalPeriodo == MesAno.MinValue || inicio <= filtro.FinalPeriodo);
        }

        public ContribuicaoSubstituida[] Busca(ContribuicaoSubstituidaFiltro filtro)
        {
            // Group records, which are also ContribuicaoSubstituida instances, are left out here.
            return Lista<ContribuicaoSubstituida>().Where(c => !(c is ContribuicaoSubstituidaColetiva) && Atende(c.InicioPeriodo, filtro)
                && (filtro.Funcionarios.Count == 0 || filtro.Funcionarios.Contains(c.IdFuncionario))).ToArray();
        }

        public ContribuicaoSubstituidaColetiva[] BuscaColetivas(ContribuicaoSubstituidaFiltro filtro)
        {
            return Lista<ContribuicaoSubstituidaColetiva>().Where(c => Atende(c.InicioPeriodo, filtro)
                && (filtro.Funcionarios.Count == 0 || c.Funcionarios.Any(f => filtro.Funcionarios.Contains(f.IdFuncionario)))).ToArray();
        }

        public ContribuicaoSubstituidaColetiva LeColetivo(ChaveCompostaFuncionario chave) => Le<ContribuicaoSubstituidaColetiva>((int) chave.Posicao);

        /// <summary>
        /// An unset final month counts as open-ended.
        /// </summary>
        private static MesAno Fim(ContribuicaoSubstituida c) => c.FinalPeriodo == MesAno.MinValue ? MesAno.MaxValue : c.FinalPeriodo;

        /// <summary>Stores the employee's record (a new one gets its position); a period that overlaps another of the employee's is refused.</summary>
        public void Grava(ref ContribuicaoSubstituida contribuicao)
        {
            var c = contribuicao;
            // Two periods overlap when each starts no later than the other ends; e.g. one from
            // month 3 with no end and one from month 6 to 9 overlap. The record with the same Id
            // is skipped so it can be saved again.
            if (Lista<ContribuicaoSubstituida>().Any(o => o.IdFuncionario == c.IdFuncionario && o.Id != c.Id
                && o.InicioPeriodo <= Fim(c) && c.InicioPeriodo <= Fim(o)))
                throw new WKConsistenciaException($"Já existe contribuição substituída para o empregado em período que se sobrepõe a {c.InicioPeriodo}.");
            // Position 0 marks a new record, which gets a fresh one.
            if (c.Codigo.Posicao == 0)
                c.Codigo.Posicao = (uint) NovoId<ContribuicaoSubstituida>();
            // The code's month always follows the period's start.
            c.Codigo.MesAno = c.InicioPeriodo;
            Grava((int) c.Id, c);
        }

        public void Grava(ref ContribuicaoSubstituidaColetiva coletiva)
        {
            if (coletiva.Codigo.Posicao == 0)
                coletiva.Codigo.Posicao = (uint) NovoId<ContribuicaoSubstituidaColetiva>();
            coletiva.Codigo.MesAno = coletiva.InicioPeriodo;
            Grava((int) coletiva.Id, coletiva);
        }

        public void Exclui(ContribuicaoSubstituida contribuicao) => Exclui<ContribuicaoSubstituida>((int) contribuicao.Id);

        /// <summary>Deletes the group with its employees' records.</summary>
        public void Exclui(ContribuicaoSubstituidaColetiva coletiva) => Exclui(ref coletiva, null);

        public void Exclui(ref ContribuicaoSubstituidaColetiva coletiva) => Exclui(ref coletiva, null);

        /// <summary>Deletes these employees' records (all where null) and takes them out of the group, which goes when empty.</summary>
        public void Exclui(ref ContribuicaoSubstituidaColetiva coletiva, ChaveFuncionario[] funcionarios)
        {
            // Null means every employee of the group.
            var removidos = funcionarios ?? coletiva.GetFuncionarios();
            foreach (var funcionario in removidos)
            {
                // The employee key's Id names the single record deleted.
                Exclui<ContribuicaoSubstituida>((int) funcionario.Id);
                coletiva.Funcionarios.RemoveAll(f => f.IdFuncionario == funcionario.IdFuncionario);
            }
            // A full delete, or a group left with no employees, removes the group; otherwise the
            // smaller group is stored again.
            if (funcionarios == null || !coletiva.TemFuncionarios())
            {
                coletiva.LimpaFuncionarios();
                Exclui<ContribuicaoSubstituidaColetiva>((int) coletiva.Id);
            }
            else
                Grava((int) coletiva.Id, coletiva);
        }
    }
}
