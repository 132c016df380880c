/*
 * A lookup box for a transport line, shown by code and name and held as a ushort id. Registros
 * draws lines from Empresa and narrows them to the carrier chosen in the linked TerceiroTextBox.
 * LinhaTransporteSelecionada re-reads the chosen line from that same company.
 */
namespace WK.Radar.Folha.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>A transport line by its code, in Empresa (the open company unless set), of TerceiroTextBox's carrier where one is given.</summary>
    public class LinhaTransporteTextBox : F4TextBox
    {
        private AbreEmpresaResult empresa;

        public AbreEmpresaResult Empresa
        {
            // The fallback is evaluated on every read, so leaving the field null keeps the box
            // following whichever company is current.
            get { return empresa ?? RadarInstance.EmpresaAtual; }
            // UpdateLabelText runs on every assignment, even when the company is unchanged.
            set { empresa = value; UpdateLabelText(); }
        }

        public TerceiroTextBox TerceiroTextBox { get; set; }

        /// <summary>
        /// Each access reads the line anew from storage; id 0 gives null without a read.
        /// </summary>
        public LinhaTransporte LinhaTransporteSelecionada => IdLinhaTransporte == 0 ? null : new LinhaTransporteBiz(Empresa).Le(IdLinhaTransporte);

        /// <summary>The selected line's id; 0 clears the box.</summary>
        public ushort IdLinhaTransporte
        {
            get { return (ushort) IdSelecionado; }
            set { IdSelecionado = value; }
        }

        public ushort IdRegistroSelecionado
        {
            get { return IdLinhaTransporte; }
            set { IdLinhaTransporte = value; }
        }

        /// <summary>
        /// With no company there is nothing to list. With no linked box, or no third party chosen
        /// in it (IdTerceiro 0), every line of the company is offered.
        /// </summary>
        protected override IEnumerable<(long Codigo, string Descricao, long Id)> Registros() =>
            Empresa == null ? Enumerable.Empty<(long, string, long)>() : Repositorio.Lista<LinhaTransporte>(Empresa.Id)
                .Where(l => TerceiroTextBox == null || TerceiroTextBox.IdTerceiro == 0 || l.IdTerceiroTransporte == TerceiroTextBox.IdTerceiro)
                .Select(l => ((long) l.Codigo, l.Nome, (long) l.Id));
    }
}
