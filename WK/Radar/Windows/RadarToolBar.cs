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
            // The standard buttons show text; forms append their own buttons' images to this list.
            ImageList = new ImageList();
            Buttons.AddRange(new[] { AbrirEmpresaToolBarButton, IncluirToolBarButton, ExcluirToolBarButton, AtualizarToolBarButton, LocalizarToolBarButton, ImprimirToolBarButton, FiltroToolBarButton, SobreToolBarButton });
            // The standard set holds the optional buttons too, hidden, so that a form's own buttons
            // come after 18 standard ones (forms insert their separators by position).
            foreach (var button in new[] { AlterarToolBarButton, LimparToolBarButton, EmpresaSeparatorToolBarButton, AcoesSeparatorToolBarButton, VisualizarQualificacaoCadastralButton })
                button.Visible = false;
            Buttons.AddRange(new[] { AlterarToolBarButton, LimparToolBarButton, EmpresaSeparatorToolBarButton, AcoesSeparatorToolBarButton, EventoseSocialToolBarButton, GerarPendenciaeSocialButton, IntegracaoGedSeparatorToolBarButton, IntegracaoGedBuscarDocToolBarButton, IntegracaoGedVincularDocToolBarButton, VisualizarQualificacaoCadastralButton });
        }

        /// <summary>
        /// Kept, not handed to the toolbar: Mono lays out every button of a toolbar with a ButtonSize at
        /// one size (a flat one's at its longest text's width, image-only buttons too); without it each
        /// button is sized to its own text or image.
        /// </summary>
        public new System.Drawing.Size ButtonSize { get; set; }

        public ToolBarButton AbrirEmpresaToolBarButton { get; } = new ToolBarButton("Abrir Empresa");

        public ToolBarButton IncluirToolBarButton { get; } = new ToolBarButton("Incluir");

        public ToolBarButton ExcluirToolBarButton { get; } = new ToolBarButton("Excluir");

        public ToolBarButton AtualizarToolBarButton { get; } = new ToolBarButton("Atualizar");

        public ToolBarButton LocalizarToolBarButton { get; } = new ToolBarButton("Localizar");

        public ToolBarButton ImprimirToolBarButton { get; } = new ToolBarButton("Imprimir");

        public ToolBarButton FiltroToolBarButton { get; } = new ToolBarButton("Filtro");

        public ToolBarButton SobreToolBarButton { get; } = new ToolBarButton("Sobre");

        /// <summary>Buttons this toolbar does not show; forms hide them.</summary>
        public ToolBarButton AlterarToolBarButton { get; } = new ToolBarButton("Alterar");

        public ToolBarButton LimparToolBarButton { get; } = new ToolBarButton("Limpar");

        public ToolBarButton AcoesSeparatorToolBarButton { get; } = new ToolBarButton { Style = ToolBarButtonStyle.Separator };

        public ToolBarButton VisualizarQualificacaoCadastralButton { get; } = new ToolBarButton("Qualificação cadastral");

        public void HabilitarQualificacaoCadastral() => Mostra(VisualizarQualificacaoCadastralButton, null);

        public ToolBarButton EventoseSocialToolBarButton { get; } = new ToolBarButton("Eventos eSocial") { Visible = false };

        /// <summary>Shows the button that lists the eSocial events of the record shown.</summary>
        public void HabilitarVisualizacaoEventoseSocial()
        {
            if (!Buttons.Contains(EventoseSocialToolBarButton))
                Buttons.Add(EventoseSocialToolBarButton);
            EventoseSocialToolBarButton.Visible = true;
            if (radarCommandList != null)
                Liga(EventoseSocialToolBarButton, radarCommandList.VisualizarEventosCommand);
        }

        public ToolBarButton EmpresaSeparatorToolBarButton { get; } = new ToolBarButton { Style = ToolBarButtonStyle.Separator };

        /// <summary>The button that generates the eSocial pending records of the record shown (its command is set by the form).</summary>
        public ToolBarButton GerarPendenciaeSocialButton { get; } = new ToolBarButton("Gerar pendência eSocial") { Visible = false };

        public ToolBarButton IntegracaoGedSeparatorToolBarButton { get; } = new ToolBarButton { Style = ToolBarButtonStyle.Separator, Visible = false };

        public ToolBarButton IntegracaoGedBuscarDocToolBarButton { get; } = new ToolBarButton("Documentos digitais") { Visible = false };

        public ToolBarButton IntegracaoGedVincularDocToolBarButton { get; } = new ToolBarButton("Vincular documentos") { Visible = false };

        public void HabilitarGeracaoPendenciaseSocial() => Mostra(GerarPendenciaeSocialButton, null);

        public void HabilitarSeparadorInicioIntegracaoGed() => Mostra(IntegracaoGedSeparatorToolBarButton, null);

        public ToolBarButton IntegracaoGedSeparatorFimToolBarButton { get; } = new ToolBarButton { Style = ToolBarButtonStyle.Separator, Visible = false };

        public void HabilitarSeparadorFimIntegracaoGed() => Mostra(IntegracaoGedSeparatorFimToolBarButton, null);

        /// <summary>Shows the button that searches the digital documents of the record shown.</summary>
        public void HabilitarIntegracaoGedBuscarDoc() => Mostra(IntegracaoGedBuscarDocToolBarButton, radarCommandList?.IntegrarGedBuscarDocCommand);

        /// <summary>Shows the button that links digital documents to the record shown.</summary>
        public void HabilitarIntegracaoGedVincularDoc() => Mostra(IntegracaoGedVincularDocToolBarButton, radarCommandList?.IntegrarGedVincularDocCommand);

        private void Mostra(ToolBarButton button, Command command)
        {
            if (!Buttons.Contains(button))
                Buttons.Add(button);
            button.Visible = true;
            if (command != null)
                Liga(button, command);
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
                Liga(LocalizarToolBarButton, value.LocalizarCommand);
                Liga(ImprimirToolBarButton, value.ImprimirCommand);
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
