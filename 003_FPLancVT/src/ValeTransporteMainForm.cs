/*
 * Supplies a filter form for collective transport-voucher entries with a fixed filter title and
 * each entry's Id as its comparison key.
 */
using System;
using System.Windows.Forms;

using WK.Radar;
using WK.Radar.Folha;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;

namespace FPLancVT
{
    /// <summary>
    /// Formulário de filtro dos Vales-Transportes
    /// </summary>
    public class ValeTransporteMainForm : RadarDataFormFiltro<LancamentoValeTransporteColetivo>
    {
        #region Properties
        protected override string TituloFiltro
        {
            get { return "Filtro de Vales-Transporte"; }
        }

        /// <summary>
        /// Returns a selector rather than a value; it yields an entry's Id, boxed as IComparable.
        /// </summary>
        public override Func<LancamentoValeTransporteColetivo, IComparable> ChaveAlteracaoFiltro
        {
            get { return (LancamentoValeTransporteColetivo x) => x.Id; }
        }
        #endregion
    }
}
