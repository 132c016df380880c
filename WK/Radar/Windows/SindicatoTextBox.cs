namespace WK.Radar.Windows
{
    using WK.Radar.Biz;

    /// <summary>An employees' union of the open company, typed by its id.</summary>
    public class SindicatoTextBox : F4TextBox
    {
        public ushort IdSindicato
        {
            get { return Conversao.ParaUshort(Text); }
            set { Text = value.ToString(); }
        }

        protected override string Descricao(int id) => new SindicatoBiz(RadarInstance.EmpresaAtual).Le((ushort) id)?.Nome;
    }
}
