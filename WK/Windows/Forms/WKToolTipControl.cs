namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    /// <summary>Shows a tooltip by the pointer.</summary>
    public static class WKToolTipControl
    {
        /// <summary>Shows the text by the pointer over the window; false (nothing shown) for an empty text.</summary>
        public static bool ShowToolTip(ToolTip toolTip, IWin32Window janela, string texto)
        {
            if (string.IsNullOrEmpty(texto) || !(janela is Control controle))
                return false;
            var ponto = controle.PointToClient(Cursor.Position);
            toolTip.Show(texto, janela, ponto.X + 16, ponto.Y + 16);
            return true;
        }
    }
}
