namespace WK.Radar.Windows
{
    using System.Windows.Forms;

    /// <summary>Shows the wait cursor during a long task, and the default one again after it.</summary>
    public static class SetCursorForm
    {
        public static void SetWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public static void SetDefaultCursor()
        {
            Cursor.Current = Cursors.Default;
        }
    }
}
