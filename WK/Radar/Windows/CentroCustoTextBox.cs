namespace WK.Radar.Windows
{
    using System.Collections.Generic;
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
            get { return (ushort) Conversao.ParaInt(Text); }
            set { Text = value.ToString(); }
        }

        public void LimpaTiposCentrosCustos() => tipos.Clear();

        public void AdicionaTipoCentroCusto(TipoTerceiro tipo) => tipos.Add(tipo);

        protected override string Descricao(int id)
        {
            var centroCusto = Repositorio.Le<CentroCusto>(RadarInstance.EmpresaAtual.Id, id);
            return centroCusto != null && (tipos.Count == 0 || tipos.Contains(centroCusto.Tipo)) ? centroCusto.Descricao : null;
        }
    }
}
