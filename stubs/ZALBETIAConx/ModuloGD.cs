// Stand-in for the native document-management module (ZALBETIAConx's GED), which can't be had
// here: instead of opening its search or link window, it shows what it was handed.
namespace ZALBETIAConx
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public static class ModuloGD
    {
        /// <summary>Opens the search of the process's documents (here: shows what it got).</summary>
        public static void BuscarDocumentos(string empresa, uint usuario, int sessao, string processo, string chave, uint filial, IList<KeyValuePair<string, string>> campos)
        {
            Mostra("Buscar documentos digitais", empresa, usuario, sessao, processo, chave, filial, campos);
        }

        /// <summary>Opens the linking of documents to the record (here: shows what it got).</summary>
        public static void VincularDocumentos(string empresa, uint usuario, int sessao, string processo, string chave, uint filial, IList<KeyValuePair<string, string>> campos)
        {
            Mostra("Vincular documentos digitais", empresa, usuario, sessao, processo, chave, filial, campos);
        }

        private static void Mostra(string titulo, string empresa, uint usuario, int sessao, string processo, string chave, uint filial, IList<KeyValuePair<string, string>> campos)
        {
            var texto = string.Format("Processo: {0}\nChave: {1}\nEmpresa: {2}  Usuário: {3}  Sessão: {4}  Filial: {5}\n", processo, chave, empresa, usuario, sessao, filial)
                        + string.Join("\n", campos.Select(c => c.Key + ": " + c.Value));
            MessageBox.Show(texto, titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
