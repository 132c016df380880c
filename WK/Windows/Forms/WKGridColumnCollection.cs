namespace WK.Windows.Forms
{
    using System.Collections.Generic;

    public class WKGridColumnCollection : List<WKGridColumn>
    {
        public int GetColumnIndex(WKGridColumn coluna) => IndexOf(coluna);

        public WKGridColumnCollection()
        {
        }

        public WKGridColumnCollection(IEnumerable<WKGridColumn> colunas) : base(colunas)
        {
        }

        public WKGridColumnCollection(params WKGridColumn[] colunas) : base(colunas)
        {
        }
    }
}
