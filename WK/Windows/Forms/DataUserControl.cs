namespace WK.Windows.Forms
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>A user control that edits records inside a DataForm.</summary>
    public class DataUserControl : UserControl
    {
        /// <summary>
        /// Mono leaves two things of .NET's scrolling out: a docked panel's minimum size does not
        /// widen the scroll area, and controls anchored in a scrolling panel that shrinks move only
        /// part of the way in one layout (they are laid out against the area they extend). Both are
        /// made up here, so that the buttons at the foot of the data panel stay in reach.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            var docados = Controls.Cast<Control>().Where(c => c.Visible && (c.Dock == DockStyle.Top || c.Dock == DockStyle.Bottom || c.Dock == DockStyle.Fill));
            var minimo = new Size(docados.Select(c => c.MinimumSize.Width).DefaultIfEmpty().Max(), docados.Sum(c => c.Dock == DockStyle.Fill ? c.MinimumSize.Height : c.Height));
            if (base.AutoScroll && AutoScrollMinSize != minimo)
                AutoScrollMinSize = minimo;
            base.OnLayout(e);
            foreach (var painel in Controls.OfType<ScrollableControl>().Where(c => c.AutoScroll))
                for (int altura = 0, i = 0; altura != painel.DisplayRectangle.Height && i < 10; i++)
                {
                    altura = painel.DisplayRectangle.Height;
                    painel.PerformLayout();
                }
        }

        /// <summary>
        /// Mono scrolls the active control into view (as it takes the focus, and on each layout) by its
        /// place in its own parent read as a place in this control: a button at the foot of a docked
        /// panel, in view, threw the view past its end as it was pressed, and the press was lost. Mono
        /// asks AutoScroll first; while the active control lies within a panel, the view is left as the
        /// user scrolled it.
        /// </summary>
        public override bool AutoScroll
        {
            get { return base.AutoScroll && (ActiveControl == null || ActiveControl.Parent == this); }
            set { base.AutoScroll = value; }
        }

        /// <summary>Its labels are a line high at least (DataForm.AjustaRotulos), also where it is put in a form already shown.</summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            DataForm.AjustaRotulos(this);
        }

        /// <summary>The height the control's own design was scaled to for the fonts (0 where it was not scaled).</summary>
        internal int AlturaEscalada { get; private set; }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            if (Parent == null)
                AlturaEscalada = Height;
        }

        /// <summary>Clears the control's fields; false stops the clearing.</summary>
        protected virtual bool OnLimpaCampos() => true;

        /// <summary>Shows the control's part of the records the form's editor shows.</summary>
        public virtual void OnMostraRegistros(RegistroEventArgs e)
        {
        }

        /// <summary>Reads the control's fields back into the edited records.</summary>
        public virtual void OnRecuperaRegistros(RegistroEventArgs e)
        {
        }

        /// <summary>Adds the control's validators to the form's validator.</summary>
        public virtual void SetFormValidator(WK.Windows.Forms.Validators.FormValidator formValidator)
        {
        }
    }
}
