/*
 * Checks CLRAssembly scripting and Selection list splitting against fixed sample inputs and
 * expected outputs.
 */
using System.Collections.Generic;
using System.Data.SqlTypes;
using GarvaNix.Build.SqlExtract;
using GarvaNix.SqlClr;
using Xunit;

namespace GarvaNix.Tests
{
    public class JobTests
    {
        [Fact]
        public void CLRAssemblyScriptsItsDdlInItsOwnBatchUnderDbo()
        {
            var assembly = new CLRAssembly("Utils", "CREATE ASSEMBLY [Utils] FROM 0x4D5A");

            // Only a name is passed, yet the schema is expected to be dbo.
            Assert.Equal("dbo", assembly.Schema);
            // The DDL is expected after a QUOTED_IDENTIFIER batch and closed by GO, with CRLF line
            // ends.
            Assert.Equal("SET QUOTED_IDENTIFIER ON\r\nGO\r\nCREATE ASSEMBLY [Utils] FROM 0x4D5A\r\nGO",
                assembly.Prefix + assembly.Body + assembly.Suffix);
        }

        [Fact]
        public void GetIdsFillsARowForEachIntAndSkipsTheRest()
        {
            var ids = new List<int>();
            foreach (var obj in Selection.GetIds(new SqlString("4,x,,9, 12"), new SqlChars(",")))
            {
                SqlInt32 id;
                Selection.FillRows(obj, out id);
                ids.Add(id.Value);
            }

            // In "4,x,,9, 12" the x and the empty item are skipped, while " 12" still gives 12.
            Assert.Equal(new[] { 4, 9, 12 }, ids);
        }

        [Fact]
        public void GetIdsGivesNoRowsForABlankListOrANullDelimiter()
        {
            // A whitespace-only list and a null delimiter each give no rows.
            Assert.Empty(Selection.GetIds(new SqlString(" "), new SqlChars(",")));
            Assert.Empty(Selection.GetIds(new SqlString("1,2"), SqlChars.Null));
        }
    }
}
