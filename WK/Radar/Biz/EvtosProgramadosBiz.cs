namespace WK.Radar.Biz
{
    using System;
    using System.Linq;
    using WK;
    using WK.Radar.Objetos;

    /// <summary>The company's scheduled entries (pay items for employees over a month range).</summary>
    public class EvtosProgramadosBiz : RadarBiz
    {
        public EvtosProgramadosBiz(Empresa empresa) : base(empresa)
        {
        }

        public EvtosProgramados Le(uint id) => Le<EvtosProgramados>((int) id);

        /// <summary>The entries that match the filter: an employee's or item's, of a payroll, touching the month range.</summary>
        public EvtosProgramados[] Busca(EvtosProgramadosFiltro filtro)
        {
            filtro = filtro ?? new EvtosProgramadosFiltro();
            return Lista<EvtosProgramados>().Where(e =>
                (filtro.IdFuncionario == 0 || e.GetFuncionarios().Contains(filtro.IdFuncionario)) &&
                (filtro.IdEvento == 0 || e.GetEventos().Contains(filtro.IdEvento)) &&
                (filtro.CompetenciaFinal == Competencia.MinValue || e.CompetenciaInicial <= filtro.CompetenciaFinal) &&
                (filtro.CompetenciaInicial == Competencia.MinValue || e.CompetenciaFinal >= filtro.CompetenciaInicial) &&
                (filtro.TipoFolha == TipoFolha.Nenhum || e.TipoFolha == filtro.TipoFolha) &&
                (filtro.Referencia == Competencia.MinValue || e.Referencia == filtro.Referencia)).ToArray();
        }

        /// <summary>Stores the entry (a new one gets an id); its inclusion date is stamped when it is new and AtualizarDataInclusao, or has none.</summary>
        public void Grava(ref EvtosProgramados evtosProgramados)
        {
            bool novo = evtosProgramados.Id == 0;
            if (novo)
                evtosProgramados.Id = (uint) NovoId<EvtosProgramados>();
            if (novo && evtosProgramados.AtualizarDataInclusao || evtosProgramados.DataInclusao == DateTime.MinValue)
                evtosProgramados.DataInclusao = DateTimeHelper.Now;
            Grava((int) evtosProgramados.Id, evtosProgramados);
        }

        public void Exclui(EvtosProgramados evtosProgramados) => Exclui<EvtosProgramados>((int) evtosProgramados.Id);
    }
}
