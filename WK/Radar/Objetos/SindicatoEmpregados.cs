namespace WK.Radar.Objetos
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>An employees' union with its collective agreements.</summary>
    public class SindicatoEmpregados : Sindicato
    {
        public List<ConvencaoColetiva> Convencoes { get; set; } = new List<ConvencaoColetiva>();

        /// <summary>The agreement in force today, or null.</summary>
        public ConvencaoColetiva GetConvencaoColetivaVigente() => Convencoes.FirstOrDefault(c => c.Vigencia.Contem(DateTimeHelper.Today));
    }
}
