namespace WK.Windows.Forms
{
    using System.Collections.Generic;

    public class CommandCollection : List<Command>
    {
    }
}
