/*
 * Carries the chosen month's Competencia to the handlers of the tree's selection event.
 */
namespace WK.Radar.Windows
{
    using System;

    /// <summary>A tree's month node was chosen.</summary>
    public class CompetenciaTreeViewEventArgs : EventArgs
    {
        public CompetenciaTreeViewEventArgs(Competencia competencia)
        {
            Competencia = competencia;
        }

        public Competencia Competencia { get; }
    }
}
