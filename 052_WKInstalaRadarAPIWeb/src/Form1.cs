/*
 * Installs a web API and a proxy onto IIS from a dialog, writing progress to a read-only rich text
 * box. The constructor reads the current state from InstalaWS_API, InstalaWS_Proxy and
 * InstalaWSHelper. The two install handlers then follow the same order: validate the credential
 * boxes through EfetuaValidacoes, enable IIS features, install .NET Core 5, and call the matching
 * InstalaWS. Afterwards they refresh the link labels and check boxes. The user and password boxes
 * feed both install paths, and the certificate boxes are used only by the API path.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Security.Principal;
using System.Diagnostics;
using Microsoft.Win32;
using System.ServiceProcess;
using WKInstalaRadarAPIWeb.Utils;

namespace WKInstalaRadarAPIWeb
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // Any exception while reading the installed state shows its message under the form
            // title and exits the application.
            try
            {
                InitializeComponent();
                this.FormBorderStyle = FormBorderStyle.FixedDialog;

                // The placeholder only lasts until GetWSEndereco overwrites it a few lines below,
                // whatever APIEstaInstalada returns.
                linkWS.Text = "WS não instalado.";
                if (InstalaWS_API.APIEstaInstalada())
                {
                    // The designer sets AutoCheck to false on both status boxes, so only code like
                    // this changes them and the user cannot toggle them.
                    checkBoxWSInstalado.Checked = true;
                }

                linkWS.Text = InstalaWS_API.GetWSEndereco();

                linkProxy.Text = InstalaWS_Proxy.GetWSEndereco();


                if (InstalaWSHelper.IsCoreNet5Installed())
                {
                    checkBoxNETInstalado.Checked = true;
                }

                TextBoxUsuario.Text = "WKRadar";
                TextBoxSenha.Text = "";
                // The certificate fields stay disabled until chkCertificadoProprio is ticked,
                // which checkBox1_CheckedChanged handles.
                txtCertificado.Enabled = false;
                txtSenhaCertificado.Enabled = false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, this.Text);
                Application.Exit();
            }
        }

        /// <summary>
        /// It validates, enables IIS, installs .NET Core 5 and then the C++ redistributable, and
        /// creates the site last. All of this runs on the UI thread, so the form is busy until it
        /// returns.
        /// </summary>
        private void InstallWSOnIIS_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                bool reboot = false;

                // With HideSelection false, each AppendText keeps scrolling the new line into view
                // even when the box has no focus.
                richTextBox1.HideSelection = false;
                richTextBox1.AppendText("------------Configurando WS nova home do Radar-----------\n");

                // Unlike the proxy path, this passes exigirWKRadar as true.
                InstalaWSHelper.TipoErroValidacao isOk = InstalaWSHelper.EfetuaValidacoes(TextBoxUsuario.Text, TextBoxSenha.Text, exigirWKRadar: true);
                // Any result other than ERR_NENHUM shows the helper's message and returns before
                // anything is installed. A login error focuses and selects the password box, a
                // user-name error does the same for the user box, and other errors leave focus
                // where it is.
                if (isOk != InstalaWSHelper.TipoErroValidacao.ERR_NENHUM)
                {
                    MessageBox.Show(InstalaWSHelper.GetMensagemValidacao(isOk));

                    if (isOk == InstalaWSHelper.TipoErroValidacao.ERR_VALIDACAO_LOGIN)
                    {
                        this.TextBoxSenha.SelectAll();
                        this.TextBoxSenha.Focus();

                    }
                    else if (isOk == InstalaWSHelper.TipoErroValidacao.ERR_VALIDACAO_NOME_USUARIO)
                    {
                        this.TextBoxUsuario.SelectAll();
                        this.TextBoxUsuario.Focus();
                    }

                    return;

                }

                richTextBox1.AppendText("Verificando componentes do IIS...Isso pode levar alguns minutos\n\n");
                InstalaWSHelper.AtivarIIS(richTextBox1);

                richTextBox1.AppendText("\nVerificando componentes do .NET...Isso pode levar alguns minutos\n");

                // A true result from the .NET install sets reboot, which later prints the restart
                // notice.
                if (InstalaWSHelper.InstalaNetCore5())
                {
                    reboot = true;
                }

                InstalaWSHelper.InstalaRedistCPlusPlus();

                richTextBox1.AppendText("Criando WS no IIS...\n");
                // The check box state is passed together with the certificate path and password
                // text, whether or not those fields are enabled.
                InstalaWS_API.InstalaWS(TextBoxUsuario.Text, TextBoxSenha.Text, chkCertificadoProprio.Checked, txtCertificado.Text, txtSenhaCertificado.Text);


                if (reboot)
                {
                    richTextBox1.AppendText("*******!!!!!!Importante: se for a primeira vez desta instalação   !!!!!!*******\n");
                    richTextBox1.AppendText("*******!!!!!!Favor re-inicie a máquina para concluir a instalação.!!!!!!*******\n");
                }

                richTextBox1.AppendText("PROCESSO FINALIZADO\n");
                richTextBox1.AppendText("----------------//-------------------\n");


                Cursor.Current = Cursors.Default;

                // Both status boxes are set to true here without querying the machine again.
                this.linkWS.Text = InstalaWS_API.GetWSEndereco();
                this.checkBoxWSInstalado.Checked = true;
                this.checkBoxNETInstalado.Checked = true;

            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message, this.Text);
            }
            
        }

        private void linkWS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Determine which link was clicked within the LinkLabel.
            string target;
            // LinkData is used when set. Otherwise the text is the part of the label covered by
            // the clicked link, which with the default single link is the whole label text.
            if (e.Link.LinkData != null)
                target = e.Link.LinkData.ToString();
            else
                target = linkWS.Text.Substring(e.Link.Start, e.Link.Length);


            // Only text containing "://" is treated as an address. A placeholder such as "WS não
            // instalado." returns here, so nothing is copied or opened and the link is not marked
            // visited.
            if (target.Contains("://"))
            {
                // Send the URL to the operating system.
                Clipboard.SetText(target);
                // The address is copied to the clipboard first, then handed to the shell, which
                // opens it with the default handler.
                Process.Start(new ProcessStartInfo(target));

            }
            else
                return;

            // Set the color of the link to indicate 
            // that the link has been visited.
            this.linkWS.LinkVisited = true;
        }

        /// <summary>
        /// DesinstalaWS is called without confirmation, then the status box is cleared and the link
        /// reset to the placeholder.
        /// </summary>
        private void Desinstala_Click(object sender, EventArgs e)
        {
            richTextBox1.AppendText("------------Desinstalando Configuração-----------\n");


            richTextBox1.AppendText("Desinstalando...\n");
            InstalaWS_API.DesinstalaWS();

            richTextBox1.AppendText("OK...\n");

            richTextBox1.AppendText("----------------//-------------------\n");

            this.checkBoxWSInstalado.Checked = false;
            this.linkWS.Text = "WS não instalado.";
        }

        /// <summary>
        /// A folder picker rooted at the Desktop, with no new-folder button, is shown. Cancelling
        /// leaves txtProxyFolder unchanged.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
            folderBrowserDialog1.Description = "Selecione a pasta do Proxy";
            folderBrowserDialog1.ShowNewFolderButton = false;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtProxyFolder.Text = folderBrowserDialog1.SelectedPath;                

            }
        }

        /// <summary>
        /// It follows the API order but skips the C++ redistributable and the reboot notice, and
        /// validates with exigirWKRadar false.
        /// </summary>
        private void btnInstalarProxy_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            richTextBox1.HideSelection = false;
            richTextBox1.AppendText("------------Instalando Proxy-----------\n");

            InstalaWSHelper.TipoErroValidacao isOk = InstalaWSHelper.EfetuaValidacoes(TextBoxUsuario.Text, TextBoxSenha.Text, false);

            // Only a login error shows a message. Any other non-ERR_NENHUM result returns at the
            // next check without one.
            if (isOk == InstalaWSHelper.TipoErroValidacao.ERR_VALIDACAO_LOGIN)
            {
                MessageBox.Show("Senha inválida.", this.Text);
                this.TextBoxSenha.SelectAll();
                this.TextBoxSenha.Focus();
            }

            if (isOk != InstalaWSHelper.TipoErroValidacao.ERR_NENHUM)
            {
                return;

            }

            InstalaWSHelper.AtivarIIS(richTextBox1);
            InstalaWSHelper.InstalaNetCore5();

            // The folder text is passed as typed or picked, so it is empty if no folder was
            // chosen.
            InstalaWS_Proxy.InstalaWS(this.txtProxyFolder.Text, TextBoxUsuario.Text, TextBoxSenha.Text);
            this.linkProxy.Text = InstalaWS_Proxy.GetWSEndereco();

            
            richTextBox1.AppendText("------------Processo Finalizado-----------\n");
        }

        /// <summary>
        /// Unlike linkWS, there is no "://" test here, so whatever text the label holds is copied
        /// and started.
        /// </summary>
        private void linkProxy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Determine which link was clicked within the LinkLabel.
            string target;
            if (e.Link.LinkData != null)
                target = e.Link.LinkData.ToString();
            else
                target = linkProxy.Text.Substring(e.Link.Start, e.Link.Length);

            // Send the URL to the operating system.
            Clipboard.SetText(target);
            Process.Start(new ProcessStartInfo(target));

            // Set the color of the link to indicate 
            // that the link has been visited.
            this.linkProxy.LinkVisited = true;
        }

        /// <summary>
        /// This only adds the desktop shortcut through the helper and then reports success.
        /// </summary>
        private void btnAdicionarAtalho_Click(object sender, EventArgs e)
        {
            InstalaWSHelper.AdicionaAtalhoDesktop();
            richTextBox1.AppendText("Instalação finalizada com sucesso\n");
        }

        /// <summary>
        /// Both certificate fields follow the check box. Unticking disables them and returns,
        /// keeping any text already entered.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            this.txtCertificado.Enabled = this.chkCertificadoProprio.Checked;
            this.txtSenhaCertificado.Enabled = this.chkCertificadoProprio.Checked;

            if (!this.chkCertificadoProprio.Checked)
            {
                return;

            }

            OpenFileDialog folderBrowserDialog1 = new OpenFileDialog
            {
                InitialDirectory = "C:\\",
                Title = "Selecione o certificado",
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = "pfx",
                Filter = "Certificado (*.pfx)|*.pfx",
                FilterIndex = 2,
                RestoreDirectory = true,
                ReadOnlyChecked = true,
                ShowReadOnly = true
            };

            // Cancelling leaves txtCertificado as it was, so the box can be ticked while the path
            // is still empty.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtCertificado.Text = folderBrowserDialog1.FileName;

            }


        }
    }
}
