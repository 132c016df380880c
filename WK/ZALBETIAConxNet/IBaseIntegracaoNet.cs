namespace ZALBETIAConxNet
{
    /// <summary>What the native modules ask of any form they work with.</summary>
    public interface IBaseIntegracaoNet
    {
        int GetNumeroSessao();
    }
}
