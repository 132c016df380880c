namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Windows.Importacao;

    /// <summary>Imports certificates from a file that the export wrote: one of an id already stored replaces it, any other is included with a new id.</summary>
    public class ImportacaoASO : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            var biz = new ASOBiz(RadarInstance.EmpresaAtual);
            return Importa<ASOEmpregado>(arquivo, aso =>
            {
                aso.Id = biz.Existe(aso)?.Id ?? 0;
                biz.Grava(ref aso);
            });
        }
    }
}
