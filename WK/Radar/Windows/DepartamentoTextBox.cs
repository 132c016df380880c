/*
 * Feeds F4TextBox with the open company's departments, using each department's id both as its code
 * and as its id.
 */
namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>A department of the open company, typed by its number.</summary>
    public class DepartamentoTextBox : F4TextBox
    {
        protected override IEnumerable<(long Codigo, string Descricao, long Id)> Registros() =>
            WK.Dados.Repositorio.Lista<WK.Radar.Objetos.Departamento>(RadarInstance.EmpresaAtual.Id).Select(d => ((long) d.Id, d.Descricao, (long) d.Id));

        public int IdDepartamento
        {
            get { return (int) IdSelecionado; }
            set { IdSelecionado = value; }
        }
    }
}
