namespace WK.Radar.Folha.Windows.Importacao
{
    using WK.Radar.Folha.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Windows.Importacao;

    /// <summary>Imports eSocial groups of payroll items: a group whose code the company has replaces it, any other is added.</summary>
    public class ImportacaoGrupoEventoseSocial : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new GrupoEventosBiz(RadarInstance.EmpresaAtual))
                return Importa<GrupoEventos>(arquivo, grupo =>
                {
                    if (grupo.Tipo != TipoGrupoEventos.eSocial)
                        throw new WKConsistenciaException($"O grupo {grupo.Codigo} não é um grupo eSocial.");
                    grupo.Id = biz.Existe(grupo.Codigo)?.Id ?? 0;
                    biz.Grava(ref grupo);
                });
        }
    }
}
