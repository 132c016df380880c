namespace WK.Radar.Windows.Importacao
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Imports shift rotations: a record with an id replaces that one, one without is added.</summary>
    public class ImportacaoEscala : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new EscalaBiz(RadarInstance.EmpresaAtual))
                return Importa<Escala>(arquivo, registro => biz.Grava(ref registro));
        }
    }
}
