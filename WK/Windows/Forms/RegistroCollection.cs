namespace WK.Windows.Forms
{
    using System.Collections.Generic;
    using System.Linq;

    public class RegistroCollection : List<Registro>
    {
        public object[] GetEditados() => this.Select(r => r.Editado).ToArray();

        public object[] GetIniciais() => this.Select(r => r.Inicial).ToArray();
    }
}
