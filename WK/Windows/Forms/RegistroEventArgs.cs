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

        /// <summary>What the save was asked with (Grava(tag)).</summary>
        public object Tag { get; set; }
    }
}
