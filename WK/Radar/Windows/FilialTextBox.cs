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

        /// <summary>The branch typed, or null where none of the company matches.</summary>
        public Filial FilialSelecionada => IdFilial == 0 || !RadarInstance.TemEmpresaAberta ? null : FilialBiz.Existe(IdFilial);

        /// <summary>The branch typed; 0 where none.</summary>
        public ushort IdFilial
        {
            get { return (ushort) Conversao.ParaUlong(Text); }
            set { Text = value.ToString(); }
        }

        protected override string Descricao(int id) => Repositorio.Le<Filial>(RadarInstance.EmpresaAtual.Id, id)?.Nome;
    }
}
