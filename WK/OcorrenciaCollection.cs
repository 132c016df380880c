namespace WK
{
    using System.Collections.Generic;

    /// <summary>The occurrences a process reports, in order.</summary>
    public class OcorrenciaCollection : List<OcorrenciaException>
    {
    }
}
