namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>A transport line by its code, in Empresa (the open company unless set), of TerceiroTextBox's carrier where one is given.</summary>
    public class LinhaTransporteTextBox : F4TextBox
    {
        private AbreEmpresaResult empresa;

        public AbreEmpresaResult Empresa
        {
            get { return empresa ?? RadarInstance.EmpresaAtual; }
            set { empresa = value; UpdateLabelText(); }
        }

        public TerceiroTextBox TerceiroTextBox { get; set; }

        public LinhaTransporte LinhaTransporteSelecionada
        {
            get
            {
                ushort codigo;
                if (Empresa == null || !ushort.TryParse(Text.Trim(), out codigo))
                    return null;
                var linha = new LinhaTransporteBiz(Empresa).Existe(codigo);
                if (linha == null || (TerceiroTextBox != null && TerceiroTextBox.IdTerceiro != 0 && linha.IdTerceiroTransporte != TerceiroTextBox.IdTerceiro))
                    return null;
                return linha;
            }
        }

        /// <summary>The selected line's id; 0 clears the box.</summary>
        public ushort IdLinhaTransporte
        {
            get { return (ushort) (LinhaTransporteSelecionada?.Id ?? 0); }
            set { Text = value == 0 || Empresa == null ? string.Empty : new LinhaTransporteBiz(Empresa).Le(value)?.Codigo.ToString() ?? string.Empty; }
        }

        public ushort IdRegistroSelecionado
        {
            get { return IdLinhaTransporte; }
            set { IdLinhaTransporte = value; }
        }

        protected override string Descricao(int id) => LinhaTransporteSelecionada?.Nome;
    }
}
