/*
 * Represents a rural producer as a kind of service provider, carrying a natural person's personal,
 * bank, document and foreign data. Those three data objects start empty rather than null.
 */
namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>A rural producer the company buys from.</summary>
    public class ProdutorRural : PrestadorServico, IPessoaFisica
    {
        public TipoSexo Sexo { get; set; }

        public TipoGrauInstrucao GrauInstrucao { get; set; }

        public TipoNacionalidade Nacionalidade { get; set; }

        public DadosBancarios DadosBancarios { get; set; } = new DadosBancarios();

        public List<DocumentoColaborador> DocumentosColaborador { get; set; } = new List<DocumentoColaborador>();

        public DadosEstrangeiro DadosEstrangeiro { get; set; } = new DadosEstrangeiro();

        public override TipoTerceiro GetTipoTerceiro() => TipoTerceiro.ProdutorRural;
    }
}
