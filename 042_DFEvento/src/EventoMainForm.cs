/*
 * Binds the generic filtered data form to Evento records, giving the filter window its title and
 * using each record's Id as the change key.
 */
using System;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Filtro.Enums;

namespace DFEvento
{
  internal class EventoMainForm : RadarDataFormFiltro<Evento>
  {
    #region Propriedades
    protected override string TituloFiltro
    {
      get { return "Filtro de Rubricas"; }
    }

    public override Func<Evento, IComparable> ChaveAlteracaoFiltro
    {
      get { return x => x.Id; }
    }
    #endregion
  }

}
