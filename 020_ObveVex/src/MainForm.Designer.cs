using System.Windows.Forms;

using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using WK.Radar.Windows;
namespace ObveVex
{
	partial class MainForm
	{
        private Label label7;
        private TipoDiaBaseApuracaoComboBox diaBaseApuracaoComboBox;
        private NumericValidator codigoNumericValidator;
        private MenuItem exportacaoMenuItem;
        private MenuItem importacaoMenuItem;
        private MenuItem menuItem4;
        private WKTextBox totalHorasTextBox;
        private WKTabControl turnosTabControl;
        private System.Windows.Forms.TabPage marcacoesTabPage;
        private System.Windows.Forms.TabPage toleranciasTabPage;
        private WK.Windows.Forms.HoraTextBox toleranciaMaxExtrasFaltasFixoTextBox;
        private System.Windows.Forms.Label label3;
        private WK.Windows.Forms.HoraTextBox toleranciaExtrasESMovTextBox;
        private System.Windows.Forms.Label label4;
        private WK.Windows.Forms.HoraTextBox toleranciaExtrasAliMovTextBox;
        private WK.Windows.Forms.HoraTextBox toleranciaFaltasESMovTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private WK.Windows.Forms.HoraTextBox toleranciaFaltasAliMovTextBox;
        private System.Windows.Forms.Label label9;
        private TipoMarcacaoHorarioComboBox tipoMarcacaoHorarioComboBox;
        private System.Windows.Forms.Label label10;
        private RequiredFieldValidator codigoRequiredFieldValidator;
        private RequiredFieldValidator descricaoRequiredFieldValidator;
        private CustomValidator turnoCustomValidator;
        private CompareValidator tipoMarcacaoHorarioCompareValidator;
        private WK.Windows.Forms.HoraTextBox toleranciaMaxExtrasFaltasFlexTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private DataTextBox historicoTextBox;
        private CompareValidator diaBaseApuracaoCompareValidator;
        private WKGridColumn historicoGridColumn;
        private GroupBox entradaSaidaMovelGroupBox;
        private GroupBox groupBox1;
        private CheckBox moverAlimentacaoSomenteAposToleranciaCheckBox;
        private CheckBox moverEntradaSomenteAposToleranciaCheckBox;
        private CheckBox inativoCheckBox;
        private WKTextBox codigoeSocialTextBox;
        private System.Windows.Forms.Label label13;
        private MenuItem menuItem1;
        private MenuItem exibirEventoseSocialMenuItem;
	}
}
