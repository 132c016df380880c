/*
 * Orders payroll sheets by reading each sheet's employee and comparing names in the current
 * culture, or codes for any other ordering.
 */
namespace WK.Radar.Folha.Biz.Comparers
{
    using System;
    using System.Collections;
    using WK.Enumeracao;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>Orders sheets by their employees' code or name.</summary>
    public class FolhaFuncionarioComparer : IComparer
    {
        private readonly TipoOrdenacaoFuncionario ordenacao;
        private readonly FuncionarioBiz funcionarioBiz;

        public FolhaFuncionarioComparer(TipoOrdenacaoFuncionario ordenacao, Empresa empresa)
        {
            this.ordenacao = ordenacao;
            funcionarioBiz = new FuncionarioBiz(empresa);
        }

        public int Compare(object x, object y)
        {
            // Every comparison reads both employees again. A missing employee sorts as a null name
            // or as code 0.
            var a = funcionarioBiz.Le(((FolhaFuncionario) x).IdFuncionario);
            var b = funcionarioBiz.Le(((FolhaFuncionario) y).IdFuncionario);
            return ordenacao == TipoOrdenacaoFuncionario.Nome ? string.Compare(a?.Nome, b?.Nome, StringComparison.CurrentCulture) : (a?.Codigo ?? 0).CompareTo(b?.Codigo ?? 0);
        }
    }
}
