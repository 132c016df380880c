namespace WK
{
    using System.Collections.ObjectModel;

    /// <summary>The warnings gathered during a process, in the order they arose.</summary>
    public class OcorrenciaCollection : Collection<OcorrenciaException>
    {
    }
}
