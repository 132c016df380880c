namespace WK.Windows.Forms
{
    using System;

    public class RegistroEventArgs : EventArgs
    {
        public RegistroEventArgs(RegistroCollection registros)
        {
            Registros = registros;
        }

        public RegistroEventArgs(RegistroCollection registros, object tag) : this(registros)
        {
            Tag = tag;
        }

        public RegistroCollection Registros { get; }

        /// <summary>What the caller of Grava handed along with the records (such as extra fields' values or a progress window's handler).</summary>
        public object Tag { get; set; }
    }
}
