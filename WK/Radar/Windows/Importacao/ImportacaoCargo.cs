namespace WK.Radar.Windows.Importacao
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Imports job titles: a record with an id replaces that one, one without is added.</summary>
    public class ImportacaoCargo : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new CargoBiz(RadarInstance.EmpresaAtual))
                return Importa<Cargo>(arquivo, registro => biz.Grava(ref registro));
        }
    }
}
