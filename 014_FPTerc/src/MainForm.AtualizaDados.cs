/*
 * Copies a third party's data between the main form's controls and a TerceiroBase object, in the
 * direction a flag picks. Saving first writes the fields every Terceiro has: inscription, address,
 * phone, fax, account, IR retention, dates and e-mails. It then walks an else-chain of type tests
 * and writes only the fields of the first subtype that matches. Loading mirrors this: it sets the
 * characteristic combo and the form layout, resets the terceiro/grupo radio buttons, fills the
 * shared fields and then the subtype fields. Several controls serve more than one subtype, among
 * them the council boxes, respTecnicoTextBox, the bank, document and foreign-data user controls
 * and the value tab.
 */
using System.Windows.Forms;
using WK;
using WK.Windows.Forms;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Radar.Folha.Windows;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Biz;

namespace FPTerc
{
	public partial class MainForm : TerceiroMainForm
	{
		#region ATUALIZA DADOS DO USER CONTROL COM AS CLASSES

		/// <summary>
		/// When toObject is true the control values are written into terceiroBase; when false
		/// terceiroBase is shown in the controls. Both directions test the subtypes in the same
		/// order: ContribuinteIndividual, PrestadorServico (with ProdutorRural and
		/// PrestadorComBeneficio inside), InformacoesEstagio, RecursosPatrocinio, Facultativo,
		/// PrevidenciaPrivada, SaudeSegurancaTrabalhador, ObraConstrucaoCivil and
		/// TerceiroTreinamento.
		/// </summary>
		private void UpdateData(bool toObject, ref TerceiroBase terceiroBase)
		{
			
			if(toObject)
			{
				// Only a Terceiro receives data; any other TerceiroBase passes through the save
				// unchanged.
				Terceiro terceiro = terceiroBase as Terceiro;
				if(terceiro != null)
				{
					terceiro.TipoInscricao = (TipoInscricao) this.tipoInscricaoComboBox.SelectedEnumValue;
					terceiro.NumeroInscricao		= this.inscricaoMascaraTextBox.Text;
					terceiro.Endereco.Logradouro		= this.enderecoTextBox.Text;
					terceiro.Endereco.TipoLogradouro	= (WK.Objetos.TipoLogradouro) this.tipoLogradouroComboBox.SelectedEnumValue;
					terceiro.Endereco.Numero		= Conversao.ParaUshort(this.numeroTextBox.Text);
					terceiro.Endereco.Complemento	= this.complementoTextBox.Text;
					terceiro.Endereco.Bairro		= this.bairroTextBox.Text;
					// With no municipality selected the city id is stored as 0 instead of reading
					// IdMunicipio.
					terceiro.Endereco.IdCidade		= (this.cidadeTextBox.MunicipioSelecionado != null ? this.cidadeTextBox.IdMunicipio : (ushort) 0); 
					terceiro.Endereco.Cep		= this.cepTextBox.CEP;

					terceiro.Telefone.DDD			= Conversao.ParaUshort(this.foneDDDTextBox.Text);
					terceiro.Telefone.Numero		= WK.StringHelper.OnlyNumbers(this.foneFoneTextBox.Text);
					terceiro.Telefone.Ramal			= Conversao.ParaUint(this.foneRamalTextBox.Text);
					terceiro.Fax.DDD				= Conversao.ParaUshort(this.faxDDDTextBox.Text);
					terceiro.Fax.Numero			= WK.StringHelper.OnlyNumbers(this.faxFoneTextBox.Text);
					terceiro.Fax.Ramal				= Conversao.ParaUint(this.faxRamalTextBox.Text);
					// The account follows the same rule: 0 when no account is selected.
					terceiro.IdConta				= this.contaTextBox.ContaSelecionada != null ? this.contaTextBox.IdConta : (uint) 0;
					// The retention is stored by its code, with 0 meaning none; the load branch
					// turns a 0 back into an empty selection.
					terceiro.CodigoRetencaoIR	= this.retencaoIRTextBox.RetencaoSelecionada == null ? (ushort) 0 : this.retencaoIRTextBox.RetencaoSelecionada.Codigo;
					terceiro.DataCEI				= this.CEIDataTextBox.Data;
					terceiro.Nascimento     = this.nascimentoDataTextBox.Data;
					terceiro.Email          = this.emailTerceiroTextBox.Text;
					terceiro.Contato        = this.contatoTextBox.Text;
					terceiro.EmailContato   = this.emailContatoTextBox.Text;

          // Wraps the Terceiro in a one-entry RegistroCollection so the foreign-data control can
          // be handed this same object through its event-args method. It is built before the
          // subtype tests so that every branch using that control can share it.
          RegistroEventArgs registros = new RegistroEventArgs(new RegistroCollection { new Registro(null, terceiro) });
					// The subtype tests form an else-chain, so only the first matching type is
					// written.
					ContribuinteIndividual ci = terceiro as ContribuinteIndividual;
					if(ci != null)
					{
						ci.IdCargo	= this.cargoTextBox.IdCargo;
						ci.IdDepartamento = this.departamentoTextBox1.IdDepartamento;
						ci.Sexo	= this.sexoComboBox.TipoSexoSelecionado ;
						ci.GrauInstrucao = this.grauInstrucaoComboBox.TipoGrauInstrucaoSelecionado;
						ci.Nacionalidade = this.nacionalidadeComboBox.TipoNacionalidadeSelecionado ;
						// The category and occurrence codes are parsed from the boxes' Text, while
						// loading sets the same boxes through IdRegistroSelecionado.
						ci.CodigoCategoria	= Conversao.ParaUshort(this.categoriaTextBox.Text);
						ci.CategoriaeSocial	= this.tipoCategoriaeSocialTextBox.CategoriaeSocial;
						ci.CodigoOcorrencia	= Conversao.ParaUshort(this.ocorrenciaTextBox.Text);

						ci.TipoTransportador = (TipoTransportadorAutonomo)this.transportadorComboBox.SelectedEnumValue;
					
						ci.AliquotaISS = aliquotaISSTextBox.Valor;
						ci.TipoContribuinteIndividual = tipoContribuinteComboBox.TipoContribuinteSelecionado;

						// Dependents are taken from the ContribuinteIndividual held by the
						// dependents user control, not from fields on this form.
						ci.AdicionaDependente(this.dependentesUserControl.ContribuinteIndividual.GetDependentes());
						ci.DadosBancarios = this.dadosBancariosUserControl.GetDadosBancarios();
						ci.DocumentosColaborador = this.documentosUserControl.RecuperaDocumentos();
						this.dadosEstrangeiroUserControl.OnRecuperaRegistros(registros);

            // A contribuinte individual always has its web password read, while a rural producer
            // has it read only with a CPF inscription.
            GetSenhaWeb(ci);

            ci.EhServicoOdontologico = servicoOdontologicoCheckBox.Checked;

            ci.BaseINSS = this.baseINSSTextBox.Valor;

            // Ends the method here, so none of the type tests that follow are evaluated for a
            // contribuinte individual.
            return;
					}
					PrestadorServico ps = terceiro as PrestadorServico;
					if(ps != null)
					{
						// A rural producer first gets its personal, bank, document and foreign
						// data, then falls through to the FPAS, payment, lotação and value fields
						// written for every PrestadorServico.
						ProdutorRural pr = terceiro as ProdutorRural;
						if(pr != null)
						{
							pr.Sexo = this.sexoComboBox.TipoSexoSelecionado ;
							pr.GrauInstrucao = this.grauInstrucaoComboBox.TipoGrauInstrucaoSelecionado;
							pr.Nacionalidade = this.nacionalidadeComboBox.TipoNacionalidadeSelecionado;
							pr.DadosBancarios = this.dadosBancariosUserControl.GetDadosBancarios();

							// Reading the web password only for CPF matches loading, which enables
							// the web tab and shows the password only in that case.
							if (pr.TipoInscricao == TipoInscricao.CPF)
								GetSenhaWeb(pr);

              pr.DocumentosColaborador = this.documentosUserControl.RecuperaDocumentos();
							this.dadosEstrangeiroUserControl.OnRecuperaRegistros(registros);
						}
						ps.CodigoFPAS		= Conversao.ParaUshort(this.fpasTextBox.Text);
						ps.CodigoPagamento	= Conversao.ParaUshort(this.pagamentoTextBox.Text);
						ps.Lotacao			= this.lotacaoCheckBox.Checked;

						// Only the first control on the value tab decides how the value is read. A
						// benefit control fills a PrestadorComBeneficio, and a plain value control
						// fills the PrestadorServico itself. With an empty tab no value is read.
						if(this.valorTabPage.Controls.Count > 0)
						{
							if(this.valorTabPage.Controls[0] is IValorBeneficioControl)
							{
								// If the first control is a benefit control but the object is not
								// a PrestadorComBeneficio, no value is read at all.
								PrestadorComBeneficio pb = ps as PrestadorComBeneficio;
								if(pb != null)
								{
									// The value type is put on the object before GetValor runs, so
									// the control receives it already set, and anything the
									// control assigns through the ref parameter replaces it.
									pb.TipoValor = WK.TipoValor.eTipoValorBeneficioFuturo;
									(this.valorTabPage.Controls[0] as IValorBeneficioControl).GetValor(ref pb);
									
									PlanoSaude ps1 = ps as PlanoSaude;
									if(ps1 != null)
									{
										// This is a two-way choice: anything other than a checked
										// médico button is saved as odontológico.
										ps1.TipoPlanoSaude = this.medicoRadioButton.Checked ? TipoPlanoSaude.eTipoPlanoMedico : TipoPlanoSaude.eTipoPlanoOdontologico;
									}
								}
							}
							else if(this.valorTabPage.Controls[0] is IValorControl)
							{
								PrestadorServico pb = ps;
								if(pb != null)
								{
									(this.valorTabPage.Controls[0] as IValorControl).GetValor(pb);
								}
							}
						}
					}
					else
					{
						InformacoesEstagio infoEstagio = terceiro as InformacoesEstagio;
						if(infoEstagio != null)
						{
							// As with the other two-option types below, the second option is saved
							// whenever the first radio button is unchecked; for example, an
							// unchecked agenteIntegracaoRadioButton saves
							// eTipoInformacoesEstagioInstituicaoEnsino.
							infoEstagio.TipoInformacoesEstagio = this.agenteIntegracaoRadioButton.Checked ? TipoInformacoesEstagio.eTipoInformacoesEstagioAgenteIntegracao : TipoInformacoesEstagio.eTipoInformacoesEstagioInstituicaoEnsino;
							
						}
						else
						{
							RecursosPatrocinio recPatrocinio = terceiro as RecursosPatrocinio;
							if(recPatrocinio != null)
							{
								// An unchecked eventoDesportivoRadioButton saves the plain
								// eTipoEventoDesportivo.
								recPatrocinio.TipoEventoDesportivo = eventoDesportivoRadioButton.Checked ? TipoEventoDesportivo.eTipoEventoDesportivoLeidIncentivo : TipoEventoDesportivo.eTipoEventoDesportivo;
							}
							else
							{
								Facultativo facultativo = terceiro as Facultativo;
								if(facultativo != null)
								{
									// A facultativo gets the same personal, bank, document and
									// foreign data as a rural producer, and its web password is
									// read regardless of inscription type.
									facultativo.Sexo = this.sexoComboBox.TipoSexoSelecionado ;
									facultativo.GrauInstrucao = this.grauInstrucaoComboBox.TipoGrauInstrucaoSelecionado;
									facultativo.Nacionalidade = this.nacionalidadeComboBox.TipoNacionalidadeSelecionado;
									facultativo.DadosBancarios = this.dadosBancariosUserControl.GetDadosBancarios();
									facultativo.DocumentosColaborador = this.documentosUserControl.RecuperaDocumentos();
									this.dadosEstrangeiroUserControl.OnRecuperaRegistros(registros);
									GetSenhaWeb(facultativo);
								}
								else if(terceiro is PrevidenciaPrivada)
								{
									// The private pension value is read only when the tab's first
									// control is a plain value control, and the Terceiro itself is
									// passed to it.
									if(this.valorTabPage.Controls[0] is IValorControl)
									{
										(this.valorTabPage.Controls[0] as IValorControl).GetValor(terceiro);
									}
								}
								else
								{
									SaudeSegurancaTrabalhador ssTrabalhador = terceiro as SaudeSegurancaTrabalhador;
									if(ssTrabalhador != null)
									{
										// Here the second option,
										// eTipoSegurancaProfissionalLegalmenteHabilitado, is saved
										// whenever clinicasRadioButton is unchecked.
										ssTrabalhador.TipoSeguranca = clinicasRadioButton.Checked ? TipoSegurancaTrabalhador.eTipoSegurancaClinicaSaude : TipoSegurancaTrabalhador.eTipoSegurancaProfissionalLegalmenteHabilitado;

										// The visibility of the council panel decides what is
										// saved: either the council id, number, state and dates,
										// or only the technical responsible's id. The other set
										// keeps whatever the object already held.
										if(this.conselhoProfissionalPanel.Visible)
										{
											ssTrabalhador.IdConselho = this.emissorConselhoTextBox.IdConselho;
											ssTrabalhador.RegistroConselho = this.numeroConselhoTextBox.Text;
											ssTrabalhador.UFConselho = ufConselhoTextBox.EstadoSelecionado;
											ssTrabalhador.DataExpedicaoConselho = expedicaoConselhoTextBox.Data;
											ssTrabalhador.DataValidadeConselho = validadeConselhoTextBox.Data;
										}
										else
										{
											ssTrabalhador.IdResponsavelTecnico = respTecnicoTextBox.IdTerceiro;
										}
									}
									else
									{
										ObraConstrucaoCivil obra = terceiro as ObraConstrucaoCivil;
										if(obra != null)
										{
											obra.TipoObraConstrucaoCivil = tipoObraContratanteRadioButton.Checked ? TipoObraConstrucaoCivil.eTipoConstrucaoCivilContratante : TipoObraConstrucaoCivil.eTipoConstrucaoCivilProprietario;

										}
										else
										{
											TerceiroTreinamento treinamento = terceiro as TerceiroTreinamento;
											if(treinamento != null)
											{
												// The saved training type then picks what is stored.
												// An instructor gets council, nationality, formation
												// and CBO data. An institution gets only the
												// instructor id, taken from respTecnicoTextBox, the
												// same box the health and safety branch uses for its
												// technical responsible.
												treinamento.TipoTreinamento = this.tipoTreinInstituicaoRadioButton.Checked ? TipoTerceiroTreinamento.eTipoTreinamentoInstituicaoTreinamento : TipoTerceiroTreinamento.eTipoTreinamentoInstrutor;

 											if(treinamento.TipoTreinamento == TipoTerceiroTreinamento.eTipoTreinamentoInstrutor)
 											{
 												treinamento.IdConselho = this.emissorConselhoTextBox.IdConselho;
 												treinamento.RegistroConselho = this.numeroConselhoTextBox.Text;
 												treinamento.UFConselho = ufConselhoTextBox.EstadoSelecionado;
 												treinamento.DataExpedicaoConselho = expedicaoConselhoTextBox.Data;
 												treinamento.DataValidadeConselho = validadeConselhoTextBox.Data;
 												// Nationality for an instructor comes from
 												// tipoNacionalidadeComboBox, a different combo from
 												// the nacionalidadeComboBox used by the other
 												// personal branches.
 												treinamento.Nacionalidade = this.tipoNacionalidadeComboBox.TipoNacionalidadeSelecionado;
 												treinamento.Formacao = this.formacaoTextBox.Text;
 												// With no CBO selected, the null-conditional stores
 												// a null code.
 												treinamento.CodigoCBO = this.codigoCBOTextBox.CBOSelecionado?.Codigo;
 											}
 											else
 											{
 												treinamento.IdInstrutor = this.respTecnicoTextBox.IdTerceiro;
 											}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				// Loading sets the characteristic combo from the object's type and lets
				// TrataTerceiro arrange the form before any field is filled. TrataTerceiro
				// receives the terceiroRadioButton state from before the reset below.
				caracteristicaComboBox.SelectedEnumValue = terceiroBase.GetTipoTerceiro();
				TrataTerceiro(terceiroRadioButton.Checked, terceiroBase);
				AtualizaComboTransportadorAutonomo();

				// The radio button is cleared and checked again only for a Terceiro, so with the
				// method's last step any other TerceiroBase ends with grupoRadioButton checked.
				terceiroRadioButton.Checked = false;
				Terceiro terceiro = terceiroBase as Terceiro;
				if(terceiro != null)
				{
					terceiroRadioButton.Checked = true;
					this.tipoInscricaoComboBox.SelectedEnumValue = terceiro.TipoInscricao;
					// A stored inscription number is formatted into the masked box. When it is
					// empty, a zero-filled pattern is shown for CNPJ, CNO and CAEPF, and for any
					// other type, such as CPF, the box keeps the text it already had.
					if(!WK.StringHelper.IsNullOrEmpty(terceiro.NumeroInscricao))
					{
						inscricaoMascaraTextBox.FormataTexto(terceiro.NumeroInscricao, '0');
					}
					else if(terceiro.TipoInscricao == TipoInscricao.CNPJ)
					{
						inscricaoMascaraTextBox.Text = "00.000.000/0000.00";
					}
					else if(terceiro.TipoInscricao == TipoInscricao.CNO)
					{
						inscricaoMascaraTextBox.Text = "000.00000.00-0";
					}
					else if(terceiro.TipoInscricao == TipoInscricao.CAEPF)
					{
						inscricaoMascaraTextBox.Text = "00000";
					}
					enderecoTextBox.Text		= terceiro.Endereco.Logradouro;
					this.tipoLogradouroComboBox.SelectedEnumValue = terceiro.Endereco.TipoLogradouro;
					// Numeric parts go through ToString, so a zero number, DDD or extension is
					// shown as "0", which saving then parses back through Conversao.
					numeroTextBox.Text		= terceiro.Endereco.Numero.ToString();
					complementoTextBox.Text	= terceiro.Endereco.Complemento;
					bairroTextBox.Text		= terceiro.Endereco.Bairro;
					cidadeTextBox.IdMunicipio	= terceiro.Endereco.IdCidade;
					this.CEIDataTextBox.Data 	= terceiro.DataCEI;
					this.nascimentoDataTextBox.Data	= terceiro.Nascimento;
					this.cepTextBox.CEP 		= terceiro.Endereco.Cep;
					foneDDDTextBox.Text		= terceiro.Telefone.DDD.ToString();
					foneFoneTextBox.Text		= terceiro.Telefone.Numero;
					foneRamalTextBox.Text		= terceiro.Telefone.Ramal.ToString();
					faxDDDTextBox.Text		= terceiro.Fax.DDD.ToString();
					faxFoneTextBox.Text		= terceiro.Fax.Numero;
					faxRamalTextBox.Text		= terceiro.Fax.Ramal.ToString();
					this.contaTextBox.IdConta		= terceiro.IdConta;
					// The retention is read through a RetencaoIRRFBiz for the current company only
					// when the stored code is non-zero. Code 0 leaves the selection null, matching
					// the save side, which turns no selection into 0.
					RetencaoIRRFBiz biz = new RetencaoIRRFBiz(WK.Radar.RadarInstance.EmpresaAtual);
					RetencaoIRRF retencao = null;
					if(terceiro.CodigoRetencaoIR != 0)
					{
						retencao = biz.Le(terceiro.CodigoRetencaoIR);
					}
					this.retencaoIRTextBox.RetencaoSelecionada = retencao;
					emailTerceiroTextBox.Text 	= terceiro.Email;
					contatoTextBox.Text			= terceiro.Contato;
					emailContatoTextBox.Text 	= terceiro.EmailContato;
					// The council and technical-responsible ids are cleared before the subtype
					// tests, so only the health and safety and training branches below leave a
					// non-zero value in them.
					emissorConselhoTextBox.IdConselho = 0;
					respTecnicoTextBox.IdTerceiro = 0;

					// The same one-entry collection as in saving, this time for the foreign-data
					// control's show method.
					RegistroEventArgs registros = new RegistroEventArgs(new RegistroCollection { new Registro(null, terceiro) });

					ContribuinteIndividual ci = terceiro as ContribuinteIndividual;
					if(ci != null)
					{
						cargoTextBox.IdCargo				= ci.IdCargo;
						this.departamentoTextBox1.IdDepartamento	= ci.IdDepartamento;
						this.sexoComboBox.SelectedEnumValue = ci.Sexo;
						this.grauInstrucaoComboBox.SelectedEnumValue = ci.GrauInstrucao;
						this.nacionalidadeComboBox.SelectedEnumValue = ci.Nacionalidade;
						// The category code feeds both the category lookup and, as CategoriaSEFIP,
						// the eSocial category box, which then receives the stored eSocial
						// category.
						this.categoriaTextBox.IdRegistroSelecionado	= ci.CodigoCategoria;
						this.tipoCategoriaeSocialTextBox.CategoriaSEFIP = ci.CodigoCategoria;
						this.tipoCategoriaeSocialTextBox.CategoriaeSocial = ci.CategoriaeSocial;
						this.tipoContribuinteComboBox.TipoContribuinteSelecionado = ci.TipoContribuinteIndividual;
						this.ocorrenciaTextBox.IdRegistroSelecionado= ci.CodigoOcorrencia;
						this.transportadorComboBox.SelectedEnumValue = ci.TipoTransportador;
						this.dadosBancariosUserControl.SetDadosBancarios(ci.DadosBancarios);
						this.aliquotaISSTextBox.Valor = ci.AliquotaISS;
						// Documents are shown first, and the history controls are then updated
						// from the same list.
						this.documentosUserControl.MostraDocumentos(ci.DocumentosColaborador, ci);
						this.documentosUserControl.AtualizaHistoricoControls(ci.DocumentosColaborador);
						this.dadosEstrangeiroUserControl.OnMostraRegistros(registros);

            // As in saving, the contribuinte individual's web password is handled without any
            // inscription check.
            SetSenhaWeb(ci);

            servicoOdontologicoCheckBox.Checked = ci.EhServicoOdontologico;

            baseINSSTextBox.Valor = ci.BaseINSS;
					}
					else
					{
						PrestadorServico ps = terceiro as PrestadorServico;
						if(ps != null)
						{
							ProdutorRural pr = terceiro as ProdutorRural;
							if(pr != null)
							{
								this.sexoComboBox.SelectedEnumValue = pr.Sexo;
								this.grauInstrucaoComboBox.SelectedEnumValue = pr.GrauInstrucao;
								this.nacionalidadeComboBox.SelectedEnumValue = pr.Nacionalidade;
								// The web tab is enabled only for a CPF producer, and the password
								// is shown only in that case.
								this.TemTabWeb = pr.TipoInscricao==TipoInscricao.CPF;
								this.dadosBancariosUserControl.SetDadosBancarios(pr.DadosBancarios);
								this.documentosUserControl.MostraDocumentos(pr.DocumentosColaborador, pr);
								this.documentosUserControl.AtualizaHistoricoControls(pr.DocumentosColaborador);
								this.dadosEstrangeiroUserControl.OnMostraRegistros(registros);
								if (pr.TipoInscricao==TipoInscricao.CPF)
									SetSenhaWeb(pr);
							}
							this.fpasTextBox.IdRegistroSelecionado		= ps.CodigoFPAS;
							this.pagamentoTextBox.IdRegistroSelecionado	= ps.CodigoPagamento;
							this.lotacaoCheckBox.Checked				= ps.Lotacao;

							// Unlike saving, loading picks the value path by the object's type and
							// sends the object to every matching control on the value tab, not
							// just the first one. A tab with no matching control sets nothing.
							PrestadorComBeneficio pcb = ps as PrestadorComBeneficio;
							if(pcb != null)
							{
								foreach(Control cAux in this.valorTabPage.Controls)
								{
									if(cAux is IValorBeneficioControl)
									{
										(cAux as IValorBeneficioControl).SetValor(pcb);
									}
								}
								//Plano de Saúde
								PlanoSaude poc = ps as PlanoSaude;
								if(poc != null)
								{
									// Each button gets its own comparison, so a stored type that
									// is neither value leaves both unchecked; the estágio,
									// patrocínio, segurança, obra and treinamento branches below
									// follow the same pattern.
									this.medicoRadioButton.Checked = (poc.TipoPlanoSaude == TipoPlanoSaude.eTipoPlanoMedico);
									this.odontologicoRadioButton.Checked = (poc.TipoPlanoSaude == TipoPlanoSaude.eTipoPlanoOdontologico);
								}
							}
							else
							{							
								foreach(Control cAux in this.valorTabPage.Controls)
								{
									if(cAux is IValorControl)
									{
										(cAux as IValorControl).SetValor(ps);
									}
								}
							}
						}
				
						else
						{
							InformacoesEstagio infoEstagio = terceiro as InformacoesEstagio;
							if(infoEstagio != null)
							{
								this.agenteIntegracaoRadioButton.Checked = infoEstagio.TipoInformacoesEstagio == TipoInformacoesEstagio.eTipoInformacoesEstagioAgenteIntegracao;
								this.instituicaoEnsinoRadioButton.Checked = infoEstagio.TipoInformacoesEstagio == TipoInformacoesEstagio.eTipoInformacoesEstagioInstituicaoEnsino;
							}
							else
							{
								RecursosPatrocinio recPatrocinio = terceiro as RecursosPatrocinio;
								if(recPatrocinio != null)
								{
									this.eventoDesportivoRadioButton.Checked = recPatrocinio.TipoEventoDesportivo == TipoEventoDesportivo.eTipoEventoDesportivoLeidIncentivo;
									this.patrocinioRadioButton.Checked = recPatrocinio.TipoEventoDesportivo == TipoEventoDesportivo.eTipoEventoDesportivo;
								}
								else
								{
									Facultativo facultativo = terceiro as Facultativo;
									if(facultativo != null)
									{
										this.sexoComboBox.SelectedEnumValue = facultativo.Sexo;
										this.grauInstrucaoComboBox.SelectedEnumValue = facultativo.GrauInstrucao;
										this.nacionalidadeComboBox.SelectedEnumValue = facultativo.Nacionalidade;
										this.dadosBancariosUserControl.SetDadosBancarios(facultativo.DadosBancarios);
										this.documentosUserControl.MostraDocumentos(facultativo.DocumentosColaborador, facultativo);
										this.documentosUserControl.AtualizaHistoricoControls(facultativo.DocumentosColaborador);
										this.dadosEstrangeiroUserControl.OnMostraRegistros(registros);
										SetSenhaWeb(facultativo);
									}
									else if(terceiro is PrevidenciaPrivada)
									{
										// The private pension value is sent to every plain value
										// control on the tab.
										foreach(Control cAux in this.valorTabPage.Controls)
										{
											if(cAux is IValorControl)
											{
												(cAux as IValorControl).SetValor(terceiro);
											}
										}
									}
									else
									{
										SaudeSegurancaTrabalhador ssTrabalhador = terceiro as SaudeSegurancaTrabalhador;
										if(ssTrabalhador != null)
										{
											this.clinicasRadioButton.Checked = ssTrabalhador.TipoSeguranca == TipoSegurancaTrabalhador.eTipoSegurancaClinicaSaude;
											this.profissionaisRadioButton.Checked = ssTrabalhador.TipoSeguranca == TipoSegurancaTrabalhador.eTipoSegurancaProfissionalLegalmenteHabilitado;
											// Loading picks council data or the technical
											// responsible from the stored TipoSeguranca, while
											// saving picks by the visibility of the council panel.
											if(ssTrabalhador.TipoSeguranca == TipoSegurancaTrabalhador.eTipoSegurancaProfissionalLegalmenteHabilitado)
											{
												this.emissorConselhoTextBox.IdConselho = ssTrabalhador.IdConselho;
												this.numeroConselhoTextBox.Text = ssTrabalhador.RegistroConselho;
												this.ufConselhoTextBox.EstadoSelecionado = ssTrabalhador.UFConselho;
												this.expedicaoConselhoTextBox.Data = ssTrabalhador.DataExpedicaoConselho;
												this.validadeConselhoTextBox.Data = ssTrabalhador.DataValidadeConselho;
											}
											else
											{
												this.respTecnicoTextBox.IdTerceiro = ssTrabalhador.IdResponsavelTecnico;
											}
										}
										else
										{
											ObraConstrucaoCivil obra = terceiro as ObraConstrucaoCivil;
											if(obra != null)
											{
												this.tipoObraContratanteRadioButton.Checked = obra.TipoObraConstrucaoCivil == TipoObraConstrucaoCivil.eTipoConstrucaoCivilContratante;
												this.tipoObraProprietarioRadioButton.Checked = obra.TipoObraConstrucaoCivil == TipoObraConstrucaoCivil.eTipoConstrucaoCivilProprietario;

											}
											else
											{
												TerceiroTreinamento treinamento = terceiro as TerceiroTreinamento;
												if(treinamento != null)
												{
													this.tipoTreinInstituicaoRadioButton.Checked = treinamento.TipoTreinamento == TipoTerceiroTreinamento.eTipoTreinamentoInstituicaoTreinamento;
													this.tipoTreinInstrutorRadioButton.Checked = treinamento.TipoTreinamento == TipoTerceiroTreinamento.eTipoTreinamentoInstrutor;
													// Mirrors the save side: an instructor fills the
													// council, nationality, formation and CBO boxes, and
													// an institution only the instructor id.
													if(treinamento.TipoTreinamento == TipoTerceiroTreinamento.eTipoTreinamentoInstrutor)
													{
														this.emissorConselhoTextBox.IdConselho = treinamento.IdConselho;
														this.numeroConselhoTextBox.Text = treinamento.RegistroConselho;
														this.ufConselhoTextBox.EstadoSelecionado = treinamento.UFConselho;
														this.expedicaoConselhoTextBox.Data = treinamento.DataExpedicaoConselho;
														this.validadeConselhoTextBox.Data = treinamento.DataValidadeConselho;
														this.tipoNacionalidadeComboBox.TipoNacionalidadeSelecionado = treinamento.Nacionalidade;
														this.formacaoTextBox.Text = treinamento.Formacao;
														this.codigoCBOTextBox.CodigoCBO = treinamento.CodigoCBO;										
													}
													else
													{
														this.respTecnicoTextBox.IdTerceiro = treinamento.IdInstrutor;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// Exactly one of the two radio buttons ends checked: grupo whenever the object is
				// not a Terceiro.
				this.grupoRadioButton.Checked = !this.terceiroRadioButton.Checked;
			}
		}

		#endregion
	}
}
