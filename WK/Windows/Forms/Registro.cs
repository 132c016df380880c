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

        /// <summary>A record shown as it is, with no separate edited copy.</summary>
        public Registro(object registro) : this(registro, registro)
        {
        }

        public object Inicial { get; }

        /// <summary>A record being included (not read from the store).</summary>
        public bool IsNew { get; set; }

        /// <summary>The edited copy; an editor that clears it marks the record as deleted.</summary>
        public object Editado { get; set; }
    }
}
