namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;
    using WK.Windows.Forms;

    /// <summary>An accounting grid of the open company, typed by its id.</summary>
    public class GradeContabilTextBox : F4TextBox, IF4TextBox
    {
        public ushort IdGradeContabil
        {
            get { return Conversao.ParaUshort(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }

        public object ValorSelecionado => IdGradeContabil;

        protected override string Descricao(int id)
        {
            GradeContabil grade = new GradeContabilBiz(RadarInstance.EmpresaAtual).Le((ushort) id);
            return grade == null ? null : grade.Descricao;
        }
    }
}
