namespace WK.Radar.Windows.Importacao
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Imports preliminary hirings: a record with an id replaces that one, one without is added.</summary>
    public class ImportacaoAdmissaoPreliminar : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new AdmissaoPreliminarBiz(RadarInstance.EmpresaAtual))
                return Importa<AdmissaoPreliminar>(arquivo, registro => biz.Grava(ref registro));
        }
    }
}
