namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box for a cost centre of the open company, by id; where kinds are added, only those kinds are found.</summary>
    public class CentroCustoTextBox : F4TextBox
    {
        private readonly List<TipoTerceiro> tipos = new List<TipoTerceiro>();

        public WK.Radar.Biz.CentroCustoBiz CentroCustoBiz => new WK.Radar.Biz.CentroCustoBiz(RadarInstance.EmpresaAtual);

        /// <summary>The cost centre's id typed (0: none).</summary>
        public ushort IdCentro
        {
            get { return (ushort) IdSelecionado; }
            set { IdSelecionado = value; }
        }

        public void LimpaTiposCentrosCustos() => tipos.Clear();

        public void AdicionaTipoCentroCusto(TipoTerceiro tipo) => tipos.Add(tipo);

        protected override IEnumerable<(long Codigo, string Descricao, long Id)> Registros() =>
            Repositorio.Lista<CentroCusto>(RadarInstance.EmpresaAtual.Id).Where(c => tipos.Count == 0 || tipos.Contains(c.Tipo)).Select(c => ((long) c.Id, c.Descricao, (long) c.Id));
    }
}
