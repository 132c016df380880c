namespace WK.Windows.Forms
{
    using System.Collections.Generic;
    using System.Linq;

    public class RegistroCollection : List<Registro>
    {
        public object[] GetEditados() => this.Select(r => r.Editado).ToArray();

        public object[] GetIniciais() => this.Select(r => r.Inicial).ToArray();

        /// <summary>The record at the index; null past the end (nothing selected).</summary>
        public new Registro this[int index]
        {
            get { return index >= 0 && index < Count ? base[index] : null; }
            set { base[index] = value; }
        }
    }
}
