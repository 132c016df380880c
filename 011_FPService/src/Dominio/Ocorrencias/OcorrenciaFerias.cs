/*
 * Represents a vacation occurrence whose acquisition period, concession period and balance arrive
 * as ready-made strings, tagged VencimentoFerias at construction. Only the due date is formatted
 * here; the three other values are printed as received in both the text and the HTML row.
 */
using System;
using System.Text;
using WK.Extensions;
using WK.Radar.Objetos.Avisos;

namespace FPService.Dominio.Ocorrencias
{
    public class OcorrenciaFerias : OcorrenciaVencimento
    {
        /// <summary>
        /// Stored as text, so any date formatting has to happen before the value is assigned.
        /// </summary>
        public String PeriodoAquisitivo { get; set; }
        public String PeriodoConcessivo { get; set; }
        public String Saldo { get; set; }

        public OcorrenciaFerias()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.VencimentoFerias;
        }

        public override string ToString()
        {
            return
                String.Format("Código empregado: {0} - Empregado: {1} - Departamento: {2} - Cargo: {3} - Período Aquisitivo: {4} - Período Concessivo: {5} - Saldo: {6} - Vencimento: {7}"
                              , CodigoEmpregado,
                              NomeEmpregado,
                              DepartamentoEmpregado,
                              CargoEmpregado,
                              PeriodoAquisitivo,
                              PeriodoConcessivo,
                              Saldo,
                              Vencimento.ToShortString());
        }

        public override string HtmlRow()
        {
            var htmlRows = new StringBuilder();

            // Eight fields, in the same order as ToString; keep both lists aligned when adding a
            // column.
            AdicionaCampos(htmlRows,
                           CodigoEmpregado,
                           NomeEmpregado,
                           DepartamentoEmpregado,
                           CargoEmpregado,
                           PeriodoAquisitivo,
                           PeriodoConcessivo,
                           Saldo,
                           Vencimento.ToShortString());

            return htmlRows.ToString();
        }
    }
}
