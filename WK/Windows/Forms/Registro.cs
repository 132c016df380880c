namespace WK.Windows.Forms
{
    /// <summary>A record under edit: the object as it was shown (Inicial) and the copy the form edits (Editado).</summary>
    public class Registro
    {
        public Registro(object inicial, object editado)
        {
            Inicial = inicial;
            Editado = editado;
        }

        public object Inicial { get; }

        /// <summary>The edited copy; an editor that clears it marks the record as deleted.</summary>
        public object Editado { get; set; }
    }
}
