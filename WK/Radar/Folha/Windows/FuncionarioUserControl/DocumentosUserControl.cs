/*
 * Shows a person's documents in a three-column grid and reads them back. MostraDocumentos only
 * stores the list, and nothing appears until AtualizaHistoricoControls fills the grid from its
 * argument or, when that is null, from the stored list. RecuperaDocumentos rebuilds the objects
 * from the grid's filled rows, so edits made in the grid are what it returns.
 */
namespace WK.Radar.Folha.Windows.FuncionarioUserControl
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Folha.Objetos;

    /// <summary>A person's documents, one row each (kind, number, issue date).</summary>
    public class DocumentosUserControl : UserControl
    {
        private readonly DataGridView documentosGrid = new DataGridView { Dock = DockStyle.Fill };
        private List<DocumentoColaborador> documentos = new List<DocumentoColaborador>();

        public DocumentosUserControl()
        {
            documentosGrid.Columns.Add("tipo", "Documento");
            documentosGrid.Columns.Add("numero", "Número");
            documentosGrid.Columns.Add("emissao", "Emissão");
            Controls.Add(documentosGrid);
        }

        /// <summary>Takes the documents of the person shown; AtualizaHistoricoControls lists them.</summary>
        public void MostraDocumentos(List<DocumentoColaborador> documentos, Terceiro terceiro)
        {
            // A null list is kept as empty, so a later AtualizaHistoricoControls(null) shows an
            // empty grid.
            this.documentos = documentos ?? new List<DocumentoColaborador>();
        }

        public void AtualizaHistoricoControls(List<DocumentoColaborador> documentos)
        {
            documentosGrid.Rows.Clear();
            // An issue date of DateTime.MinValue shows as an empty cell. RecuperaDocumentos turns
            // an empty or unparseable cell back into MinValue, so the two directions agree.
            foreach (var d in documentos ?? this.documentos)
                documentosGrid.Rows.Add(d.Tipo, d.Numero, d.Emissao == System.DateTime.MinValue ? null : d.Emissao.ToString("dd/MM/yyyy"));
        }

        public List<DocumentoColaborador> RecuperaDocumentos()
        {
            // Cells are read by position, so the constructor's column order (kind, number, date)
            // must stay in step with c[0], c[1] and c[2].
            return ValorGrid.Linhas(documentosGrid)
                .Select(c => new DocumentoColaborador { Tipo = System.Convert.ToString(c[0]), Numero = System.Convert.ToString(c[1]), Emissao = ValorGrid.Data(c[2]) }).ToList();
        }
    }
}
