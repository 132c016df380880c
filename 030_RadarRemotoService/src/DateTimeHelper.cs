/*
 * Supplies a clock that can be shifted to follow another machine's time, and lenient parsing of
 * day-month-year strings. Now reads the machine variable WK_DATETIME, parses its remote and local
 * timestamps with ParaDataHora, and adds the time elapsed locally since the local timestamp to the
 * remote one through TempoDiferenca. ParaDataHora tries a fixed list of exact pt-BR formats and
 * falls back to ParaData, which splits day, month and year by hand. ParaData takes a missing year
 * from Now.
 */
using System;
using System.Globalization;

namespace RadarRemotoService
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// Cached value of WK_DATETIME; it starts empty rather than null, so the first access reads
        /// the variable.
        /// </summary>
        private static string envVar = string.Empty;

        private static string EnvVar
        {
            get
            {
                // The machine-level variable is read again on every access while the last value
                // was non-null; once it comes back null, later accesses return null without
                // reading it again.
                if (envVar != null)
                    envVar = Environment.GetEnvironmentVariable("WK_DATETIME", EnvironmentVariableTarget.Machine);

                return envVar;
            }
        }

        public static DateTime Now
        {
            get
            {
                try
                {
                    // A null variable means no shift, so the local clock is returned.
                    if (EnvVar != null)
                    {
                        // Fields are read as flag;remoteDate;remoteTime;localDate;localTime, and a
                        // flag of "0" turns the shift off.
                        string[] valores = envVar.Split(';');
                        if (valores[0] == "0")
                        {
                            return DateTime.Now;
                        }

                        // Only the first eight characters of each time field are kept, as in
                        // hh:mm:ss. Example: remote 10/05/2020 08:00:00, local 10/05/2020 07:00:00
                        // and current clock 07:30 give 08:30.
                        DateTime dataRemota = ParaDataHora(String.Format("{0} {1}", valores[1], valores[2].Remove(8)));
                        DateTime dataLocal = ParaDataHora(String.Format("{0} {1}", valores[3], valores[4].Remove(8)));
                        return dataRemota.Add(TempoDiferenca(dataLocal, DateTime.Now));
                    }
                }
                catch
                {
                    // A missing field or an unparsable value falls back to the local clock instead
                    // of throwing.
                    return DateTime.Now;
                }

                return DateTime.Now;
            }
        }

        /// <summary>
        /// The first of these characters found in the input decides how ParaData splits it and
        /// which character ParaDataHora replaces.
        /// </summary>
        private static readonly char[] separadores = new[] { '/', '.', '-', ' ', ',' };
        /// <summary>
        /// Highest year ParaData accepts; a larger year raises FormatException.
        /// </summary>
        private const ushort MAX_ANO = 3000;

        /// <summary>
        /// Parses day, month and year in that order. Empty input gives DateTime.MinValue; a day and
        /// month with no year take the year from Now.
        /// </summary>
        public static DateTime ParaData(string data)
        {
            if (data.Length == 0)
                return DateTime.MinValue;

            // '0' marks that no separator was found.
            char sep = '0';
            int idx = data.IndexOfAny(separadores);
            if (idx != -1)
                sep = data[idx];

            string[] partes = null;
            if (sep == '0')
            {
                // Without separators only eight characters (ddMMyyyy) or six (ddMMyy) are split;
                // "25122020" gives 25, 12, 2020. Other lengths leave partes null and end in
                // FormatException.
                if (data.Length == 8)
                {
                    partes = new[] { data.Substring(0, 2), data.Substring(2, 2), data.Substring(4) };
                }
                else if (data.Length == 6)
                {
                    partes = new[] { data.Substring(0, 2), data.Substring(2, 2), data.Substring(4) };
                }
            }
            else if (sep == ' ')
            {
                // Runs of spaces yield empty pieces, so the first three non-empty tokens are
                // taken; fewer than three throws.
                string[] part = data.Split(sep);
                if (part.Length < 3)
                    partes = null;
                else
                {
                    int i = 0;
                    partes = new string[3];
                    foreach (string s in part)
                    {
                        string ss = s.Trim();
                        if (ss.Length > 0)
                        {
                            partes[i] = ss;
                            if (++i >= partes.Length)
                                break;
                        }
                    }

                    if (i != 3)
                        throw new FormatException("Data inválida (" + data + ").");
                }
            }
            else
            {
                // Splitting on the separator can give two pieces, day and month, or three.
                partes = data.Split(sep);
            }

            if (partes != null)
            {
                partes[0] = partes[0].Trim();
                partes[1] = partes[1].Trim();
                if (partes.Length == 3)
                {
                    partes[2] = partes[2].Trim();
                    // Two-digit years pivot at 30: "5/3/29" becomes 2029 and "5/3/95" becomes
                    // 1995; a one-digit year is zero-padded first.
                    if (partes[2].Length <= 2)
                    {
                        if (partes[2].Length == 1)
                            partes[2] = "0" + partes[2];
                        if (int.Parse(partes[2]) < 30)
                            partes[2] = "20" + partes[2];
                        else
                            partes[2] = "19" + partes[2];
                    }
                }

                // ParaInt turns non-numeric pieces into 0, so "00/00/0000" returns MinValue below;
                // an out-of-range day or month makes the DateTime constructor throw.
                int ano = (partes.Length == 3) ? ParaInt(partes[2]) : Now.Year;
                int mes = ParaInt(partes[1]);
                int dia = ParaInt(partes[0]);
                if (dia == 0 && mes == 0 && ano == 0)
                {
                    return DateTime.MinValue;
                }

                if (ano > MAX_ANO)
                    throw new FormatException("O ano da data é inválido.");

                return new DateTime(ano, mes, dia);
            }

            throw new FormatException("Data inválida (" + data + ")");
        }

        /// <summary>
        /// True for 1 January of year 1 at any time of day, which covers DateTime.MinValue, the
        /// value ParaData returns for empty or all-zero input.
        /// </summary>
        public static bool EhDataZerada(DateTime data)
        {
            return (data.Day == 1 && data.Month == 1 && data.Year == 1);
        }

        /// <summary>
        /// Elapsed time from inicial to final, where a final at exactly midnight counts the whole
        /// of that day. A zeroed start gives zero, and a zeroed end becomes today's date from Now.
        /// Example: 10/05 08:00 to 12/05 00:00 gives 13/05 00:00 minus 10/05 08:00, which is 2 days
        /// 16 hours.
        /// </summary>
        public static TimeSpan TempoDiferenca(DateTime inicial, DateTime final)
        {
            if (EhDataZerada(inicial))
                return TimeSpan.Zero;

            if (EhDataZerada(final))
                final = Now.Date;

            if (final.TimeOfDay.TotalHours != 0)
                return final.Subtract(inicial);

            return final.AddDays(1).Subtract(inicial);
        }

        /// <summary>
        /// Returns 0 for null, empty or non-numeric text instead of throwing.
        /// </summary>
        public static int ParaInt(string valor)
        {
            int i;
            return int.TryParse(valor, out i) ? i : 0;
        }

        /// <summary>
        /// Tries the exact formats first and then ParaData. Every failure, including one raised
        /// inside ParaData, is rethrown as FormatException naming the input and wrapping the
        /// original exception.
        /// </summary>
        public static DateTime ParaDataHora(string dataHora)
        {
            try
            {
                // Whatever separator comes first is replaced everywhere by the pt-BR culture's
                // date separator before the exact formats are tried.
                int indexSeparadorData = dataHora.IndexOfAny(separadores); // separador de data
                string dataHoraSub = dataHora;
                if (indexSeparadorData != -1)
                {
                    char sepCorreto = CultureInfo.CreateSpecificCulture("pt-BR").DateTimeFormat.DateSeparator[0];
                    if (dataHora[indexSeparadorData] != sepCorreto)
                        dataHoraSub = dataHora.Replace(dataHora[indexSeparadorData], sepCorreto);
                }

                // "10-05-2020 08:00", after its dashes are replaced, matches one of these;
                // AllowWhiteSpaces lets extra spaces around the parts through.
                string[] formatos = new[]
                                        {
                                            "dd/MM/yyyy",
                                            "G", // formato standard data (dd/MM/yyyy hh:mm:ss)
                                            "g", // formato standard data  (dd/MM/yyyy hh:mm)
                                            "f", // formato standard data, completo (dd MMMM yyyy hh:mm)
                                            "F", // formato standard data, longo (dd MMMM yyyy hh:mm:ss)
                                            "d", // formato standard data, curto (dd/MM/yyyy)
                                            "dd/MM/yyyy HH:mm",   // hh = 0 a 12,  HH = 0 a 23
                                            "d/M/yyyy HH:mm:ss",
                                            "dd/M/yyyy HH:mm:ss",
                                            "d/MM/yyyy HH:mm:ss",
                                            "dd/MM/yyyy HH:mm:ss", // hh = 0 a 12,  HH = 0 a 23
                                            "d/M/yyyy",
                                            "dd/M/yyyy",
                                            "d/MM/yyyy",
                                            "dd/MM/yyyy",
                                            "dd/MM/yy HH:mm",
                                            "dd/MM/yy HH:mm:ss",
                                        };

                DateTime result;
                if (DateTime.TryParseExact(dataHoraSub, formatos, CultureInfo.CreateSpecificCulture("pt-BR"), DateTimeStyles.AllowWhiteSpaces, out result))
                {
                    return result;
                }

                // Reached when no format matches. ParaData gets the untouched input and keeps only
                // the day, month and year.
                return ParaData(dataHora);

            }
            catch (Exception ex)
            {
                throw new FormatException(string.Format("Erro ao realizar parse de \"{0}\"", dataHora), ex);
            }

        }

    }
}
