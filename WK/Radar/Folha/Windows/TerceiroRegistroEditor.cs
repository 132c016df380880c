namespace WK.Radar.Folha.Windows
{
    using System.Collections;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;
    using WK.Windows.Forms;
    using WK.Radar.Objetos;

    /// <summary>
    /// Edits the open company's third parties and groups. RegistroType is the kind now edited (the
    /// form sets it by the kind chosen); RegistroAtual is the record the form built to be saved.
    /// </summary>
    [RegistroType(typeof(Terceiro))]
    public class TerceiroRegistroEditor : RadarRegistroEditor
    {
        private ArrayList lista = new ArrayList();
        private TerceiroBiz terceiroBiz;
        private PagtoTerceiroBiz pagamentoBiz;

        public TerceiroRegistroEditor()
        {
            GravaRegistros += OnGravaRegistros;
            ExcluiRegistros += OnExcluiRegistros;
        }

        public TerceiroBiz TerceiroBiz => terceiroBiz ?? (terceiroBiz = new TerceiroBiz(RadarInstance.EmpresaAtual));

        public PagtoTerceiroBiz PagamentoBiz => pagamentoBiz ?? (pagamentoBiz = new PagtoTerceiroBiz(RadarInstance.EmpresaAtual));

        public new TerceiroBase RegistroAtual { get; set; }

        public override object DataSource => lista;

        public override void SetDataSourceFiltrado(ArrayList lista)
        {
            this.lista = lista;
        }

        /// <summary>Reads the open company's records again.</summary>
        public void AtualizaRegistros()
        {
            terceiroBiz = null;
            pagamentoBiz = null;
            lista = RadarInstance.TemEmpresaAberta ? new ArrayList((ICollection) TerceiroBiz.Busca()) : new ArrayList();
        }

        private void OnGravaRegistros(object sender, RegistroEventArgs e)
        {
            var terceiro = RegistroAtual;
            TerceiroBiz.Grava(ref terceiro);
            RegistroAtual = terceiro;
            AtualizaRegistros();
        }

        private void OnExcluiRegistros(object sender, RegistroEventArgs e)
        {
            foreach (Registro registro in e.Registros)
                TerceiroBiz.Exclui(((TerceiroBase) registro.Inicial).Id);
            AtualizaRegistros();
        }
    }
}
