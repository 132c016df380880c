namespace WK.Radar.Windows
{
    /// <summary>A layout dialog whose report takes a filter of type T; OK leaves a filter (new, unless one was given).</summary>
    public class SelecaoLeiauteForm<T> : SelecaoLeiauteForm where T : class, new()
    {
        public SelecaoLeiauteForm(string funcao)
        {
            Funcao = funcao;
        }

        public T Filtro { get; set; }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult == System.Windows.Forms.DialogResult.OK && Filtro == null)
                Filtro = new T();
            base.OnClosing(e);
        }
    }
}
