using System;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;

namespace FPAgrRel
{
    public partial class RelatorioAgrupamentoUserControl
    {
        /// <summary>
        /// Fills a layout-list dialog, as it opens, from the item in edit: its filter (T, the
        /// dialog's filter type) and, where it has one, its layout.
        /// </summary>
        private void SelecaoLeiaute_Load<T>(object sender, EventArgs e) where T : class, new()
        {
            var form = (SelecaoLeiauteForm<T>)sender;
            var relatorio = RelatorioAgrupamentoEmEdicao as RelatorioAgrupamento<T>;
            if (relatorio == null)
                return;
            form.Filtro = relatorio.Filtro;
            form.SelecionaModelo(relatorio.GetModelo());
        }

        /// <summary>
        /// Fills a Wkrel dialog, as it opens, from the item in edit: its filter; the model stays
        /// the one the designer named.
        /// </summary>
        private void SelecaoLeiauteWKRel_Load<T>(object sender, EventArgs e) where T : class, new()
        {
            var relatorio = RelatorioAgrupamentoEmEdicao as RelatorioAgrupamento<T>;
            if (relatorio != null)
                ((SelecaoLeiauteForm<T>)sender).Filtro = relatorio.Filtro;
        }
    }
}
