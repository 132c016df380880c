namespace WK.Radar.Windows
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Windows.Importacao;

    /// <summary>Imports CATs from a file that ExportacaoCAT wrote: one of a code already stored replaces it, any other is included with a new code.</summary>
    public class ImportacaoCAT : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new CATBiz(RadarInstance.EmpresaAtual))
                return Importa<CAT>(arquivo, cat =>
                {
                    var gravado = biz.Le(cat.Codigo);
                    cat.Id = gravado?.Id ?? 0;
                    biz.Grava(ref cat);
                });
        }
    }
}
