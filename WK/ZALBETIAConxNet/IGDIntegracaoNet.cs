namespace ZALBETIAConxNet
{
    using WK;

    /// <summary>What the document module asks of the form whose record's documents it searches or links.</summary>
    public interface IGDIntegracaoNet
    {
        EGDProcessoNet GetProcesso();

        void GetCamposDoc(ref GDDocNet docNet);

        string GetEmpresa();

        uint GetUsuario();

        int GetNumeroSessao();

        /// <summary>The record's key; ChaveComposta.MinValue where none is selected.</summary>
        ChaveComposta GetChave();
    }
}
