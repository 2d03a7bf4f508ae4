using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;

namespace BakcupRestoreTool
{
    /// <summary>
    /// Faz o backup e a restauração do banco do Evsalia com o pg_dump e o pg_restore do PostgreSQL.
    /// O arquivo fica na pasta escolhida, com o nome DBEvsalia.backup, e a conexão é a mesma da
    /// camada de dados.
    /// </summary>
    public class BackupRestore
    {
        private const string arquivo = "DBEvsalia.backup";

        public void Backup(string pasta)
        {
            Executar("pg_dump", "-Fc -f \"" + Path.Combine(pasta, arquivo) + "\"");
        }

        /// <summary>
        /// Substitui o que está no banco pelo conteúdo do backup; sem o arquivo o pg_restore falha
        /// antes de apagar qualquer dado.
        /// </summary>
        public void Restore(string pasta)
        {
            Executar("pg_restore", "--clean --if-exists --no-owner -d \"" + ValorConexao("Database") + "\" \"" + Path.Combine(pasta, arquivo) + "\"");
        }

        private void Executar(string programa, string argumentos)
        {
            var info = new ProcessStartInfo(programa, argumentos)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                CreateNoWindow = true
            };
            info.EnvironmentVariables["PGHOST"] = ValorConexao("Host");
            info.EnvironmentVariables["PGPORT"] = ValorConexao("Port") ?? "5432";
            info.EnvironmentVariables["PGDATABASE"] = ValorConexao("Database");
            info.EnvironmentVariables["PGUSER"] = ValorConexao("Username");
            info.EnvironmentVariables["PGPASSWORD"] = ValorConexao("Password");

            using (Process processo = Process.Start(info))
            {
                string erro = processo.StandardError.ReadToEnd();
                processo.WaitForExit();
                if (processo.ExitCode != 0)
                    throw new InvalidOperationException(programa + " falhou: " + erro);
            }
        }

        private static string ValorConexao(string chave)
        {
            var conexao = new DbConnectionStringBuilder();
            conexao.ConnectionString = DataAccessLayer.Properties.Settings.Default.DBEvsaliaConnectionString;
            object valor;
            return conexao.TryGetValue(chave, out valor) ? valor.ToString() : null;
        }
    }
}
