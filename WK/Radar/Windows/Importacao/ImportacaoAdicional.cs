namespace WK.Radar.Windows.Importacao
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Imports additionals: a record with an id replaces that one, one without is added.</summary>
    public class ImportacaoAdicional : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new AdicionalBiz(RadarInstance.EmpresaAtual))
                return Importa<Adicional>(arquivo, registro => biz.Grava(ref registro));
        }
    }
}
