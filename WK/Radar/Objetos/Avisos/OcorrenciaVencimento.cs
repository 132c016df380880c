namespace WK.Radar.Objetos.Avisos
{
    using System;
    using System.Net;
    using System.Text;

    /// <summary>A row of a notice: an employee and what falls due.</summary>
    public abstract class OcorrenciaVencimento
    {
        public TipoOcorrenciaVencimento TipoOcorrenciaVencimento { get; set; }

        public int IdEmpregado { get; set; }

        public int CodigoEmpregado { get; set; }

        public string NomeEmpregado { get; set; }

        public ushort IdFilial { get; set; }

        public string DepartamentoEmpregado { get; set; }

        public string CargoEmpregado { get; set; }

        public string EmailEmpregado { get; set; }

        public string EmailEmpregadoCorporativo { get; set; }

        public DateTime Vencimento { get; set; }

        /// <summary>The row's cells, in the order of its notice's header.</summary>
        public abstract string HtmlRow();

        protected void AdicionaCampos(StringBuilder html, params object[] campos)
        {
            foreach (var campo in campos)
                html.AppendFormat("<td>{0}</td>", WebUtility.HtmlEncode(Convert.ToString(campo)));
        }
    }
}
