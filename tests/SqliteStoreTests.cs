/*
 * Checks SqliteStore against a real file: a fresh database must report WAL journaling and the
 * requested busy timeout, and a directory-less name must not throw.
 */
using System;
using System.IO;
using BRAVANIA.Core.Storage;
using Xunit;

public class SqliteStoreTests
{
    [Fact]
    public void OpensNewFileInWalWithBusyTimeout()
    {
        // A new GUID folder means neither the directory nor the file exists yet.
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "t.db");
        SqliteStore.EnsureParentDirectory(path);
        using var c = SqliteStore.Open(SqliteStore.ConnectionString(path), 1234);
        using var cmd = c.CreateCommand();
        cmd.CommandText = "PRAGMA journal_mode";
        Assert.Equal("wal", cmd.ExecuteScalar());
        cmd.CommandText = "PRAGMA busy_timeout";
        Assert.Equal(1234L, Convert.ToInt64(cmd.ExecuteScalar()));
    }

    [Fact]
    public void BareFileNameWorks() => SqliteStore.EnsureParentDirectory("bare.db");
}
