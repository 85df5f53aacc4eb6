using System.Linq;

using Elrolor.DataHub.Entities;

using Xunit;

namespace Elrolor.DataHub.Tests
{
    public static class TableAssert
    {
        /// <summary>
        /// The stand-in's echo: the named parameters came back as one row of strings
        /// </summary>
        public static void Echoes(TableResult table, params string[] nameValuePairs)
        {
            Assert.Single(table.Rows);
            for (var i = 0; i < nameValuePairs.Length; i += 2)
            {
                var column = table.Columns.FindIndex(c => c.Name == nameValuePairs[i]);
                Assert.True(column >= 0, "no column " + nameValuePairs[i] + " in " + string.Join(",", table.Columns.Select(c => c.Name)));
                Assert.Equal(nameValuePairs[i + 1], table.Rows[0][column]);
            }
        }
    }
}
