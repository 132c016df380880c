namespace WK.Windows.Forms
{
    using System;

    public class RegistroEventArgs : EventArgs
    {
        public RegistroEventArgs(RegistroCollection registros)
        {
            Registros = registros;
        }

        public RegistroCollection Registros { get; }
    }
}
