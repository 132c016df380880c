namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;

    /// <summary>A control that edits a third party's values by date.</summary>
    public interface IValorControl
    {
        void GetValor(Terceiro terceiro);

        void SetValor(Terceiro terceiro);
    }
}
