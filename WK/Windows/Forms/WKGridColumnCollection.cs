namespace WK.Windows.Forms
{
    using System.Collections.Generic;

    public class WKGridColumnCollection : List<WKGridColumn>
    {
    }
}
