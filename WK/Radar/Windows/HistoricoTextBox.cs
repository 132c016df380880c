namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// Chooses a reason (histórico) of the group IdGrupo (any group where it is 0) by its code; its
    /// label shows the reason's description. A code that names no reason is cleared on leaving.
    /// </summary>
    public class HistoricoTextBox : WKTextBox, IF4TextBox
    {
        public HistoricoTextBox()
        {
            Numerico = true;
        }

        public Label DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        public int IdGrupo { get; set; }

        /// <summary>The box of the complement the reason's '*' asks for.</summary>
        public ComplementoTextBox ComplementoTextBox { get; set; }

        public int IdHistorico
        {
            get { return Historico?.Id ?? 0; }
            set
            {
                var historico = value == 0 || !RadarInstance.TemEmpresaAberta ? null : new HistoricoBiz(RadarInstance.EmpresaAtual).Le(value);
                Text = historico == null ? string.Empty : historico.Codigo.ToString();
            }
        }

        public object ValorSelecionado => IdHistorico;

        private Historico Historico
        {
            get
            {
                if (!RadarInstance.TemEmpresaAberta || Text.Trim().Length == 0)
                    return null;
                return new HistoricoBiz(RadarInstance.EmpresaAtual).Busca()
                    .FirstOrDefault(h => h.Codigo.ToString() == Text.Trim() && (IdGrupo == 0 || h.IdGrupo == IdGrupo));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (DescricaoLabel != null)
                DescricaoLabel.Text = Historico?.Descricao ?? string.Empty;
        }

        protected override void OnValidated(EventArgs e)
        {
            if (Historico == null)
                Text = string.Empty;
            base.OnValidated(e);
        }
    }
}
