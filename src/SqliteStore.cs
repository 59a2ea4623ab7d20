/*
 * Prepares and opens a SQLite database file: creates its folder, builds a pooled write-ahead-log
 * connection string, then opens a connection with a busy timeout.
 */
using System.Data.SQLite;
using System.IO;

namespace BRAVANIA.Core.Storage;

public static class SqliteStore
{
    public static void EnsureParentDirectory(string databasePath)
    {
        // Resolving the full path first keeps a bare file name from yielding an empty directory.
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(databasePath))!);
    }

    public static string ConnectionString(string databasePath)
    {
        return $"Data Source={databasePath};Version=3;Pooling=True;Journal Mode=WAL;Synchronous=Normal";
    }

    public static SQLiteConnection Open(string connectionString, int busyTimeoutMs = 5000)
    {
        var connection = new SQLiteConnection(connectionString);
        connection.Open();
        using var cmd = connection.CreateCommand();
        // Busy timeout is a per-connection setting, so it is applied after each open; the caller
        // disposes the returned connection.
        cmd.CommandText = $"PRAGMA busy_timeout={busyTimeoutMs}";
        cmd.ExecuteNonQuery();
        return connection;
    }
}
