// Stand-in for Devart dotConnect for MySQL (Devart.Data.MySql.MySqlDump), not the vendor's code.
// Backup and Restore are handed on to MySqlBackup.NET over MySqlConnector.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Inner = MySqlConnector;

namespace Devart.Data.MySql
{
    public sealed class MySqlDump : IDisposable
    {
        public MySqlDump(MySqlConnection connection)
        {
            Connection = connection;
        }

        public MySqlConnection Connection { get; set; }

        /// <summary>Comma-separated table names; empty means every table.</summary>
        public string Tables { get; set; } = "";
        public bool IncludeDrop { get; set; }
        public bool UseExtSyntax { get; set; } = true;
        public bool GenerateHeader { get; set; } = true;
        public bool IncludeUse { get; set; }
        public string DumpText { get; set; } = "";

        public void Backup()
        {
            using (var cmd = new Inner.MySqlCommand { Connection = Connection.Wewnetrzne })
            using (var mb = new Inner.MySqlBackup(cmd))
            {
                mb.ExportInfo.AddDropTable = IncludeDrop;
                mb.ExportInfo.AddCreateDatabase = IncludeUse;
                mb.ExportInfo.EnableComment = GenerateHeader;
                var lista = (Tables ?? "").Split(',').Select(x => x.Trim()).Where(x => x != "").ToList();
                if (lista.Count > 0) mb.ExportInfo.TablesToBeExportedList = lista;
                DumpText = mb.ExportToString();
            }
        }

        public void Restore()
        {
            using (var cmd = new Inner.MySqlCommand { Connection = Connection.Wewnetrzne })
            using (var mb = new Inner.MySqlBackup(cmd))
                // Devart's script runner skips empty statements; scripts written by the program begin
                // lines with ";" (";Insert ...", a closing ";" line), so those are joined to the line before.
                mb.ImportFromString(Regex.Replace(DumpText ?? "", @"(;[ \t]*)?\r?\n;", ";\n"));
        }

        public void Dispose() { }
    }
}
