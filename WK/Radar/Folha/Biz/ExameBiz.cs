namespace WK.Radar.Folha.Biz
{
    using WK.Radar.Objetos;

    /// <summary>The company's types of medical exams.</summary>
    public class ExameBiz : AtestadosBiz<Exame>
    {
        public ExameBiz(Empresa empresa) : base(empresa)
        {
        }
    }
}
