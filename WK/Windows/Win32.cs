namespace WK.Windows
{
    using System.Windows.Forms;

    /// <summary>Stops and resumes a window's repainting while many of its controls change.</summary>
    public static class Win32
    {
        private static Control bloqueado;

        public static void LockWindowUpdate(Control control)
        {
            bloqueado = control;
            control.SuspendLayout();
        }

        public static void UnlockWindowUpdate()
        {
            bloqueado?.ResumeLayout();
            bloqueado?.Invalidate(true);
            bloqueado = null;
        }
    }
}
