/*
 * Shows an eSocial process's occurrences in the shared OcorrenciaForm, with one column for the
 * batch message and one for the detail.
 */
namespace WK.Radar.Folha.Windows
{
    using System.Windows.Forms;
    using WK.Radar.Folha.eSocial.Objetos;
    using WK.Radar.Windows;
    using WK.Windows.Forms;

    /// <summary>Shows the occurrences of an eSocial process, one per row (batch and detail).</summary>
    public static class OcorrenciaseSocialForm
    {
        public static void MostraOcorrenciasPorLote(OcorrenciaeSocialCollection ocorrencias, IWin32Window owner, string titulo)
        {
            // The occurrences are copied into an OcorrenciaCollection, which is the collection
            // OcorrenciaForm.MostraOcorrencias takes.
            var colecao = new OcorrenciaCollection();
            colecao.AddRange(ocorrencias);
            // The columns are headed Lote and Detalhe and are named after each occurrence's
            // Message and DetalheMessage members.
            OcorrenciaForm.MostraOcorrencias(colecao, new WKGridColumnCollection(new WKGridColumn("Lote", 150, "Message"), new WKGridColumn("Detalhe", 450, "DetalheMessage")), owner, titulo);
        }
    }
}
