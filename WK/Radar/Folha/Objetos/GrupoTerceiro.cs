namespace WK.Radar.Folha.Objetos
{
    using WK.Radar.Objetos;

    /// <summary>A group of third parties: a classification level with a code and a name.</summary>
    public class GrupoTerceiro : TerceiroBase
    {
    }
}
