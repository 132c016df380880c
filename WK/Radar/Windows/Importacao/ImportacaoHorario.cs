namespace WK.Radar.Windows.Importacao
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Imports work schedules: a record with an id replaces that one, one without is added.</summary>
    public class ImportacaoHorario : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new HorarioBiz(RadarInstance.EmpresaAtual))
                return Importa<Horario>(arquivo, registro => biz.Grava(ref registro));
        }
    }
}
