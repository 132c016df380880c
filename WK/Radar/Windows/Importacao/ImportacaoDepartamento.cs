namespace WK.Radar.Windows.Importacao
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Imports departments: a record with an id replaces that one, one without is added.</summary>
    public class ImportacaoDepartamento : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new DepartamentoBiz(RadarInstance.EmpresaAtual))
                return Importa<Departamento>(arquivo, registro => biz.Grava(ref registro));
        }
    }
}
