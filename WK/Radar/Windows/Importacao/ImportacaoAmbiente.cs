namespace WK.Radar.Windows.Importacao
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Imports work environments: one whose code exists replaces it, any other is added.</summary>
    public class ImportacaoAmbiente : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new AmbienteBiz(RadarInstance.EmpresaAtual))
                return Importa<Ambiente>(arquivo, ambiente =>
                {
                    var existente = biz.Existe(ambiente.Codigo);
                    ambiente.Id = existente == null ? 0 : existente.Id;
                    biz.Grava(ref ambiente);
                });
        }
    }
}
