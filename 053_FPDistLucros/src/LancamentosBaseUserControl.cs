/*
 * Data user control that keeps a lazily created list of DistribuicaoLucrosValor items and a period
 * lock, which is loaded through the editor's business object on read. The editor, action label,
 * buttons and data parent are virtual and return null here.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using WK.Radar;
using WK;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace FPDistLucros
{
  public class LancamentosBaseUserControl : WK.Windows.Forms.DataUserControl
	{
    private List<DistribuicaoLucrosValor> valores;
    PeriodoMovimentacaoBloqueio periodos;

    public LancamentosBaseUserControl()
      : base() { }

    public PeriodoMovimentacaoBloqueio Periodos
    {
      get
      {
        // Loads only while a company is open and BloquearAte still equals MesAno.MinValue, so a
        // lock with any other date is returned as it is.
        if (RadarInstance.TemEmpresaAberta && this.periodos.BloquearAte == WK.MesAno.MinValue)
        {
          periodos = Editor.DistribuicaoBiz.LePeriodoMovimentacaoBloqueio();
        }
        return periodos;
      }
      set
      {
        periodos = value;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    protected List<DistribuicaoLucrosValor> Valores
    {
      // Creates the list on first read, so readers get an empty list instead of null, even after
      // null was assigned.
      get { return valores ?? (valores = new List<DistribuicaoLucrosValor>()); }
      set { valores = value; }
    }

    public virtual DistribuicaoRegistroEditor Editor
    {
      get { return null; }
    }
    public virtual Label AcaoLabel
    {
      get { return null; }
    }
    public virtual Button AcceptButton
    {
      get { return null; }
    }
    public virtual Button CancelButton
    {
      get { return null; }
    }
    public virtual Control DataParentControl
    {
      get { return null; }
    }
  }
}
