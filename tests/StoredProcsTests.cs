/*
 * Runs StoredProcs.Main against an in-memory SqlServer and checks that the printed region list
 * changes as each of the three stored procedures runs.
 */
using System.Linq;
using Xunit;

public class StoredProcsTests
{
    [Fact]
    public void MainInsertsUpdatesAndDeletesARegionThroughTheStoredProcedures()
    {
        new SqlServer().Start(SqlServer.DefaultPort);

        // Descriptions are padded to 50 characters, so trailing spaces are trimmed before
        // comparing.
        string[] lines = ConsoleOutput.Of(StoredProcs.Main).Select(line => line.TrimEnd()).ToArray();

        string[] seeded = {
            "  1                    Eastern",
            "  2                    Western",
            "  3                    Northern",
            "  4                    Southern",
        };
        // RegionInsert gives the new row the highest key plus one, which here is 5.
        Assert.Equal(new[] { "ストアドプロシージャを呼び出す前の地域" }
            .Concat(seeded)
            .Concat(new[] { "「South West」を挿入した後の地域" }).Concat(seeded)
            .Concat(new[] { "  5                    South West" })
            .Concat(new[] { "「South West」を「South Western England」に変更した後の地域" }).Concat(seeded)
            .Concat(new[] { "  5                    South Western England" })
            .Concat(new[] { "「South Western England」を削除した後の地域" }).Concat(seeded), lines);
    }
}
