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

        /// <summary>What the caller of Grava hands to the handlers (a progress window's handler, ...).</summary>
        public object Tag { get; }

        public RegistroCollection Registros { get; }
    }
}
