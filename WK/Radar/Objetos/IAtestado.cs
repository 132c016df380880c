namespace WK.Radar.Objetos
{
    /// <summary>A type of medical certificate or exam, by its code.</summary>
    public interface IAtestado
    {
        int Id { get; set; }

        ushort Codigo { get; set; }
    }
}
