/*
 * Wires the eSocial indicator field into the third-party payment form through two handlers. The
 * custom validator requires an indicator while the field is enabled. When the indicator implies a
 * registration type, it also requires the selected third party to have that type. Changing the
 * indicator enables the taxation-type combo only for the listed indicator kinds, and when
 * including a record it pre-fills the combo from the selected branch. Any other indicator disables
 * the combo and sets it to NaoSeAplica.
 */
using System;
using System.Windows.Forms;
using WK;
using WK.Radar;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Radar.Folha.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using Filial = WK.Radar.Objetos.Filial;

namespace FPPag
{
    internal sealed partial class MainForm
        : RadarMainForm
    {
        private void indicativoeSocialValidator_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // A disabled field is skipped, so e.IsValid keeps whatever value it arrived with.
            if (!this.indicativoeSocialTextBox.Enabled) { return; }

            var tipo = indicativoeSocialTextBox.IndicativoSelecionado?.Tipo;
            if (tipo == null)
            {
                e.IsValid = false;
                e.ErrorMessage = "Campo Indicativo deve ser informado.";
                return;
            }

            // TipoInscricao.Nenhum means the indicator places no demand on the third party's
            // registration, so only other results are compared with it.
            var tipoInscricaoIndicativo = PagtoTerceiro.GetTipoInscricaoIndicativo(tipo);
            var terceiro = terceiroTextBox.TerceiroSelecionado;
            if (tipoInscricaoIndicativo != TipoInscricao.Nenhum && terceiro.TipoInscricao != tipoInscricaoIndicativo)
            {
                e.IsValid = false;
                e.ErrorMessage = "Para o indicativo '" + EnumHelper.GetDescricao(tipo.Value) + "' o terceiro deve ter inscrição " + EnumHelper.GetDescricao(tipoInscricaoIndicativo) + ".";
            }
        }

        private void indicativoeSocialTextBox_RegistroChanged(object sender, EventArgs e)
        {
            var indicativo = indicativoeSocialTextBox.IndicativoSelecionado;
            if (indicativo == null) { return; }

            switch (indicativo.Tipo)
            {
                case TipoIndicativoeSocialPagtoTerceiros.CCPPlanoPrevPF:
                case TipoIndicativoeSocialPagtoTerceiros.Plano971affc1c2c4:
                case TipoIndicativoeSocialPagtoTerceiros.OpSeguroPrivadoPF:
                case TipoIndicativoeSocialPagtoTerceiros.IndustriaProdRural:
                case TipoIndicativoeSocialPagtoTerceiros.ConstrucaoCivilProdRural:
                case TipoIndicativoeSocialPagtoTerceiros.ServicosProdRural:
                    this.tipoTributacaoComboBox.Enabled = true;
                    // The branch default is applied only while including; when an existing record
                    // is edited, the combo is enabled but its stored value is kept.
                    if (Editor.EmInclusao)
                    {
                        //Tenta preencher com o tipo de tributação do cadastro da filial
                        Filial filial = this.filialTextBox.FilialSelecionada;
                        if (filial != null)
                        {
                            var filialFolha = filial.GetFilial<FilialFolha>();
                            // Falls back to NaoSeAplica when the branch has no payroll data or no
                            // rural-production rate setting.
                            tipoTributacaoComboBox.SelectedEnumValue = filialFolha?.GPS.AliqGovProdRural?.TipoTributacao ?? TipoTributacaoPgtoTerceiro.NaoSeAplica;
                        }
                    }
                    break;
                default:
                    // Locking and resetting here means a value chosen under an earlier indicator
                    // does not survive the change.
                    this.tipoTributacaoComboBox.Enabled = false;
                    this.tipoTributacaoComboBox.SelectedEnumValue = TipoTributacaoPgtoTerceiro.NaoSeAplica;
                    break;
            }
        }
    }
}
