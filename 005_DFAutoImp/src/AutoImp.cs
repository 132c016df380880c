/*
 * Imports data files into a company, either one file named by /e, /f and /i switches or every file
 * in the subfolders of a /d folder, where each subfolder name is used as the company. Main parses
 * the switches and picks the mode. In folder mode, ImportaDiretorios reads each file name to
 * choose between a plain copy, a copy into a module data folder, or an import through
 * ImportaArquivo. Each file that succeeds is renamed with an "ok." prefix. Failures are written to
 * AutoImpErr.log under TEMP and echoed to the console, and the process returns a nonzero code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WK.Radar.Importacao;
using WK.Radar;
using System.IO;

namespace DFAutoImp
{
    class AutoImp
    {
        /// <summary>
        /// Opens the company, runs the import and closes the session. It returns 0 on success and
        /// -1 on any exception. Errors are appended to the log file, so earlier entries are kept.
        /// </summary>
        private static int ImportaArquivo(string empresa, string arquivoNome, string resource, string leiaute)
        {
            System.Console.WriteLine(empresa);
            System.Console.WriteLine(arquivoNome);
            System.Console.WriteLine(resource);
            try
            {
                AbreEmpresaResult abreResult;
                abreResult = new AbreEmpresaResult(empresa, UInt16.MaxValue, false, false);
                if (abreResult == null)
                {
                    throw new Exception("Erro ao abrir empresa");
                }
                ImportacaoAutomatica importaAuto;
                bool usarModeloPreDefinido = false;

                //faz com que use modelo pre definido, caso nao haja um leiaute definido
                if (string.IsNullOrEmpty(leiaute))
                    usarModeloPreDefinido = true;
                else
                    usarModeloPreDefinido = false;

                importaAuto = new ImportacaoAutomatica() { UtilizarModelosPreDefinidos = usarModeloPreDefinido };
                    try
                    {
                        bool ocorrenciasSignificativas;
                        // Any reported occurrence counts as failure: all of them are joined into
                        // one message and thrown, so the outer catch logs them together.
                        WK.OcorrenciaCollection erros = importaAuto.Importa(abreResult, arquivoNome, resource, leiaute, default(Modulo), out ocorrenciasSignificativas);
                        if (erros.Count != 0)
                        {
                            StringBuilder mensagemErro = new StringBuilder();
                            foreach (WK.OcorrenciaException oe in erros)
                            {
                                mensagemErro.Append(string.Format("\r\nFalha em \"{0}\" - Um dos registros apresentou o seguinte problema: \"{1}{2}\"", resource, oe.Message, oe.DetalheMessage));
                            }
                            throw new Exception(mensagemErro.ToString());
                        }
                        return 0;
                    }
                    finally
                    {
                        // Runs before the outer catch, so the session is finalized whether Importa
                        // returns normally, returns errors or throws.
                        RadarInterop.FinalizaSessao(abreResult);
                    }
            }
            catch (Exception e)
            {
                try
                {
                    // If TEMP is unset, Path.Combine gets null and throws; the inner catch then
                    // only reports that the log could not be written.
                    StreamWriter sw = new StreamWriter(Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "AutoImpErr.log"),
                                                       true);
                    sw.Write(e);
                    sw.Close();
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("Erro ao tentar gravar arquivo de LOG.");
                    System.Console.WriteLine("---\n" + ex.Message + "\n---");
                }
                System.Console.WriteLine("Erro na importação:");
                System.Console.Write("---\n" + e + "\n---");
                return -1;
            }
        }
        /// <summary>
        /// Processes only the immediate subfolders of diretorio, in sorted order, and within each
        /// only its immediate files, also sorted. Files directly in diretorio are ignored. It
        /// returns 0, or the code of the last failure seen.
        /// </summary>
        private static int ImportaDiretorios(String diretorio)
        {            
            int retorno = 0;

            string[] empresas = Directory.GetDirectories(diretorio);
            List<string> lstEmpresas = new List<string>(empresas);
            lstEmpresas.Sort();
            foreach (string empresaPath in lstEmpresas)
            {                
                // The trailing separator lets the later concatenations with a bare file name form
                // full paths.
                string diretorioProcessar = empresaPath + Path.DirectorySeparatorChar;
                // The last path segment is the company name, e.g. "D:\imp\EMPRESA1" gives
                // "EMPRESA1".
                string empresaDir = empresaPath.Substring(empresaPath.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                var filesInDir = Directory.GetFiles(diretorioProcessar);
                List<string> filesInDirList = new List<string>(filesInDir.Length);
                foreach (string file in filesInDir )
                {
                    // Only the bare name is kept, so sorting and the dot-split below work on the
                    // name, not the path.
                    string nArq = file.Substring(file.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                    filesInDirList.Add(nArq);
                }
                // Sorting by name makes the numeric prefix set the import order, e.g. "0100." runs
                // before "0200." when prefixes have the same width.
                filesInDirList.Sort();
                foreach (string arquivo in filesInDirList)
                {
                    string[] partesNomeArquivo = arquivo.Split('.');
                    int iSeq;
                    // A name needs a numeric first part and at least three dot parts. For
                    // "0100.EmpregadoImp.ImportacaoEmpregado.txt" the parts are "0100",
                    // "EmpregadoImp", "ImportacaoEmpregado" and "txt".
                    if (partesNomeArquivo.Length < 3 || !int.TryParse(partesNomeArquivo[0], out iSeq))
                    {
                        // Files already marked "ok." or "Nome Invalido." fail the test above but
                        // are left alone, so rerunning the tool skips them instead of renaming
                        // them again.
                        if (!partesNomeArquivo[0].StartsWith("Nome Invalido") && !partesNomeArquivo[0].StartsWith("ok"))
                        {
                            //RENOMEAR
                            File.Move(diretorioProcessar + arquivo, diretorioProcessar + "Nome Invalido." + arquivo);
                        }
                    }
                    else
                    {
                        string importacaoTipo = partesNomeArquivo[1];
                        int litRetorno = 0;

                        // The type comparison ignores case, so "copia" and "COPIA" both match.
                        if (importacaoTipo.ToUpper() == "COPIA")
                        {
                            // Decodes the encoded destination: # becomes the separator, ^ becomes
                            // a colon and ; becomes a dot. "C^#WKRadar#DF#DFMUNICI;dat" becomes
                            // "C:\WKRadar\DF\DFMUNICI.dat" on Windows.
                            string destino = partesNomeArquivo[2].Replace("#", Path.DirectorySeparatorChar.ToString()).Replace("^", ":").Replace(";", ".");
                            try
                            {
                                // This File.Copy overload does not overwrite, so an existing
                                // destination throws and counts as a failure.
                                File.Copy(diretorioProcessar + arquivo, destino);
                            }
                            catch(Exception e)
                            {
                                litRetorno = 1;
                            }
                        }
                        else if (importacaoTipo.ToUpper() == "CopiaParaPastaModulo".ToUpper())
                        {
                            try
                            {
                                // Needs a fourth name part for the file name. With only three
                                // parts, the index throws and is caught as a failure, as is a
                                // module name that Enum.Parse cannot match.
                                string strModulo = partesNomeArquivo[2];
                                Modulo modulo = (Modulo)Enum.Parse(typeof(Modulo), strModulo);
                                // The destination is the company's data folder for the parsed
                                // module, with the decoded fourth part appended directly to it.
                                string destino = RadarInstalacao.GetDiretorioDados(modulo, empresaDir);
                                destino += partesNomeArquivo[3].Replace("#", Path.DirectorySeparatorChar.ToString()).Replace("^", ":").Replace(";", ".");
                                File.Copy(diretorioProcessar + arquivo, destino);
                            }
                            catch (Exception e)
                            {
                                litRetorno = 1;
                            }
                        }
                        else
                        {
                            // Any other type is passed as the import resource, and the third part
                            // as the layout name, e.g. "EmpregadoImp" with "ImportacaoEmpregado".
                            string nomeImportacao = partesNomeArquivo[2];
                            litRetorno = ImportaArquivo(empresaDir, Path.Combine(diretorioProcessar, arquivo),
                                                       importacaoTipo, nomeImportacao);
                        }
                        if (litRetorno == 0)
                        {
                            // The "ok." prefix marks the file as done, so a later run skips it
                            // through the check above.
                            File.Move(diretorioProcessar + arquivo, diretorioProcessar + "ok." + arquivo);
                        }
                        else
                        {
                            retorno = litRetorno;
                            // Stops only the remaining files of this company. The outer loop still
                            // moves on to the next subfolder, and retorno keeps this failure code.
                            break;
                        }
                    }                   
                }
                
                
            }
            
            return retorno;
        }
        /// <summary>
        /// A switch matches when it has at least two characters, starts with / or -, and its second
        /// character, uppercased, equals c. c must therefore be uppercase, e.g. "/eACME" matches
        /// 'E'.
        /// </summary>
        static bool IsArg(string arg, char c)
        {
            if (arg.Length >= 2)
                if (arg[0] == '/' || arg[0] == '-')
                    return Char.ToUpper(arg[1]) == c;
            return false;
        }
        public static int Main(string[] args)
        {
            string empresa = String.Empty, arquivo = String.Empty, resource = String.Empty, diretorio = String.Empty;

            foreach (string arg in args)
            {
                // Drops the two-character switch prefix, all double quotes and surrounding spaces,
                // e.g. "/f\"C:\a.txt\"" gives "C:\a.txt".
                string cv = arg.Substring(2, arg.Length - 2).Replace("\"", "").Trim();
                if (IsArg(arg, 'E'))
                {
                    empresa = cv;
                }
                if (IsArg(arg, 'F'))
                {
                    arquivo = cv;
                }
                if (IsArg(arg, 'I'))
                {
                    resource = cv;
                }   
                if (IsArg(arg, 'D'))
                {
                    diretorio = cv;
                }
            }
            // Folder mode is used only when one of the three single-file values is missing. If all
            // three are given, /d is ignored.
            if (empresa == String.Empty || arquivo == String.Empty || resource == String.Empty )
            {                
                if (diretorio != String.Empty)
                {
                    return ImportaDiretorios(diretorio);
                }                                    
                
                // With neither a complete single-file set nor a folder, it builds the usage text,
                // overwrites the log with it, prints it and returns -1.
                StringBuilder sb = new StringBuilder();
                sb.Append("Parâmetro obrigatório não informado. Utilize: AutoImp \"/eEmpresa\" \"/fArquivo\" \"/iTipoImportacao\" \n");
                sb.Append("TipoImportacao:\n");
                sb.Append("Empregados: EmpregadoImp\n");
                sb.Append("Adicionais: AdicionaisImp\n");
                sb.Append("Departamentos: DepartamentoImp\n");
                sb.Append("Composição de valores: ComposicaoValoresImp\n");
                sb.Append("Escalas: EscalaImp\n");
                sb.Append("Horarios: HorarioImp\n");
                sb.Append("Dependentes: DependenteImp\n");
                sb.Append("Cargos: CargoImp\n");
                sb.Append("\n");
                sb.Append("\n");
sb.Append("Para o uso de conversão de diretório Utilize: AutoImp \"/dPasta\"\n");
sb.Append("O programa irá processar todos os arquivos contidos na pasta, sendo que o formato do nome do arquivo DEVE ser:\n");
sb.Append("\tNumeraçãoOrdem.TipoImportacao.LeiauteCadastradoRadar\n");
sb.Append("\tExemplo: 0100.EmpregadoImp.ImportacaoEmpregado.txt (Note que o .txt ao final é opcional, e não será levado em consideração)\n");
sb.Append("\n");
sb.Append("O campo NumeraçãoOrdem foi criado para que o usuário tenha a possibilidade de forçar uma ordem de importação\n");
sb.Append("Sugere-se que este campo inicie com o valor 0100, e para cada nova importação, seja somado 100\n");
sb.Append("sendo que os arquivos ficariam iniciados com \"0100.\", \"0200.\" e assim por diante.\n");
sb.Append("Desta forma, caso seja necessário acrescentar uma nova importação antes do \"0100\", é possível utilizar a numeração\n");
sb.Append("entre \"0000\" e \"0099\" sem precisar renomear nenhum outro arquivo.\n");
sb.Append("\n\n");
sb.Append("Importações especiais apenas disponíveis para diretórios:\n");
sb.Append("\tCopia:\n");
sb.Append("\t\tFormato: NumeraçãoOrdem.Copia.Destino\n");
sb.Append("\t\tOnde no destino deverá ser substituído os caracteres:\n");
sb.Append("\t\t - \\ será substituído por #\n");
sb.Append("\t\t - : será substituído por ^\n");
sb.Append("\t\t - . será substituído por ;\n");
sb.Append("\t\tExemplo: 000.Copia.C^#WKRadar#Dados#IGREJA#DF#DFMUNICI;dat\n");
sb.Append("\t\tseria efetuada a copia do arquivo para o destino:\n");
sb.Append("\t\tC:\\WKRadar\\Dados\\IGREJA\\DF\\DFMUNICI.dat\n");
sb.Append("\n");
sb.Append("\tCopiaParaPastaModulo:\n");
sb.Append("\t\tFormato: NumeraçãoOrdem.CopiaParaPastaModulo.Modulo.Destino\n");
sb.Append("\t\tOnde no destino deverá ser substituído os caracteres:\n");
sb.Append("\t\t - \\ será substituído por #\n");
sb.Append("\t\t - : será substituído por ^\n");
sb.Append("\t\t - . será substituído por ;\n");
sb.Append("\t\tExemplo: 000.CopiaParaPastaModulo.DF.DFMUNICI;dat\n");
sb.Append("\t\tseria efetuada a copia do arquivo para a pasta do modulo DF referente a empresa da pasta:\n");
sb.Append("\t\tC:\\WKRadar\\Dados\\IGREJA\\DF\\DFMUNICI.dat\n");
sb.Append("\n");
                try
                {
                    StreamWriter sw = new StreamWriter(Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "AutoImpErr.log"),
                                                       false);
                    sw.Write(sb.ToString());
                    sw.Close();
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("Erro ao tentar gravar arquivo de LOG.");
                    System.Console.WriteLine("---\n" + ex.Message + "\n---");
                }
                System.Console.WriteLine("Erro na importação:");
                System.Console.Write("---\n" + sb.ToString() + "\n---");
                return -1;
            }
            // Passing null as leiaute makes ImportaArquivo use predefined models.
            return ImportaArquivo(empresa, arquivo, resource,null);
        }
    }
}
