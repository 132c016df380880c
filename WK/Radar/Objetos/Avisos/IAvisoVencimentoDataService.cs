namespace WK.Radar.Objetos.Avisos
{
    using System.Collections.Generic;

    /// <summary>Where a module keeps its notices for the employees to read.</summary>
    public interface IAvisoVencimentoDataService
    {
        void Grava(AbreEmpresaResult empresa, IEnumerable<AvisoVencimento> avisos);
    }
}
