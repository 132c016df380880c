namespace WK.Windows.Forms
{
    using System.Collections.Generic;

    public class WKGridColumnCollection : List<WKGridColumn>
    {
        public WKGridColumnCollection()
        {
        }

        public WKGridColumnCollection(IEnumerable<WKGridColumn> colunas) : base(colunas)
        {
        }
    }
}
