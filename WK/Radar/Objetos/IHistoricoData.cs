namespace WK.Radar.Objetos
{
    using System;

    /// <summary>An entry of a dated history: in force from Inicio on; Excluido once deleted in the list.</summary>
    public interface IHistoricoData
    {
        DateTime Inicio { get; set; }

        bool Excluido { get; set; }
    }
}
