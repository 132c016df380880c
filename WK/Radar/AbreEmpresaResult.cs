namespace WK.Radar
{
    using System;
    using System.Linq;
    using Newtonsoft.Json;
    using WK.Radar.Objetos;

    /// <summary>A company opened by its name (its code): the company's data and the name it was opened by.</summary>
    public class AbreEmpresaResult : Empresa
    {
        public AbreEmpresaResult(string empresa, int modulos, bool somenteLeitura, bool exclusivo)
        {
            var dados = RadarInstance.GetEmpresas().FirstOrDefault(e => e.Codigo.ToString().Equals(empresa, StringComparison.InvariantCultureIgnoreCase));
            if (dados == null)
                throw new InvalidOperationException("A empresa " + empresa + " não existe.");
            JsonConvert.PopulateObject(JsonConvert.SerializeObject(dados), this);
            Empresa = empresa;
        }

        [JsonIgnore]
        public string Empresa { get; }
    }
}
