/*
 * Reads Funcionario records from the file through the base generic Importa, saving each with one
 * FuncionarioBiz opened for the open company.
 */
namespace WK.Radar.Windows.Importacao
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Imports employees: one whose code exists replaces it, any other is added.</summary>
    public class ImportacaoEmpregado : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new FuncionarioBiz(RadarInstance.EmpresaAtual))
                return Importa<Funcionario>(arquivo, funcionario =>
                {
                    var existente = biz.Existe(funcionario.Codigo);
                    // The Id is 0 for a code not found, or else the Id of the employee found,
                    // before Grava saves the record.
                    funcionario.Id = existente == null ? 0 : existente.Id;
                    biz.Grava(ref funcionario);
                });
        }
    }
}
