namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>A payroll item (rubrica) of the open company, typed by its code (of the kinds in TiposEvento; none: all).</summary>
    public class EventoTextBox : WKTextBox
    {
        private Evento selecionado;

        public Label DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        /// <summary>The month whose items are offered; null: the current ones.</summary>
        public Competencia? Competencia { get; set; }

        public TipoEvento[] TiposEvento { get; set; } = new TipoEvento[0];

        public event EventHandler RegistroChanged;

        public Evento EventoSelecionado => selecionado;

        /// <summary>The table the item belongs to (the company's own: 0).</summary>
        public int IdTabelaEventos => 0;

        /// <summary>The chosen item's id (0: none); setting it shows its code.</summary>
        public ushort IdEvento
        {
            get { return selecionado?.Id ?? 0; }
            set
            {
                var evento = value == 0 || !RadarInstance.TemEmpresaAberta ? null : new EventoBiz(RadarInstance.EmpresaAtual).Le(value);
                Text = evento == null ? string.Empty : evento.Codigo.ToString();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ushort codigo;
            Evento evento = null;
            if (ushort.TryParse(Text.Trim(), out codigo) && RadarInstance.TemEmpresaAberta)
                evento = new EventoBiz(RadarInstance.EmpresaAtual).Busca(false).FirstOrDefault(ev => ev.Codigo == codigo && (TiposEvento == null || TiposEvento.Length == 0 || TiposEvento.Contains(ev.Tipo)));
            if (DescricaoLabel != null)
                DescricaoLabel.Text = evento?.Descricao ?? string.Empty;
            if (evento?.Id == selecionado?.Id)
                return;
            selecionado = evento;
            RegistroChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
