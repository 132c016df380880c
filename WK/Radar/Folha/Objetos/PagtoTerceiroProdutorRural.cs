namespace WK.Radar.Folha.Objetos
{
    /// <summary>A purchase from a rural producer, with the INSS (rural contribution) withheld.</summary>
    public class PagtoTerceiroProdutorRural : PagtoTerceiro
    {
    }
}
