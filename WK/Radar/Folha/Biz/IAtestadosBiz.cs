namespace WK.Radar.Folha.Biz
{
    using WK.Radar.Objetos;

    /// <summary>The company's certificate or exam types, by code.</summary>
    public interface IAtestadosBiz
    {
        Empresa Empresa { get; set; }

        IAtestado[] Busca();

        /// <summary>The type of that code, or null.</summary>
        IAtestado Existe(ushort codigo);

        /// <summary>The code after the highest one in use.</summary>
        string SugereNovoCodigo();

        void Grava(ref IAtestado registro);

        void Exclui(int id);
    }
}
