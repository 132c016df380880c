/*
 * Shows GRFGTS guide rows in a grid and opens the linked eSocial event in the FPPainel.exe
 * program. A double-click and a "Visualizar no Painel..." context-menu item both lead to
 * VisualizarEvento. Each path acts only when the selected guide has an Evento key above
 * ChaveEventoeSocial.MinValue.
 */
using System;
using WK.Radar.eSocial;

namespace FPGRFGTS
{
    public class GRFGTSGrid : WK.Windows.Forms.WKGrid
    {
        public GRFGTSGrid()
        {
            this.DoubleClick += EventoLoteEnvioGrid_DoubleClick;
        }

        private void EventoLoteEnvioGrid_DoubleClick(object sender, EventArgs e)
        {
            GRFGTS grfgts = GetSelectedItem<GRFGTS>();
            if (grfgts != null)
            {
                VisualizarEvento(grfgts);
            }
        }

        protected override void OnContextMenu(System.Windows.Forms.ContextMenu menu)
        {
            GRFGTS grfgts = GetSelectedItem<GRFGTS>();

            // With no row selected, grfgts is null and the lifted comparison is false, so no item
            // is added. The item is added before the base items so it appears first and is the
            // menu's default.
            if (grfgts?.Evento > ChaveEventoeSocial.MinValue)
            {
                menu.MenuItems.Add(new System.Windows.Forms.MenuItem("Visualizar no Painel...", verNoPainelMenuItem_Click) { DefaultItem = true });
                menu.MenuItems.Add(new System.Windows.Forms.MenuItem("-"));
            }

            base.OnContextMenu(menu);
        }

        private void verNoPainelMenuItem_Click(object sender, EventArgs e)
        {
            VisualizarEvento(GetSelectedItem<GRFGTS>());
        }

        private void VisualizarEvento(GRFGTS grfgts)
        {
            // The same check is repeated here because the double-click and menu paths can reach
            // this method with a null guide or a guide without an event.
            if (grfgts?.Evento > ChaveEventoeSocial.MinValue)
            {
                // The "V" parameter is a pipe-separated string: "E", then the event type, then the
                // key's ToString() text, then IdEvento.
                WK.Radar.Windows.RadarWinApp.ExecutaProgramaRadar(WK.Radar.Modulo.eSocial, "FPPainel.exe", WK.Windows.Forms.BaseForm.GetParametros<string>("V", string.Format("E|{0}|{1}|{2}", grfgts.Evento.Tipo, grfgts.Evento.ToString(), grfgts.Evento.IdEvento)));
            }
        }

        public delegate void VisualizarDetalhesEventHandler(GRFGTS e);
    }
}
