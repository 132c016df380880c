namespace WK.Radar.Windows.Importacao
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Imports the parts of employees' pay: a record with an id replaces that one, one without is added.</summary>
    public class ImportacaoComposicaoValores : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new ComposicaoValoresBiz(RadarInstance.EmpresaAtual))
                return Importa<ComposicaoValores>(arquivo, registro => biz.Grava(ref registro));
        }
    }
}
