using System;
using System.IO;
using System.Windows.Forms;

namespace BusinessLogicLayer
{
    public class Parametros
    {
        /// <summary>
        /// Shared default path for the overloads without a path argument.
        /// </summary>
        public static string PathFile { get; set; } = UBIniSettings.path;

        ///<summary>
        /// Método busca os parâmetros dentro dos arquivos de log e ini
        /// Busca da equerda para a direita e retorna para o valor após o "=" ou ":" 
        ///
        ///Exemplo com path: var x = Parametros.SearchValue("Video Resolution:", "arquivo.log");
        ///Exemplo sem path: var x = Parametros.SearchValue("Video Resolution:");
        ///</summary>
        public static string SearchValue(string data, string path)
        {
            string str;
            string SearchValue = null;
            bool found = false;

            using (StreamReader sr = new StreamReader(path))
            {
                while ((str = sr.ReadLine()) != null)
                {
                    // Trimming first means indented comment lines still begin with "#" and are
                    // skipped.
                    str = str.Trim();

                    // The first non-comment line containing the tag ends the search, so later
                    // duplicates are ignored.
                    if (str.Contains(data) && !str.StartsWith("#"))
                    {
                        found = true;
                        // Drops the tag's length plus one separator character, counted from the line
                        // start. For tag "Video Resolution:" (17 chars) and line "Video Resolution:
                        // 1920x1080", the cut is 18 chars, leaving "1920x1080". A line holding only
                        // the tag gives "".
                        SearchValue = str.Remove(0, Math.Min(data.Length + 1, str.Length)).Trim();
                    }
                    else
                        found = false;

                    if (found)
                        break;
                }
            }

            // Null when no line matches; an empty file gives null too.
            return SearchValue;
        }

        ///<summary>
        /// Método busca os parâmetros dentro dos arquivos de log e ini
        /// Busca da equerda para a direita e retorna para o valor após o "=" ou ":" 
        ///
        ///Exemplo com path: var x = Parametros.SearchValue("Video Resolution:", "arquivo.log");
        ///Exemplo sem path: var x = Parametros.SearchValue("Video Resolution:");
        ///</summary>
        public static string SearchValue(string data)
        {
            string str;
            // Starts empty, so a miss returns "" and only a read error returns null.
            string SearchValue = "";
            bool found = false;

            try
            {
                using (StreamReader sr = new StreamReader(PathFile))
                {
                    while ((str = sr.ReadLine()) != null)
                    {
                        for (int i = 0; i < data.Length; i++)
                        {
                            if (str.Contains(data) && !str.StartsWith("#"))
                            {
                                found = true;
                                // The value is not trimmed here, so surrounding spaces stay in the
                                // result. A line holding only the tag gives "".
                                SearchValue = str.Remove(0, Math.Min(data.Length + 1, str.Length));
                            }
                            else
                                found = false;
                        }

                        if (found)
                            break;
                    }
                }

                return SearchValue;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao manipular arquivo:\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Errors are shown to the user in a dialog and not passed on.
                return null;
            }
        }

        ///<summary>
        /// Método faz alteração no parâmetro dentro do arquivo
        ///
        ///Exemplo: var x = Parametros.UpdateIni("K/H Span:", "100", "path");
        ///</summary>
        public static bool UpdateIni(string tag, string value, string path)
        {
            string[] lines = File.ReadAllLines(path);
            int line = 0;
            bool returned = false;

            foreach (var s in lines)
            {
                // Comment lines count as matches here; only the first match is changed.
                if (s.Contains(tag))
                {
                    // The whole line is replaced with tag, "=" and value, so any text around the
                    // tag is lost.
                    lines[line] = tag + "=" + value;
                    returned = true;
                    break;
                }

                line++;
            }

            // The file is written only when the tag was found; otherwise it stays untouched and
            // false is returned.
            if (returned)
                File.WriteAllLines(path, lines);

            return returned;
        }

        ///<summary>
        /// Método faz alteração no parâmetro dentro do arquivo
        ///
        ///Exemplo: var x = Parametros.UpdateIni("K/H Span:", "100");
        ///</summary>
        public static bool UpdateIni(string tag, string value)
        {
            string[] lines = File.ReadAllLines(PathFile);
            int line = 0;
            bool returned = false;

            foreach (var s in lines)
            {
                if (s.Contains(tag))
                {
                    lines[line] = tag + "=" + value;
                    returned = true;
                    break;
                }

                line++;
            }

            if (returned)
                File.WriteAllLines(PathFile, lines);

            return returned;
        }
    }
}
