/*
 * Opens each database path given on the command line through SqliteStore and prints the journal
 * mode SQLite reports.
 */
#:project ../src/Core.csproj
using BRAVANIA.Core.Storage;

foreach (var path in args)
{
    SqliteStore.EnsureParentDirectory(path);
    using var c = SqliteStore.Open(SqliteStore.ConnectionString(path));
    using var cmd = c.CreateCommand();
    cmd.CommandText = "PRAGMA journal_mode";
    Console.WriteLine($"{path}: {cmd.ExecuteScalar()}");
}
