namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;

    /// <summary>A control that edits a benefit provider's values for holder and dependant.</summary>
    public interface IValorBeneficioControl
    {
        void GetValor(ref PrestadorComBeneficio prestador);

        void SetValor(PrestadorComBeneficio prestador);
    }
}
