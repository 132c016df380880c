/*
 * Describes a planned vacation, with acquisition, concession, enjoyment and bonus periods held as
 * ready-made strings plus the inherited due date. It is tagged ProgramacaoFerias at construction.
 * ToString and HtmlRow list the same nine values in the same order, and only the due date is
 * formatted here.
 */
namespace FPService.Dominio.Ocorrencias
{
    using System;
    using System.Text;
    using WK.Extensions;
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaProgramacaoFerias : OcorrenciaVencimento
    {
        /// <summary>
        /// The four period properties are strings printed as received; no parsing or formatting of
        /// them happens in this class.
        /// </summary>
        public String PeriodoAquisitivo { get; set; }
        public String PeriodoConcessivo { get; set; }
        public String PeriodoGozo { get; set; }
        public String PeriodoAbono { get; set; }

        public OcorrenciaProgramacaoFerias()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.ProgramacaoFerias;
        }

        public override string ToString()
        {
            return
                String.Format("Código empregado: {0} - Empregado: {1} - Departamento: {2} - Cargo: {3} - Período Aquisitivo: {4} - Período Concessivo: {5} - Período Gozo: {6} - Período Abono: {7} - Vencimento: {8}",
                              CodigoEmpregado, 
                              NomeEmpregado, 
                              DepartamentoEmpregado, 
                              CargoEmpregado, 
                              PeriodoAquisitivo,
                              PeriodoConcessivo, 
                              PeriodoGozo,
                              PeriodoAbono,
                              Vencimento.ToShortString());
        }

        public override string HtmlRow()
        {
            var htmlRows = new StringBuilder();

            // Nine fields. Adding a period means updating this call, ToString and the matching
            // header together.
            AdicionaCampos(htmlRows, 
                           CodigoEmpregado, 
                           NomeEmpregado, 
                           DepartamentoEmpregado, 
                           CargoEmpregado, 
                           PeriodoAquisitivo, 
                           PeriodoConcessivo, 
                           PeriodoGozo, 
                           PeriodoAbono, 
                           Vencimento.ToShortString());

            return htmlRows.ToString();
        }

    }
}
