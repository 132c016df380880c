namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box for a registered third party of the open company, by id, with a "..." button (BotaoEstendido) beside it.</summary>
    public class TerceiroTextBox : F4TextBox
    {
        public Button BotaoEstendido { get; } = new Button { Text = "...", Size = new Size(22, 20) };

        public ushort IdTerceiro
        {
            get { return (ushort) Conversao.ParaUlong(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }

        /// <summary>Which third parties the box offers.</summary>
        public TerceiroFiltro Filtro { get; set; }

        public List<object> ObjetosSelecionados { get; } = new List<object>();

        /// <summary>The third party typed (the full record of its kind), null where none.</summary>
        public WK.Radar.Folha.Objetos.Terceiro TerceiroSelecionado =>
            IdTerceiro == 0 || !RadarInstance.TemEmpresaAberta ? null : new WK.Radar.Folha.Biz.TerceiroBiz(RadarInstance.EmpresaAtual).Le(IdTerceiro) as WK.Radar.Folha.Objetos.Terceiro;

        private AbreEmpresaResult empresa;

        /// <summary>The company whose third parties are looked up: the open one unless another is set.</summary>
        public AbreEmpresaResult Empresa
        {
            get { return empresa ?? RadarInstance.EmpresaAtual; }
            set { empresa = value; UpdateLabelText(); }
        }

        protected override string Descricao(int id) => Repositorio.Le<TerceiroBase>(Empresa.Id, id)?.Nome;

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent == null)
                return;
            BotaoEstendido.Location = new Point(Right + 2, Top);
            Parent.Controls.Add(BotaoEstendido);
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            BotaoEstendido.Visible = Enabled;
        }
    }
}
