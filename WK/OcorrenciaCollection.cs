namespace WK
{
    using System.Collections.Generic;

    /// <summary>The occurrences (warnings) a process reports, in the order they arose.</summary>
    public class OcorrenciaCollection : List<OcorrenciaException>
    {
        public OcorrenciaCollection()
        {
        }

        public OcorrenciaCollection(IEnumerable<OcorrenciaException> ocorrencias) : base(ocorrencias)
        {
        }
    }
}
