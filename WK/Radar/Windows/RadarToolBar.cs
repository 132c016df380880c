namespace WK.Radar.Windows
{
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>The toolbar of the suite's main forms; each button runs a command of its RadarCommandList.</summary>
    public class RadarToolBar : ToolBar
    {
        private RadarCommandList radarCommandList;

        public RadarToolBar()
        {
            TextAlign = ToolBarTextAlign.Right;
            ImageList = new ImageList();
            Buttons.AddRange(new[] { AbrirEmpresaToolBarButton, IncluirToolBarButton, ExcluirToolBarButton, AtualizarToolBarButton, LocalizarToolBarButton, ImprimirToolBarButton, FiltroToolBarButton, SobreToolBarButton });
        }

        public ToolBarButton AbrirEmpresaToolBarButton { get; } = new ToolBarButton("Abrir Empresa");

        public ToolBarButton IncluirToolBarButton { get; } = new ToolBarButton("Incluir");

        public ToolBarButton ExcluirToolBarButton { get; } = new ToolBarButton("Excluir");

        public ToolBarButton AtualizarToolBarButton { get; } = new ToolBarButton("Atualizar");

        public ToolBarButton LocalizarToolBarButton { get; } = new ToolBarButton("Localizar");

        public ToolBarButton ImprimirToolBarButton { get; } = new ToolBarButton("Imprimir");

        public ToolBarButton FiltroToolBarButton { get; } = new ToolBarButton("Filtro");

        public ToolBarButton SobreToolBarButton { get; } = new ToolBarButton("Sobre");

        /// <summary>The separator before the action buttons (not on the bar itself here).</summary>
        public ToolBarButton AcoesSeparatorToolBarButton { get; } = new ToolBarButton { Style = ToolBarButtonStyle.Separator };

        public ToolBarButton GerarPendenciaeSocialButton { get; } = new ToolBarButton("Gerar pendência eSocial");

        public ToolBarButton VisualizarQualificacaoCadastralButton { get; } = new ToolBarButton("Qualificação cadastral");

        public ToolBarButton VisualizarEventoseSocialButton { get; } = new ToolBarButton("Eventos eSocial");

        /// <summary>Puts the button that generates the record's pending eSocial events on the bar.</summary>
        public void HabilitarGeracaoPendenciaseSocial() => Adiciona(GerarPendenciaeSocialButton);

        public void HabilitarQualificacaoCadastral() => Adiciona(VisualizarQualificacaoCadastralButton);

        /// <summary>Puts the button that shows the record's eSocial events on the bar.</summary>
        public void HabilitarVisualizacaoEventoseSocial()
        {
            Adiciona(VisualizarEventoseSocialButton);
            if (radarCommandList != null)
                Liga(VisualizarEventoseSocialButton, radarCommandList.VisualizarEventosCommand);
        }

        private void Adiciona(ToolBarButton button)
        {
            if (!Buttons.Contains(button))
                Buttons.Add(button);
        }

        public RadarCommandList RadarCommandList
        {
            get { return radarCommandList; }
            set
            {
                radarCommandList = value;
                if (value == null)
                    return;
                Liga(AbrirEmpresaToolBarButton, value.AbreEmpresaCommand);
                Liga(IncluirToolBarButton, value.IncluirCommand);
                Liga(ExcluirToolBarButton, value.ExcluirCommand);
                Liga(AtualizarToolBarButton, value.AtualizarCommand);
                Liga(LocalizarToolBarButton, value.EmptyCommand);
                Liga(ImprimirToolBarButton, value.EmptyCommand);
                Liga(FiltroToolBarButton, value.FiltroCommand);
                Liga(SobreToolBarButton, value.SobreCommand);
            }
        }

        private static void Liga(ToolBarButton button, Command command)
        {
            button.Tag = command;
            button.ToolTipText = command.ToolTipText;
            button.Enabled = command.Enabled;
            command.EnabledChanged += (s, e) => button.Enabled = command.Enabled;
        }

        protected override void OnButtonClick(ToolBarButtonClickEventArgs e)
        {
            (e.Button.Tag as Command)?.Execute();
            base.OnButtonClick(e);
        }
    }
}
