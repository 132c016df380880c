/*
 * Holds a training third party's fields side by side; which fields apply depends on
 * TipoTreinamento. The reported kind is always Treinamento.
 */
namespace WK.Radar.Folha.Objetos
{
    using System;
    using WK.Radar.Objetos;

    /// <summary>A training institution or instructor; an instructor has council data, an institution its instructor.</summary>
    public class TerceiroTreinamento : Terceiro
    {
        public TipoTerceiroTreinamento TipoTreinamento { get; set; }

        public ushort IdConselho { get; set; }

        public string RegistroConselho { get; set; }

        public string UFConselho { get; set; }

        public DateTime DataExpedicaoConselho { get; set; }

        public DateTime DataValidadeConselho { get; set; }

        public TipoNacionalidade Nacionalidade { get; set; }

        public string Formacao { get; set; }

        public string CodigoCBO { get; set; }

        public ushort IdInstrutor { get; set; }

        public override TipoTerceiro GetTipoTerceiro() => TipoTerceiro.Treinamento;
    }
}
