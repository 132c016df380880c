namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>The company's employees.</summary>
    public class FuncionarioBiz : RadarBiz
    {
        public FuncionarioBiz(Empresa empresa) : base(empresa)
        {
        }

        public Funcionario Le(int id) => Le<Funcionario>(id);

        public List<Funcionario> Busca() => Lista<Funcionario>();
    }
}
