namespace WK.Radar.Windows
{
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box for a branch of the open company, by id.</summary>
    public class FilialTextBox : F4TextBox
    {
        private WK.Radar.Biz.FilialBiz filialBiz;

        public bool SomenteMatriz { get; set; }

        /// <summary>The branches of the company open now.</summary>
        public WK.Radar.Biz.FilialBiz FilialBiz
        {
            get
            {
                if (filialBiz == null || filialBiz.Empresa != RadarInstance.EmpresaAtual)
                    filialBiz = new WK.Radar.Biz.FilialBiz(RadarInstance.EmpresaAtual);
                return filialBiz;
            }
        }

        public ushort IdFilial
        {
            get { return Conversao.ParaUshort(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }

        /// <summary>The branch typed, or null where none of the company matches.</summary>
        public Filial FilialSelecionada => IdFilial == 0 || !RadarInstance.TemEmpresaAberta ? null : FilialBiz.Existe(IdFilial);

        protected override string Descricao(int id) => Repositorio.Le<Filial>(RadarInstance.EmpresaAtual.Id, id)?.Nome;
    }
}
