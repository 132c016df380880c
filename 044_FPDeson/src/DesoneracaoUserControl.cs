/*
 * Base control with a settable Editavel flag and an empty SetDesoneracoes hook.
 */
using System.Windows.Forms;

namespace FPDeson
{
	public class DesoneracaoUserControl : UserControl
	{
		public virtual bool Editavel { get; set; }
		public virtual void SetDesoneracoes(bool enabled) { }
	}
}
