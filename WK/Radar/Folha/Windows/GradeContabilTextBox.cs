/*
 * A lookup box for choosing an accounting grid of the current company, with the choice exposed as
 * a ushort id. F4TextBox asks Registros for the candidate rows and keeps the chosen id, which
 * IdGradeContabil and ValorSelecionado read.
 */
namespace WK.Radar.Folha.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Windows;
    using WK.Windows.Forms;

    /// <summary>An accounting grid of the open company, typed by its code.</summary>
    public class GradeContabilTextBox : F4TextBox, IF4TextBox
    {
        public ushort IdGradeContabil
        {
            get { return (ushort) IdSelecionado; }
            set { IdSelecionado = value; }
        }

        public object ValorSelecionado => IdGradeContabil;

        /// <summary>
        /// Every accounting grid of RadarInstance.EmpresaAtual is read on each call, with code and
        /// id widened to long.
        /// </summary>
        protected override IEnumerable<(long Codigo, string Descricao, long Id)> Registros() =>
            new GradeContabilBiz(RadarInstance.EmpresaAtual).Busca().Select(g => ((long) g.Codigo, g.Descricao, (long) g.Id));
    }
}
