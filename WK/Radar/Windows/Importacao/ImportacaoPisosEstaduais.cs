namespace WK.Radar.Windows.Importacao
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Imports state wage floors: a floor whose code exists replaces it, any other is added.</summary>
    public class ImportacaoPisosEstaduais : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            int importados = 0;
            using (var biz = new PisoEstadualBiz(RadarInstance.EmpresaAtual))
                foreach (var piso in LeRegistros<PisoEstadual>(arquivo))
                {
                    var existente = biz.Existe(piso.Codigo);
                    piso.Id = existente == null ? 0 : existente.Id;
                    var gravado = piso;
                    biz.Grava(ref gravado);
                    importados++;
                }
            return importados;
        }
    }
}
