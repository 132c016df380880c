namespace WK.Radar.Windows.Importacao
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Imports employees' dependants: a record with an id replaces that one, one without is added.</summary>
    public class ImportacaoDependente : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new DependenteBiz(RadarInstance.EmpresaAtual))
                return Importa<Dependente>(arquivo, registro => biz.Grava(ref registro));
        }
    }
}
