using System;
using System.Linq;
using System.Windows.Forms;
using WK.Radar.Objetos;

namespace FPASO
{
    /// <summary>
    /// The exams of a collective certificate: each exam of the chosen type with its procedure and
    /// the employees who took it (their ids, separated by commas).
    /// </summary>
    public partial class ExamesColetivosUserControl : WK.Radar.Folha.Windows.ExamesUserControl
    {
        public ExamesColetivosUserControl()
        {
            InitializeComponent();
        }

        protected override void MostraLinha(DataGridViewRow linha, ExameEmpregado exame)
        {
            linha.Cells[funcionariosColumn.Index].Value = string.Join(", ", exame.Funcionarios);
        }

        protected override void RecuperaLinha(DataGridViewRow linha, ExameEmpregado exame)
        {
            exame.Funcionarios = Convert.ToString(linha.Cells[funcionariosColumn.Index].Value)
                .Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(WK.Conversao.ParaUint).Where(x => x != 0).Distinct().ToList();
        }
    }
}
