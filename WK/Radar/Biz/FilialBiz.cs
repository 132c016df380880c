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

        public object LeChaveImportacao(object chave) => Le<Filial>(System.Convert.ToInt32(chave));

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
