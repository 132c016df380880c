/*
 * Reads a benefit and returns it as the subclass that matches its kind. The stored object is
 * serialised to JSON and deserialised into the type that GetClasse picks for its Tipo, so the
 * fields that base object carries move into the subclass.
 */
namespace WK.Radar.Folha.Biz
{
    using System;
    using Newtonsoft.Json;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos.Beneficios;
    using WK.Radar.Objetos;

    /// <summary>The company's benefits.</summary>
    public class BeneficioBiz : RadarBiz
    {
        public BeneficioBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The benefit, as the class of its kind (BeneficioAlimentacao, BeneficioPlanoSaude, ...).</summary>
        public Beneficio Le(ushort id)
        {
            var beneficio = Le<Beneficio>(id);
            if (beneficio == null)
                return null;
            // Subclass fields that the stored object lacks keep their defaults.
            return (Beneficio) JsonConvert.DeserializeObject(JsonConvert.SerializeObject(beneficio), GetClasse(beneficio.Tipo));
        }

        private static Type GetClasse(TipoBeneficio tipo)
        {
            switch (tipo)
            {
                case TipoBeneficio.ValeAlimentacao:
                case TipoBeneficio.ValeRefeicao:
                    return typeof(BeneficioAlimentacao);
                case TipoBeneficio.PlanoSaude:
                    return typeof(BeneficioPlanoSaude);
                case TipoBeneficio.PrevidenciaPrivada:
                    return typeof(BeneficioPrevidenciaPrivada);
                // Every other kind, including any kind added later, becomes BeneficioSeguroVida.
                default:
                    return typeof(BeneficioSeguroVida);
            }
        }
    }
}
