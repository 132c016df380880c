/*
 * Holds one Atestado record of an employee, with the date it was done, its validity and its type,
 * and renders it as a one-line text or as an HTML table row. The constructor tags the record with
 * the Atestado occurrence type, the same type AvisoEmailAtestados reports.
 */
namespace FPService.Dominio.Ocorrencias
{
    using System;
    using System.Text;
    using WK;
    using WK.Extensions;
    using WK.Radar.Objetos;
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaAtestado : OcorrenciaVencimento
    {
        public DateTime DataRealizada { get; set; }

        public DateTime Validade { get; set; }

        public TipoAtestadoExame TipoAtestado { get; set; }
        
        public OcorrenciaAtestado()
        {
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.Atestado;
        }

        public override string ToString()
        {
            return
                String.Format("Código: {0} - Empregado: {1} - Departamento: {2} - Cargo: {3} - Data Realizada: {4} - Tipo: {5} - Validade: {6}"
                              , CodigoEmpregado, 
                              NomeEmpregado, 
                              DepartamentoEmpregado, 
                              CargoEmpregado, 
                              DataRealizada.ToShortString(), 
                              EnumHelper.GetDescricao<TipoAtestadoExame>(TipoAtestado), 
                              Validade.ToShortString());
        }

        public override string HtmlRow()
        {
            var htmlRows = new StringBuilder();

            // Seven fields, in the same order as the AvisoEmailAtestados header. The type is shown
            // through its enum description rather than its name, and both dates use the short
            // format.
            AdicionaCampos(htmlRows, 
                CodigoEmpregado, 
                NomeEmpregado, 
                DepartamentoEmpregado, 
                CargoEmpregado, 
                DataRealizada.ToShortString(), 
                EnumHelper.GetDescricao<TipoAtestadoExame>(TipoAtestado), 
                Validade.ToShortString());

            return htmlRows.ToString();
        }

    }
}
