namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;

    /// <summary>The branches chosen (by id) among those the filter allows; none selected stands for all.</summary>
    public class FilialSelecaoTextBox : FilialTextBoxSelecaoMultipla
    {
        public bool ExibirInativos { get; set; }

        public FilialBiz FilialBiz => new FilialBiz(RadarInstance.EmpresaAtual);

        /// <summary>Offers only these branches; none offers all.</summary>
        public void SetFilialFiltro(IList<ushort> filiais)
        {
            var ids = filiais.ToList();
            FiltroItens = ids.Count == 0 ? null : new System.Func<Objetos.Filial, bool>(f => ids.Contains((ushort) f.Id));
        }

        public ushort[] Selecionados
        {
            get { return GetIdsSelecionados<ushort>().ToArray(); }
            set { SetIdsSelecionados(value); }
        }
    }
}
