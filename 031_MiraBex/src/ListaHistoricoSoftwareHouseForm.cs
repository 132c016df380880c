/*
 * Lists software house history records by month and year, reusing the generic
 * ListaHistoricoMesAnoForm with HistoricoSoftwareHouse as the record type; the subclass supplies
 * the history kind, data source, window title and deletion rule.
 */
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace MiraBex
{
    public class ListaHistoricoSoftwareHouseForm : ListaHistoricoMesAnoForm<HistoricoSoftwareHouse>
    {

        private System.ComponentModel.IContainer components;

        #region "Atributos"

        public override TipoHistorico TipoHistorico { get { return TipoHistorico.SoftwareHouse; } }

        #endregion

        public ListaHistoricoSoftwareHouseForm()
        {
        }

        /// <summary>
        /// Gives the base this software house's existing histories and a new HistoricoSoftwareHouse
        /// bound to it, under the SoftwareHousePlus module; a null sofHouse throws here.
        /// </summary>
        public ListaHistoricoSoftwareHouseForm(ModoListaHistorico modoListaHistorico, SoftwareHouse sofHouse, LimitesCalculos limites)
            : base(modoListaHistorico, sofHouse.GetHistoricos(), new HistoricoSoftwareHouse(sofHouse), limites, Modulo.SoftwareHousePlus)
        {
            this.Text = string.Format("Histórico de Software House - {0} - {1}", sofHouse.Codigo, sofHouse.RazaoSocial);
        }

        public override bool PodeExcluirHistorico(HistoricoSoftwareHouse historico)
        {
            // Every record may be deleted.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "ListaHistoricoSoftwareHouseForm";
        }

    }

}
