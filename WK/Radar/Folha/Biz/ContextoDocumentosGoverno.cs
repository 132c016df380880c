namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>Where each company's files for an outside system (by key, such as "CTB") were last written.</summary>
    public static class ContextoDocumentosGoverno
    {
        public class LocalDocumentoGoverno
        {
            public int Id { get; set; }

            public string Chave { get; set; }

            public string Caminho { get; set; }
        }

        public static void GravaLocalValidadorRegistry(Empresa empresa, string caminho, string chave)
        {
            var local = Repositorio.Lista<LocalDocumentoGoverno>(empresa.Id).FirstOrDefault(l => l.Chave == chave)
                ?? new LocalDocumentoGoverno { Id = Repositorio.NovoId<LocalDocumentoGoverno>(empresa.Id), Chave = chave };
            local.Caminho = caminho;
            Repositorio.Grava(empresa.Id, local.Id, local);
        }

        /// <summary>The path last written under the key; empty where none.</summary>
        public static string BuscaLocalValidadorRegistry(Empresa empresa, string chave)
        {
            return Repositorio.Lista<LocalDocumentoGoverno>(empresa.Id).FirstOrDefault(l => l.Chave == chave)?.Caminho ?? string.Empty;
        }
    }
}
