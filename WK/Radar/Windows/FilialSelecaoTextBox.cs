namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>The branches chosen (by ids) among those its filter offers (all: none set).</summary>
    public class FilialSelecaoTextBox : FilialTextBoxSelecaoMultipla
    {
        /// <summary>Inactive branches offered too (the demo branches are all active).</summary>
        public bool ExibirInativos { get; set; }

        public FilialBiz FilialBiz => new FilialBiz(RadarInstance.EmpresaAtual);

        public ushort[] Selecionados
        {
            get { return GetIdsSelecionados<ushort>().ToArray(); }
            set { SetIdsSelecionados(value ?? new ushort[0]); }
        }

        /// <summary>Offers only these branches.</summary>
        public void SetFilialFiltro(List<ushort> filiais)
        {
            var ids = filiais ?? new List<ushort>();
            FiltroItens = f => ids.Contains((ushort) f.Id);
        }

        public void LimpaFiliaisFiltro() => FiltroItens = null;
    }
}
