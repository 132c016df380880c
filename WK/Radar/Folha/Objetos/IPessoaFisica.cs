namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>A third party that is a person: sex, schooling, nationality, bank, documents and foreign data.</summary>
    public interface IPessoaFisica
    {
        TipoSexo Sexo { get; set; }

        TipoGrauInstrucao GrauInstrucao { get; set; }

        TipoNacionalidade Nacionalidade { get; set; }

        DadosBancarios DadosBancarios { get; set; }

        List<DocumentoColaborador> DocumentosColaborador { get; set; }

        DadosEstrangeiro DadosEstrangeiro { get; set; }
    }
}
