namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>A box where several of the open company's job positions are chosen.</summary>
    public class CargoTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<Cargo>
    {
        private CargoBiz cargoBiz;

        /// <summary>The job positions of the company open now.</summary>
        public CargoBiz CargoBiz
        {
            get
            {
                if (cargoBiz == null || cargoBiz.Empresa != RadarInstance.EmpresaAtual)
                    cargoBiz = new CargoBiz(RadarInstance.EmpresaAtual);
                return cargoBiz;
            }
        }

        protected override IEnumerable<Cargo> BuscaItens() => CargoBiz.Busca();

        protected override int Codigo(Cargo item) => item.CodigoUtilizado;

        protected override string Descricao(Cargo item) => item.Descricao;
    }
}
