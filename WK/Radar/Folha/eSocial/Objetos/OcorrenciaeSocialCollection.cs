namespace WK.Radar.Folha.eSocial.Objetos
{
    using System.Collections.Generic;
    using WK;

    /// <summary>The occurrences of an eSocial process, in the order they arose.</summary>
    public class OcorrenciaeSocialCollection : List<OcorrenciaException>
    {
    }
}
