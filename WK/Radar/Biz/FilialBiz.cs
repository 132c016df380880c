namespace WK.Radar.Biz
{
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>The company's branches.</summary>
    public class FilialBiz : RadarBiz, WK.Importacao.ISupportChaveImportacao
    {
        public FilialBiz(Empresa empresa) : base(empresa)
        {
        }

        public Filial Le(int id) => Le<Filial>(id);

        /// <summary>The branch of the id, or null.</summary>
        public Filial Existe(ushort id) => Le<Filial>(id);

        public System.Collections.Generic.List<Filial> Busca() => Lista<Filial>();

        /// <summary>The branches by code and name, one a line; none stands for all.</summary>
        public string GetIdentificacaoFiliais(System.Collections.Generic.IEnumerable<ushort> filiais)
        {
            var ids = System.Linq.Enumerable.ToList(filiais);
            if (ids.Count == 0)
                return "Todas";
            return string.Join(System.Environment.NewLine, System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(Busca(), f => ids.Contains((ushort) f.Id)), f => f.Codigo + " - " + f.Nome));
        }

        /// <summary>The company's branches (branches have no inactive state here: all of them).</summary>
        public Filial[] Busca(bool somenteAtivas) => Lista<Filial>().ToArray();

        public object LeChaveImportacao(object chave) => Le<Filial>(System.Convert.ToInt32(chave));

        /// <summary>The ids of the head office's branches (those of its CNPJ's root), itself among them.</summary>
        public int[] GetFiliais(int idMatriz)
        {
            var matriz = Le(idMatriz);
            if (matriz == null)
                return new int[0];
            string raiz = (matriz.Cnpj ?? string.Empty).Split('/')[0];
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(Busca(), f => (f.Cnpj ?? string.Empty).Split('/')[0] == raiz), f => f.Id));
        }


        /// <summary>The eSocial environment the branches are read for.</summary>
        public TipoIdentificacaoAmbiente AmbienteeSocial { get; private set; }

        public void SetAmbienteeSocial(TipoIdentificacaoAmbiente ambiente) => AmbienteeSocial = ambiente;

        /// <summary>The branch's logo drawn into a PNG of the given size; blank where the branch has none.</summary>
        public Stream GetLogotipo(Empresa empresa, int idFilial, int largura, int altura)
        {
            var filial = Repositorio.Le<Filial>(empresa.Id, idFilial);
            using (var imagem = new Bitmap(largura, altura))
            {
                using (var grafico = Graphics.FromImage(imagem))
                {
                    grafico.Clear(Color.White);
                    if (filial?.Logotipo != null)
                        using (var logotipo = Image.FromStream(new MemoryStream(filial.Logotipo)))
                            grafico.DrawImage(logotipo, 0, 0, largura, altura);
                }
                var ms = new MemoryStream();
                imagem.Save(ms, ImageFormat.Png);
                ms.Position = 0;
                return ms;
            }
        }
    }
}
