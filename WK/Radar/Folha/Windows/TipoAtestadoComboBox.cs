/*
 * A combo box listing TipoAtestadoExame members except those named in Filtro. Each item displays
 * its description. The list is rebuilt whenever Filtro is set, which also drops the current
 * selection.
 */
namespace WK.Radar.Folha.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Objetos;

    /// <summary>A choice of the kind of a certificate or exam, shown by description; Filtro names the kinds left out.</summary>
    public class TipoAtestadoComboBox : ComboBox
    {
        /// <summary>
        /// Entries are compared with each member's ToString, so they must be member names; the
        /// empty default leaves out nothing.
        /// </summary>
        private string[] filtro = new string[0];

        public TipoAtestadoComboBox()
        {
            CarregaItens();
        }

        public string[] Filtro
        {
            get { return filtro; }
            set
            {
                // Null counts as no filter, and the items are reloaded at once.
                filtro = value ?? new string[0];
                CarregaItens();
            }
        }

        /// <summary>The kind chosen; Nenhum while none is.</summary>
        public TipoAtestadoExame TipoAtestadoSelecionado
        {
            // With nothing selected this gives Nenhum, even when Nenhum itself is filtered out of
            // the list.
            get { return SelectedItem is TipoAtestadoExame ? (TipoAtestadoExame) SelectedItem : TipoAtestadoExame.Nenhum; }
            set { SelectedItem = value; }
        }

        private void CarregaItens()
        {
            // Clearing the items also clears any selection, so set the choice again after changing
            // Filtro.
            Items.Clear();
            foreach (var tipo in Enum.GetValues(typeof(TipoAtestadoExame)).Cast<TipoAtestadoExame>())
                if (!filtro.Contains(tipo.ToString()))
                    Items.Add(tipo);
        }

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            // The item stays the enum value; only the text shown becomes its description.
            if (e.ListItem is TipoAtestadoExame)
                e.Value = EnumHelper.GetDescricao((TipoAtestadoExame) e.ListItem);
            base.OnFormat(e);
        }
    }
}
