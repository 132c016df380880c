/*
 * Describes a notice-period occurrence for an employee: the reason, the notice type and the last
 * day worked, on top of the inherited due date. ToString and HtmlRow emit the same eight values in
 * the same order, so the text form and the table row stay aligned.
 */
namespace FPService.Dominio.Ocorrencias
{
    using System;
    using System.Text;
    using WK;
    using WK.Extensions;
    using WK.Radar.Objetos;
    using WK.Radar.Objetos.Avisos;

    public class OcorrenciaAvisoPrevio : OcorrenciaVencimento
    {
        public String Motivo { get; set; }

        public TipoAvisoPrevio TipoAvisoPrevio { get; set; }

        public DateTime UltimoDiaTrabalhado { get; set; }
        
        public OcorrenciaAvisoPrevio()
        {
            // Sets the occurrence kind at construction, so every instance is classified as
            // AvisoPrevio without the caller doing it.
            TipoOcorrenciaVencimento = TipoOcorrenciaVencimento.AvisoPrevio;
        }

        public override string ToString()
        {
            return
                String.Format("Código: {0} - Empregado: {1} - Departamento: {2} - Cargo: {3} - Motivo: {4} - Tipo de Aviso Prévio: {5} - Vencimento: {6} - Último Dia Trabalhado: {7}",
                              CodigoEmpregado, 
                              NomeEmpregado, 
                              DepartamentoEmpregado, 
                              CargoEmpregado, 
                              Motivo, 
                              EnumHelper.GetDescricao<TipoAvisoPrevio>(TipoAvisoPrevio), 
                              Vencimento.ToShortString(),
                              UltimoDiaTrabalhado.FormatDateTimeToString());
        }

        public override string HtmlRow()
        {
            var htmlRows = new StringBuilder();

            // The due date uses ToShortString, while the last day worked goes through
            // FormatDateTimeToString, a different formatter; the notice type is shown by its enum
            // description.
            AdicionaCampos(htmlRows, 
                           CodigoEmpregado, 
                           NomeEmpregado, 
                           DepartamentoEmpregado, 
                           CargoEmpregado, 
                           Motivo, 
                           EnumHelper.GetDescricao<TipoAvisoPrevio>(TipoAvisoPrevio), 
                           Vencimento.ToShortString(),
                           UltimoDiaTrabalhado.FormatDateTimeToString());

            return htmlRows.ToString();
        }

    }
}
