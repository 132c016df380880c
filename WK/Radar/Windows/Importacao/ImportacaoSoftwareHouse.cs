namespace WK.Radar.Windows.Importacao
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Imports software houses: one whose code exists replaces it, any other is added.</summary>
    public class ImportacaoSoftwareHouse : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new SoftwareHouseBiz(RadarInstance.EmpresaAtual))
                return Importa<SoftwareHouse>(arquivo, softwareHouse =>
                {
                    var existente = biz.Existe(softwareHouse.Codigo);
                    softwareHouse.Id = existente == null ? 0 : existente.Id;
                    biz.Grava(ref softwareHouse);
                });
        }
    }
}
