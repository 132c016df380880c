namespace WK
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>The texts typed into a reason's '*' placeholders, in order (see StringHelper.MontaComplemento).</summary>
    public class Complementos
    {
        public List<string> Itens { get; set; } = new List<string>();

        [Newtonsoft.Json.JsonIgnore]
        public bool TemComplementos => Itens.Any(i => !string.IsNullOrEmpty(i));

        public void LimpaComplementos() => Itens.Clear();
    }
}
