namespace DFEvento
{
	partial class CopiaGrupoIncidenciaForm
	{
		/// <summary>Variável de designer necessária.</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>Limpar os recursos que estão sendo usados.</summary>
		/// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>Método necessário para suporte ao Designer.</summary>
		private void InitializeComponent()
		{
			this.origemLabel = new System.Windows.Forms.Label();
			this.copiaLabel = new System.Windows.Forms.Label();
			this.wkTabControl = new WK.Windows.Forms.WKTabControl();
			this.grupoRubricasTab = new System.Windows.Forms.TabPage();
			this.desmarcarTodosButton = new System.Windows.Forms.Button();
			this.marcarTodosButton = new System.Windows.Forms.Button();
			this.grupoRubricaGrid = new WK.Windows.Forms.WKGrid();
			this.selecaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.gruposGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.incidenciasTab = new System.Windows.Forms.TabPage();
			this.tabelaeSocialComboBox = new WK.Radar.Windows.TabelaeSocialComboBox();
			this.tabelaseSocialLabel = new System.Windows.Forms.Label();
			this.feriasGroupBox = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.codigoeSocialFeriasTextBox = new WK.Windows.Forms.WKTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.incidenciaSINDFeriasComboBox = new WK.Radar.Windows.TipoIncidenciaSINDComboBox();
			this.incidenciaIRRFFeriasComboBox = new WK.Radar.Windows.TipoIncidenciaIRRFComboBox();
			this.incidenciaINSSFeriasComboBox = new WK.Radar.Windows.TipoIncidenciaINSSComboBox();
			this.incidenciaFGTSFeriasComboBox = new WK.Radar.Windows.TipoIncidenciaFGTSComboBox();
			this.mensalGroupBox = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.codigoeSocialMensalTextBox = new WK.Windows.Forms.WKTextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.incidenciaSINDMensalComboBox = new WK.Radar.Windows.TipoIncidenciaSINDComboBox();
			this.incidenciaIRRFMensalComboBox = new WK.Radar.Windows.TipoIncidenciaIRRFComboBox();
			this.incidenciaINSSMensalComboBox = new WK.Radar.Windows.TipoIncidenciaINSSComboBox();
			this.incidenciaFGTSMensalComboBox = new WK.Radar.Windows.TipoIncidenciaFGTSComboBox();
			this.okButton = new WK.Windows.Forms.WKButton();
			this.cancelButton = new WK.Windows.Forms.WKButton();
			this.eventoCopiaLabel = new System.Windows.Forms.Label();
			this.eventoNovoLabel = new System.Windows.Forms.Label();
			this.wkTabControl.SuspendLayout();
			this.grupoRubricasTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grupoRubricaGrid)).BeginInit();
			this.incidenciasTab.SuspendLayout();
			this.feriasGroupBox.SuspendLayout();
			this.mensalGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// origemLabel
			// 
			this.origemLabel.AutoSize = true;
			this.origemLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.origemLabel.Location = new System.Drawing.Point(10, 10);
			this.origemLabel.Name = "origemLabel";
			this.origemLabel.Size = new System.Drawing.Size(50, 13);
			this.origemLabel.TabIndex = 0;
			this.origemLabel.Text = "Origem:";
			// 
			// copiaLabel
			// 
			this.copiaLabel.AutoSize = true;
			this.copiaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.copiaLabel.Location = new System.Drawing.Point(10, 34);
			this.copiaLabel.Name = "copiaLabel";
			this.copiaLabel.Size = new System.Drawing.Size(43, 13);
			this.copiaLabel.TabIndex = 1;
			this.copiaLabel.Text = "Cópia:";
			// 
			// wkTabControl
			// 
			this.wkTabControl.Controls.Add(this.grupoRubricasTab);
			this.wkTabControl.Controls.Add(this.incidenciasTab);
			this.wkTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.wkTabControl.Location = new System.Drawing.Point(6, 55);
			this.wkTabControl.Name = "wkTabControl";
			this.wkTabControl.SelectedIndex = 0;
			this.wkTabControl.Size = new System.Drawing.Size(703, 392);
			this.wkTabControl.TabIndex = 2;
			// 
			// grupoRubricasTab
			// 
			this.grupoRubricasTab.Controls.Add(this.desmarcarTodosButton);
			this.grupoRubricasTab.Controls.Add(this.marcarTodosButton);
			this.grupoRubricasTab.Controls.Add(this.grupoRubricaGrid);
			this.grupoRubricasTab.Location = new System.Drawing.Point(4, 22);
			this.grupoRubricasTab.Name = "grupoRubricasTab";
			this.grupoRubricasTab.Padding = new System.Windows.Forms.Padding(3);
			this.grupoRubricasTab.Size = new System.Drawing.Size(695, 366);
			this.grupoRubricasTab.TabIndex = 0;
			this.grupoRubricasTab.Text = "Grupos de Rubricas";
			this.grupoRubricasTab.UseVisualStyleBackColor = true;
			// 
			// desmarcarTodosButton
			// 
			this.desmarcarTodosButton.Location = new System.Drawing.Point(112, 330);
			this.desmarcarTodosButton.Name = "desmarcarTodosButton";
			this.desmarcarTodosButton.Size = new System.Drawing.Size(107, 23);
			this.desmarcarTodosButton.TabIndex = 8;
			this.desmarcarTodosButton.Text = "Desmarcar Todos";
			this.desmarcarTodosButton.UseVisualStyleBackColor = true;
			this.desmarcarTodosButton.Click += new System.EventHandler(this.desmarcarTodosButton_Click);
			// 
			// marcarTodosButton
			// 
			this.marcarTodosButton.Location = new System.Drawing.Point(6, 330);
			this.marcarTodosButton.Name = "marcarTodosButton";
			this.marcarTodosButton.Size = new System.Drawing.Size(99, 23);
			this.marcarTodosButton.TabIndex = 7;
			this.marcarTodosButton.Text = "Marcar Todos";
			this.marcarTodosButton.UseVisualStyleBackColor = true;
			this.marcarTodosButton.Click += new System.EventHandler(this.marcarTodosButton_Click);
			// 
			// grupoRubricaGrid
			// 
			this.grupoRubricaGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
			this.selecaoGridColumn,
			this.gruposGridColumn});
			this.grupoRubricaGrid.Location = new System.Drawing.Point(6, 3);
			this.grupoRubricaGrid.Name = "grupoRubricaGrid";
			this.grupoRubricaGrid.Size = new System.Drawing.Size(683, 321);
			this.grupoRubricaGrid.TabIndex = 0;
			this.grupoRubricaGrid.LoadCellStyle += new WK.Windows.Forms.LoadCellStyleEventHandler(this.grupoRubricaGrid_LoadCellStyle);
			// 
			// selecaoGridColumn
			// 
			this.selecaoGridColumn.DefaultWidth = 20;
			this.selecaoGridColumn.MappingName = null;
			this.selecaoGridColumn.Text = "";
			// 
			// gruposGridColumn
			// 
			this.gruposGridColumn.DefaultWidth = 500;
			this.gruposGridColumn.MappingName = null;
			this.gruposGridColumn.Text = "Grupos";
			// 
			// incidenciasTab
			// 
			this.incidenciasTab.Controls.Add(this.tabelaeSocialComboBox);
			this.incidenciasTab.Controls.Add(this.tabelaseSocialLabel);
			this.incidenciasTab.Controls.Add(this.feriasGroupBox);
			this.incidenciasTab.Controls.Add(this.mensalGroupBox);
			this.incidenciasTab.Location = new System.Drawing.Point(4, 22);
			this.incidenciasTab.Name = "incidenciasTab";
			this.incidenciasTab.Padding = new System.Windows.Forms.Padding(3);
			this.incidenciasTab.Size = new System.Drawing.Size(695, 366);
			this.incidenciasTab.TabIndex = 1;
			this.incidenciasTab.Text = "Incidências de Rubricas";
			this.incidenciasTab.UseVisualStyleBackColor = true;
			// 
			// tabelaeSocialComboBox
			// 
			this.tabelaeSocialComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.tabelaeSocialComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.tabelaeSocialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tabelaeSocialComboBox.FormattingEnabled = true;
			this.tabelaeSocialComboBox.Location = new System.Drawing.Point(97, 4);
			this.tabelaeSocialComboBox.Name = "tabelaeSocialComboBox";
			this.tabelaeSocialComboBox.Size = new System.Drawing.Size(581, 21);
			this.tabelaeSocialComboBox.TabIndex = 8;
			this.tabelaeSocialComboBox.SelectedIndexChanged += new System.EventHandler(this.tabelaeSocialComboBox_SelectedIndexChanged);
			// 
			// tabelaseSocialLabel
			// 
			this.tabelaseSocialLabel.AutoSize = true;
			this.tabelaseSocialLabel.Location = new System.Drawing.Point(10, 12);
			this.tabelaseSocialLabel.Name = "tabelaseSocialLabel";
			this.tabelaseSocialLabel.Size = new System.Drawing.Size(81, 13);
			this.tabelaseSocialLabel.TabIndex = 7;
			this.tabelaseSocialLabel.Text = "Tabela eSocial:";
			// 
			// feriasGroupBox
			// 
			this.feriasGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.feriasGroupBox.Controls.Add(this.label10);
			this.feriasGroupBox.Controls.Add(this.codigoeSocialFeriasTextBox);
			this.feriasGroupBox.Controls.Add(this.label2);
			this.feriasGroupBox.Controls.Add(this.label3);
			this.feriasGroupBox.Controls.Add(this.label4);
			this.feriasGroupBox.Controls.Add(this.label7);
			this.feriasGroupBox.Controls.Add(this.incidenciaSINDFeriasComboBox);
			this.feriasGroupBox.Controls.Add(this.incidenciaIRRFFeriasComboBox);
			this.feriasGroupBox.Controls.Add(this.incidenciaINSSFeriasComboBox);
			this.feriasGroupBox.Controls.Add(this.incidenciaFGTSFeriasComboBox);
			this.feriasGroupBox.Location = new System.Drawing.Point(7, 201);
			this.feriasGroupBox.Name = "feriasGroupBox";
			this.feriasGroupBox.Size = new System.Drawing.Size(686, 159);
			this.feriasGroupBox.TabIndex = 6;
			this.feriasGroupBox.TabStop = false;
			this.feriasGroupBox.Text = "Recibo de Férias";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(9, 26);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(81, 13);
			this.label10.TabIndex = 15;
			this.label10.Text = "Código eSocial:";
			// 
			// codigoeSocialFeriasTextBox
			// 
			this.codigoeSocialFeriasTextBox.Location = new System.Drawing.Point(96, 19);
			this.codigoeSocialFeriasTextBox.MaxLength = 0;
			this.codigoeSocialFeriasTextBox.Name = "codigoeSocialFeriasTextBox";
			this.codigoeSocialFeriasTextBox.ReadOnly = true;
			this.codigoeSocialFeriasTextBox.Size = new System.Drawing.Size(101, 20);
			this.codigoeSocialFeriasTextBox.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 133);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(75, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Cont. Sindical:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 106);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(38, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "FGTS:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 79);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "IRRF:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(9, 52);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(35, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "INSS:";
			// 
			// incidenciaSINDFeriasComboBox
			// 
			this.incidenciaSINDFeriasComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.incidenciaSINDFeriasComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.incidenciaSINDFeriasComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.incidenciaSINDFeriasComboBox.Filtro = new string[0];
			this.incidenciaSINDFeriasComboBox.FormattingEnabled = true;
			this.incidenciaSINDFeriasComboBox.Location = new System.Drawing.Point(96, 126);
			this.incidenciaSINDFeriasComboBox.Name = "incidenciaSINDFeriasComboBox";
			this.incidenciaSINDFeriasComboBox.Size = new System.Drawing.Size(575, 21);
			this.incidenciaSINDFeriasComboBox.TabIndex = 4;
			this.incidenciaSINDFeriasComboBox.SelectedIndexChanged += new System.EventHandler(this.ArmazenaValoresTabIncidencias);
			// 
			// incidenciaIRRFFeriasComboBox
			// 
			this.incidenciaIRRFFeriasComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.incidenciaIRRFFeriasComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.incidenciaIRRFFeriasComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.incidenciaIRRFFeriasComboBox.Filtro = new string[0];
			this.incidenciaIRRFFeriasComboBox.FormattingEnabled = true;
			this.incidenciaIRRFFeriasComboBox.Location = new System.Drawing.Point(96, 72);
			this.incidenciaIRRFFeriasComboBox.Name = "incidenciaIRRFFeriasComboBox";
			this.incidenciaIRRFFeriasComboBox.Size = new System.Drawing.Size(575, 21);
			this.incidenciaIRRFFeriasComboBox.TabIndex = 2;
			this.incidenciaIRRFFeriasComboBox.SelectedIndexChanged += new System.EventHandler(this.ArmazenaValoresTabIncidencias);
			// 
			// incidenciaINSSFeriasComboBox
			// 
			this.incidenciaINSSFeriasComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.incidenciaINSSFeriasComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.incidenciaINSSFeriasComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.incidenciaINSSFeriasComboBox.Filtro = new string[0];
			this.incidenciaINSSFeriasComboBox.FormattingEnabled = true;
			this.incidenciaINSSFeriasComboBox.Location = new System.Drawing.Point(96, 45);
			this.incidenciaINSSFeriasComboBox.Name = "incidenciaINSSFeriasComboBox";
			this.incidenciaINSSFeriasComboBox.Size = new System.Drawing.Size(575, 21);
			this.incidenciaINSSFeriasComboBox.TabIndex = 1;
			this.incidenciaINSSFeriasComboBox.SelectedIndexChanged += new System.EventHandler(this.ArmazenaValoresTabIncidencias);
			// 
			// incidenciaFGTSFeriasComboBox
			// 
			this.incidenciaFGTSFeriasComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.incidenciaFGTSFeriasComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.incidenciaFGTSFeriasComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.incidenciaFGTSFeriasComboBox.Filtro = new string[0];
			this.incidenciaFGTSFeriasComboBox.FormattingEnabled = true;
			this.incidenciaFGTSFeriasComboBox.Location = new System.Drawing.Point(96, 99);
			this.incidenciaFGTSFeriasComboBox.Name = "incidenciaFGTSFeriasComboBox";
			this.incidenciaFGTSFeriasComboBox.Size = new System.Drawing.Size(575, 21);
			this.incidenciaFGTSFeriasComboBox.TabIndex = 3;
			this.incidenciaFGTSFeriasComboBox.SelectedIndexChanged += new System.EventHandler(this.ArmazenaValoresTabIncidencias);
			// 
			// mensalGroupBox
			// 
			this.mensalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mensalGroupBox.Controls.Add(this.label5);
			this.mensalGroupBox.Controls.Add(this.codigoeSocialMensalTextBox);
			this.mensalGroupBox.Controls.Add(this.label9);
			this.mensalGroupBox.Controls.Add(this.label8);
			this.mensalGroupBox.Controls.Add(this.label6);
			this.mensalGroupBox.Controls.Add(this.label11);
			this.mensalGroupBox.Controls.Add(this.incidenciaSINDMensalComboBox);
			this.mensalGroupBox.Controls.Add(this.incidenciaIRRFMensalComboBox);
			this.mensalGroupBox.Controls.Add(this.incidenciaINSSMensalComboBox);
			this.mensalGroupBox.Controls.Add(this.incidenciaFGTSMensalComboBox);
			this.mensalGroupBox.Location = new System.Drawing.Point(7, 34);
			this.mensalGroupBox.Name = "mensalGroupBox";
			this.mensalGroupBox.Size = new System.Drawing.Size(686, 159);
			this.mensalGroupBox.TabIndex = 5;
			this.mensalGroupBox.TabStop = false;
			this.mensalGroupBox.Text = "Folhas";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 26);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(81, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Código eSocial:";
			// 
			// codigoeSocialMensalTextBox
			// 
			this.codigoeSocialMensalTextBox.Location = new System.Drawing.Point(96, 19);
			this.codigoeSocialMensalTextBox.MaxLength = 0;
			this.codigoeSocialMensalTextBox.Name = "codigoeSocialMensalTextBox";
			this.codigoeSocialMensalTextBox.ReadOnly = true;
			this.codigoeSocialMensalTextBox.Size = new System.Drawing.Size(101, 20);
			this.codigoeSocialMensalTextBox.TabIndex = 0;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(9, 133);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(75, 13);
			this.label9.TabIndex = 6;
			this.label9.Text = "Cont. Sindical:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(9, 106);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(38, 13);
			this.label8.TabIndex = 4;
			this.label8.Text = "FGTS:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 79);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(35, 13);
			this.label6.TabIndex = 2;
			this.label6.Text = "IRRF:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(9, 52);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(35, 13);
			this.label11.TabIndex = 0;
			this.label11.Text = "INSS:";
			// 
			// incidenciaSINDMensalComboBox
			// 
			this.incidenciaSINDMensalComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.incidenciaSINDMensalComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.incidenciaSINDMensalComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.incidenciaSINDMensalComboBox.Filtro = new string[0];
			this.incidenciaSINDMensalComboBox.FormattingEnabled = true;
			this.incidenciaSINDMensalComboBox.Location = new System.Drawing.Point(96, 126);
			this.incidenciaSINDMensalComboBox.Name = "incidenciaSINDMensalComboBox";
			this.incidenciaSINDMensalComboBox.Size = new System.Drawing.Size(575, 21);
			this.incidenciaSINDMensalComboBox.TabIndex = 4;
			this.incidenciaSINDMensalComboBox.SelectedIndexChanged += new System.EventHandler(this.ArmazenaValoresTabIncidencias);
			// 
			// incidenciaIRRFMensalComboBox
			// 
			this.incidenciaIRRFMensalComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.incidenciaIRRFMensalComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.incidenciaIRRFMensalComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.incidenciaIRRFMensalComboBox.Filtro = new string[0];
			this.incidenciaIRRFMensalComboBox.FormattingEnabled = true;
			this.incidenciaIRRFMensalComboBox.Location = new System.Drawing.Point(96, 72);
			this.incidenciaIRRFMensalComboBox.Name = "incidenciaIRRFMensalComboBox";
			this.incidenciaIRRFMensalComboBox.Size = new System.Drawing.Size(575, 21);
			this.incidenciaIRRFMensalComboBox.TabIndex = 2;
			this.incidenciaIRRFMensalComboBox.SelectedIndexChanged += new System.EventHandler(this.ArmazenaValoresTabIncidencias);
			// 
			// incidenciaINSSMensalComboBox
			// 
			this.incidenciaINSSMensalComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.incidenciaINSSMensalComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.incidenciaINSSMensalComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.incidenciaINSSMensalComboBox.Filtro = new string[0];
			this.incidenciaINSSMensalComboBox.FormattingEnabled = true;
			this.incidenciaINSSMensalComboBox.Location = new System.Drawing.Point(96, 45);
			this.incidenciaINSSMensalComboBox.Name = "incidenciaINSSMensalComboBox";
			this.incidenciaINSSMensalComboBox.Size = new System.Drawing.Size(575, 21);
			this.incidenciaINSSMensalComboBox.TabIndex = 1;
			this.incidenciaINSSMensalComboBox.SelectedIndexChanged += new System.EventHandler(this.ArmazenaValoresTabIncidencias);
			// 
			// incidenciaFGTSMensalComboBox
			// 
			this.incidenciaFGTSMensalComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.incidenciaFGTSMensalComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.incidenciaFGTSMensalComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.incidenciaFGTSMensalComboBox.Filtro = new string[0];
			this.incidenciaFGTSMensalComboBox.FormattingEnabled = true;
			this.incidenciaFGTSMensalComboBox.Location = new System.Drawing.Point(96, 99);
			this.incidenciaFGTSMensalComboBox.Name = "incidenciaFGTSMensalComboBox";
			this.incidenciaFGTSMensalComboBox.Size = new System.Drawing.Size(575, 21);
			this.incidenciaFGTSMensalComboBox.TabIndex = 3;
			this.incidenciaFGTSMensalComboBox.SelectedIndexChanged += new System.EventHandler(this.ArmazenaValoresTabIncidencias);
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(551, 456);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(632, 456);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancelar";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// eventoCopiaLabel
			// 
			this.eventoCopiaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.eventoCopiaLabel.Location = new System.Drawing.Point(59, 10);
			this.eventoCopiaLabel.Name = "eventoCopiaLabel";
			this.eventoCopiaLabel.Size = new System.Drawing.Size(300, 13);
			this.eventoCopiaLabel.TabIndex = 5;
			// 
			// eventoNovoLabel
			// 
			this.eventoNovoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.eventoNovoLabel.Location = new System.Drawing.Point(59, 34);
			this.eventoNovoLabel.Name = "eventoNovoLabel";
			this.eventoNovoLabel.Size = new System.Drawing.Size(300, 13);
			this.eventoNovoLabel.TabIndex = 6;
			// 
			// CopiaGrupoIncidenciaForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(716, 484);
			this.Controls.Add(this.eventoNovoLabel);
			this.Controls.Add(this.eventoCopiaLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.wkTabControl);
			this.Controls.Add(this.copiaLabel);
			this.Controls.Add(this.origemLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CopiaGrupoIncidenciaForm";
			this.Text = "Cópia de Grupo e Incidências";
			this.wkTabControl.ResumeLayout(false);
			this.grupoRubricasTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grupoRubricaGrid)).EndInit();
			this.incidenciasTab.ResumeLayout(false);
			this.incidenciasTab.PerformLayout();
			this.feriasGroupBox.ResumeLayout(false);
			this.feriasGroupBox.PerformLayout();
			this.mensalGroupBox.ResumeLayout(false);
			this.mensalGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label origemLabel;
		private System.Windows.Forms.Label copiaLabel;
		private WK.Windows.Forms.WKTabControl wkTabControl;
		private System.Windows.Forms.TabPage grupoRubricasTab;
		private WK.Windows.Forms.WKGrid grupoRubricaGrid;
		private WK.Windows.Forms.WKGridColumn selecaoGridColumn;
		private WK.Windows.Forms.WKGridColumn gruposGridColumn;
		private System.Windows.Forms.TabPage incidenciasTab;
		private System.Windows.Forms.Button desmarcarTodosButton;
		private System.Windows.Forms.Button marcarTodosButton;
		private WK.Windows.Forms.WKButton okButton;
		private WK.Windows.Forms.WKButton cancelButton;
		private System.Windows.Forms.GroupBox mensalGroupBox;
		private System.Windows.Forms.Label label5;
		private WK.Windows.Forms.WKTextBox codigoeSocialMensalTextBox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label11;
		private WK.Radar.Windows.TipoIncidenciaSINDComboBox incidenciaSINDMensalComboBox;
		private WK.Radar.Windows.TipoIncidenciaIRRFComboBox incidenciaIRRFMensalComboBox;
		private WK.Radar.Windows.TipoIncidenciaINSSComboBox incidenciaINSSMensalComboBox;
		private WK.Radar.Windows.TipoIncidenciaFGTSComboBox incidenciaFGTSMensalComboBox;
		private System.Windows.Forms.GroupBox feriasGroupBox;
		private System.Windows.Forms.Label label10;
		private WK.Windows.Forms.WKTextBox codigoeSocialFeriasTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		private WK.Radar.Windows.TipoIncidenciaSINDComboBox incidenciaSINDFeriasComboBox;
		private WK.Radar.Windows.TipoIncidenciaIRRFComboBox incidenciaIRRFFeriasComboBox;
		private WK.Radar.Windows.TipoIncidenciaINSSComboBox incidenciaINSSFeriasComboBox;
		private WK.Radar.Windows.TipoIncidenciaFGTSComboBox incidenciaFGTSFeriasComboBox;
		private System.Windows.Forms.Label tabelaseSocialLabel;
		private WK.Radar.Windows.TabelaeSocialComboBox tabelaeSocialComboBox;
		private System.Windows.Forms.Label eventoCopiaLabel;
		private System.Windows.Forms.Label eventoNovoLabel;
	}
}
