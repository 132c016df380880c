/*
 * An occupation code with its description, shown as "code - description", or as the code alone
 * when there is no description.
 */
namespace WK.Radar.Objetos
{
    /// <summary>An occupation of the Brazilian classification (CBO).</summary>
    public class CBO
    {
        public string Codigo { get; set; }

        public int Id { get; set; }

        public string Descricao { get; set; }

        public string GetDescricao() => string.IsNullOrEmpty(Descricao) ? Codigo : $"{Codigo} - {Descricao}";

        public override string ToString() => GetDescricao();
    }
}
