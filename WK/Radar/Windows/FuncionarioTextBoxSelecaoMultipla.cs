namespace WK.Radar.Windows
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>A box where the open company's employees are chosen by their codes, separated by commas.</summary>
    public class FuncionarioTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<FuncionarioSimplificado>
    {
        /// <summary>The employees of the codes typed that exist, in the order typed.</summary>
        public override FuncionarioSimplificado[] ObjetosSelecionados
        {
            get
            {
                if (!RadarInstance.TemEmpresaAberta)
                    return new FuncionarioSimplificado[0];
                var funcionarios = new FuncionarioBiz(RadarInstance.EmpresaAtual).BuscaSimplificado(new FuncionarioFiltro()).ToList();
                return Text.Split(',', ';').Select(c => c.Trim()).Where(c => c.Length > 0)
                    .Select(c => funcionarios.FirstOrDefault(f => f.Codigo.ToString() == c)).Where(f => f != null).Distinct().ToArray();
            }
        }
    }
}
