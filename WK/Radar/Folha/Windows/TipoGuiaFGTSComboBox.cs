namespace WK.Radar.Folha.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.eSocial;

    /// <summary>Chooses a slip type by its description: "(Nenhum)" and the types named in Filtro (all where Filtro is empty).</summary>
    public class TipoGuiaFGTSComboBox : ComboBox
    {
        /// <summary>The values no slip has, left out of the filter of slips.</summary>
        public static readonly TipoGRFGTS[] FiltroGuias = { TipoGRFGTS.Nenhum };

        private string[] filtro = new string[0];

        public TipoGuiaFGTSComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Format += (s, e) => e.Value = e.ListItem is Enum valor ? valor.GetDescricao() : e.Value;
            Carrega();
        }

        public string[] Filtro
        {
            get { return filtro; }
            set
            {
                filtro = (value ?? new string[0]).Distinct().ToArray();
                Carrega();
            }
        }

        public TipoGRFGTS TipoSelecionado
        {
            get { return SelectedItem is TipoGRFGTS tipo ? tipo : TipoGRFGTS.Nenhum; }
            set { SelectedItem = value; }
        }

        private void Carrega()
        {
            var selecionado = TipoSelecionado;
            Items.Clear();
            foreach (TipoGRFGTS tipo in Enum.GetValues(typeof(TipoGRFGTS)))
                if (tipo == TipoGRFGTS.Nenhum || filtro.Length == 0 || filtro.Contains(tipo.ToString()))
                    Items.Add(tipo);
            SelectedItem = Items.Contains(selecionado) ? selecionado : TipoGRFGTS.Nenhum;
        }
    }
}
