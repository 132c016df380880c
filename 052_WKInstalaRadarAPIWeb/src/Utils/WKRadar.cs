/*
 * Static helpers that append to a log file, read the product folder from the registry, check
 * Windows credentials, run external commands and copy embedded resources to the temp folder. All
 * Run overloads funnel into the six-argument form. That form starts the process and gathers stdout
 * and stderr through asynchronous events. It waits for the exit and for both end-of-stream signals
 * before deciding whether to throw. ValidateUsernamePassword relies on GetUser to split a
 * domain-qualified name and wrap the password. The two exception classes carry the command context
 * Run had when it failed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace WKInstalaRadarAPIWeb.Utils
{
    static class WKRadar
    {
        /// <summary>
        /// Appends one timestamped line to LogInstalacaoWS.txt in the current directory, which is
        /// not necessarily the executable's folder. The file is opened and closed on every call,
        /// the timestamp uses DateTime.Now's culture-dependent default format, and lines end with a
        /// bare \n.
        /// </summary>
        public static void GravaLog(string mensagem)
        {
            File.AppendAllText(Path.Combine(Environment.CurrentDirectory, "LogInstalacaoWS.txt"), $"[{DateTime.Now}] {mensagem}\n");
        }

        /// <summary>
        /// Returns the install folder with a trailing separator, or an empty string when the key or
        /// value is absent. Callers must handle the empty case before combining paths.
        /// </summary>
        public static string GetEmpresarialDirectory(bool bx64 = false)
        {
            // Read through the 32-bit registry view of HKLM. The value name depends on bx64, so
            // "Path_x64" and "Path" are looked up independently.
            string hive = @"SOFTWARE\WOW6432Node\WK Sistemas\Radar Empresarial";
            string path = "";
            using (RegistryKey key_base = RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                using (RegistryKey regkey = key_base.OpenSubKey(hive))
                {
                    if (regkey != null)
                    {
                        var oRegPath = regkey.GetValue(bx64? "Path_x64" : "Path");
                        if (oRegPath != null)
                        {
                            path = oRegPath.ToString();
                            // A stored C:\WK becomes C:\WK\, while C:\WK\ stays unchanged, so a
                            // file name can be appended directly.
                            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString())) path += Path.DirectorySeparatorChar;
                        }
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// Checks credentials by launching cmd as that user. Any exception, whether from Start or
        /// from GetUser, yields false. True only means the process started; it is neither waited
        /// for nor read.
        /// </summary>
        public static bool ValidateUsernamePassword(string usuario, string senha)
        {
            try
            {
                User user = GetUser(usuario, senha);

                using (Process proc = new Process())
                {
                    proc.StartInfo.FileName = @"cmd";
                    proc.StartInfo.Arguments = "";
                    proc.StartInfo.CreateNoWindow = true;
                    proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    proc.StartInfo.UseShellExecute = false;
                    proc.StartInfo.RedirectStandardOutput = true;
                    proc.StartInfo.RedirectStandardError = true;
                    proc.StartInfo.Domain = user.Domain;
                    proc.StartInfo.UserName = user.Name;
                    proc.StartInfo.Password = user.Password;

                    proc.Start();
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        private static User GetUser(string usuario, string senha)
        {
            User user = new User();

            if (usuario.IndexOf("@") != -1)
            {
                var partes = usuario.Split('@');
                user.Domain = partes[1];
                user.Name = partes[0];
            }
            else if (usuario.IndexOf(@"\") != -1)
            {
                var partes = usuario.Split('\\');
                user.Domain = partes[0];
                user.Name = partes[1];

            }
            else
            {
                user.Name = usuario;
            }

            // ProcessStartInfo.Password takes a SecureString, so the text is copied in one
            // character at a time.
            System.Security.SecureString s = new System.Security.SecureString();
            string pwd = senha;
            foreach (char c in pwd)
                s.AppendChar(c);
            pwd = "";

            user.Password = s;

            return user;
        }

        /// <summary>
        /// Thrown by Run when a hidden-mode command exits non-zero or writes to stderr. It keeps
        /// both captured streams and the exit code for the caller.
        /// </summary>
        public class ProcessRunException : Exception
        {
            public string Description { get; set; }
            public string Command { get; set; }
            public string Args { get; set; }
            public string MsgOutput { get; set; }
            public string MsgError { get; set; }
            public int ExitCode { get; set; }

            public ProcessRunException(string message, string description, string command, string args, string msgOutput, string msgError, int exitCode) : base(message)
            {
                this.Description = description;
                this.Command = command;
                this.Args = args;
                this.MsgOutput = msgOutput;
                this.MsgError = msgError;
                this.ExitCode = exitCode;
            }
        }
        /// <summary>
        /// Thrown by Run in hidden mode when the exit or either stream end is not seen in time.
        /// Timeout holds the milliseconds that were passed in.
        /// </summary>
        public class ProcessTimeoutException : Exception
        {
            public string Description { get; set; }
            public string Command { get; set; }
            public string Args { get; set; }
            public int Timeout { get; set; }
            public ProcessTimeoutException(string message, string description, string command, string args, int timeout) : base(message)
            {
                this.Description = description;
                this.Command = command;
                this.Args = args;
                this.Timeout = timeout;
            }
        }
        private class User
        {
            public string Domain { get; set; }
            public string Name { get; set; }
            public System.Security.SecureString Password { get; set; }
        }


        /// <summary>
        /// Default wait in milliseconds: 600000 / 60000 = 10 minutes.
        /// </summary>
        private static readonly int TIMEOUT = 600000;
        public static string NOME_USUARIO = "WKRADAR";

        /// <summary>
        /// The shorter overloads supply an empty argsPassword and/or TIMEOUT, then forward to the
        /// full Run.
        /// </summary>
        public static string Run(string description, string command, string args, bool Windows = false)
        {
            return Run(description, command, args, "", TIMEOUT, Windows);
        }
        public static string Run(string description, string command, string args, string argsPassword, bool Windows = false)
        {
            return Run(description, command, args, argsPassword, TIMEOUT, Windows);
        }

        public static string Run(string description, string command, string args, int timeout, bool Windows = false)
        {
            return Run(description, command, args, "", timeout, Windows);
        }

        /// <summary>
        /// Windows=true shows the console window and also relaxes error handling. A non-zero exit,
        /// stderr text or a timeout no longer throws, and a timeout returns an empty string.
        /// </summary>
        public static string Run(string description, string command, string args, string argsPassword, int timeout, bool Windows = false)
        {
            using (Process proc = new Process())
            {
                proc.StartInfo.FileName = command;
                proc.StartInfo.Arguments = args;
                if (!Windows)
                {
                    proc.StartInfo.CreateNoWindow = true;
                    proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                }
                else
                {
                    proc.StartInfo.CreateNoWindow = false;
                    proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                }
                proc.StartInfo.Verb = "runas";
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;
                // Both streams are decoded with code page 850 instead of the default encoding.
                proc.StartInfo.StandardOutputEncoding = System.Text.Encoding.GetEncoding(850);
                proc.StartInfo.StandardErrorEncoding = System.Text.Encoding.GetEncoding(850);

                StringBuilder sbOutput = new StringBuilder();
                StringBuilder sbError = new StringBuilder();

                using (AutoResetEvent outputWaitHandle = new AutoResetEvent(false))
                using (AutoResetEvent errorWaitHandle = new AutoResetEvent(false))
                {
                    // A null Data marks the end of that stream, and setting the handle tells Run
                    // every line has been appended. The ObjectDisposedException catch covers an
                    // event that arrives after the using block has disposed the handle, for
                    // example after a timeout.
                    proc.OutputDataReceived += (sender, e) =>
                    {
                        if (e.Data == null)
                        {
                            try { outputWaitHandle.Set(); } catch (ObjectDisposedException) { }
                            return;
                        }
                        sbOutput.AppendLine(e.Data);
                    };
                    proc.ErrorDataReceived += (sender, e) =>
                    {
                        if (e.Data == null)
                        {
                            try { errorWaitHandle.Set(); } catch (ObjectDisposedException) { }
                            return;
                        }
                        sbError.AppendLine(e.Data);
                    };
                    try
                    {
                        proc.Start();
                    }
                    catch (Exception ex)
                    {
                        // A start failure, such as a missing executable, is not thrown. Its
                        // message is returned in place of command output, in either mode.
                        return ex.Message;
                    }
                    proc.BeginOutputReadLine();
                    proc.BeginErrorReadLine();
                    // Waiting for exit alone is not enough, because the asynchronous readers may
                    // still be delivering lines. Each of the three waits gets the full timeout, so
                    // the worst case is 30 minutes with the default.
                    if (proc.WaitForExit(timeout)
                        && outputWaitHandle.WaitOne(timeout)
                        && errorWaitHandle.WaitOne(timeout))
                    {
                        string msgOutput = sbOutput.ToString();
                        string msgError = sbError.ToString();

                        if (!Windows)
                            if (!String.IsNullOrEmpty(msgError) || proc.ExitCode != 0)
                            {
                                throw new ProcessRunException("Erro ao executar o comando.", description, command, args, msgOutput, msgError, proc.ExitCode);
                            }
                        return msgOutput;
                    }
                    else
                    {
                        if (!Windows)
                            throw new ProcessTimeoutException("Erro por timeout do comando.", description, command, args, timeout);
                    }

                    return "";
                }
            }
        }

        /// <summary>
        /// Copies this assembly's resource "WKInstalaRadarAPIWeb.Properties." plus the file name
        /// into the temp folder under the same name, overwriting any existing file, and returns
        /// that path. If the resource is absent, the stream is null and the loop condition throws,
        /// after an empty target file has already been created.
        /// </summary>
        public static string GetEmbebedResourceTempFile(string sNomeArquivo)
        {
            string path = Path.Combine(Path.GetTempPath(), sNomeArquivo);
            using (Stream stream_filtro = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("WKInstalaRadarAPIWeb.Properties."+ sNomeArquivo))
            {
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    while (stream_filtro.Position < stream_filtro.Length)
                    {
                        byte[] bytes = new byte[stream_filtro.Length];
                        stream_filtro.Read(bytes, 0, (int)stream_filtro.Length);
                        fs.Write(bytes, 0, (int)stream_filtro.Length);
                    }
                }
                stream_filtro.Close();
            }

            return path;
        }

    }
}
