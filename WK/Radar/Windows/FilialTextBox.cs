namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>A box for a branch of the open company, by its code.</summary>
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
            get { return (ushort) IdSelecionado; }
            set { IdSelecionado = value; }
        }

        protected override IEnumerable<(long Codigo, string Descricao, long Id)> Registros() => FilialBiz.Busca().Select(f => ((long) f.Codigo, f.Nome, (long) f.Id));
    }
}
