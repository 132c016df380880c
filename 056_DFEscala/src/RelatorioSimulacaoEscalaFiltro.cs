using System;

namespace DFEscala
{
    /// <summary>
    /// Filtro que representa os dados para geração do relatorio de simulação da escala
    /// </summary>
    public struct RelatorioSimulacaoEscalaFiltro
    {
        private ushort idEscala;
        private DateTime inicioPeriodo;
        private DateTime terminoPeriodo;

        /// <summary>
        /// Identifier of the rotation read by the report; zero is not rejected here.
        /// </summary>
        public ushort IdEscala
        {
            get { return idEscala; }
            set { idEscala = value; }
        }

        /// <summary>
        /// Start and end are both inclusive; nothing here checks that the start precedes the end.
        /// </summary>
        public DateTime InicioPeriodo
        {
            get { return inicioPeriodo; }
            set { inicioPeriodo = value; }
        }

        public DateTime TerminoPeriodo
        {
            get { return terminoPeriodo; }
            set { terminoPeriodo = value; }
        }
    }
}
