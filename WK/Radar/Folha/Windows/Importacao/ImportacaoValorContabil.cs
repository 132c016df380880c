namespace WK.Radar.Folha.Windows.Importacao
{
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows.Importacao;

    /// <summary>Imports accounting values: a value whose code exists replaces it, any other is added; one a rule refuses is an occurrence.</summary>
    public class ImportacaoValorContabil : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new ValorContabilBiz(RadarInstance.EmpresaAtual))
                return Importa<ValorContabil>(arquivo, valor =>
                {
                    var existente = biz.Existe(valor.Codigo);
                    valor.Id = existente == null ? (ushort) 0 : existente.Id;
                    biz.Grava(ref valor);
                });
        }
    }
}
