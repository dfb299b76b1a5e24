using System;
using System.Collections;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;

namespace GarvaNix.SqlClr
{
    public class Selection
    {
        [SqlFunction(IsDeterministic = true, FillRowMethodName = "FillRows",
            TableDefinition = "Id int ")]
        public static IEnumerable GetIds(
            [SqlFacet(MaxSize = -1)] SqlString list,
            [SqlFacet(MaxSize = 1)] SqlChars delim)
        {
            if (list.IsNull || string.IsNullOrEmpty(list.ToString().Trim()) || delim.IsNull ||
                delim.Length < 1)
            {
                yield break;
            }

            // delim.Value is a char array; with MaxSize 1 it holds one separator, and adjacent
            // separators yield empty parts, which TryParse rejects below.
            var parts = list.Value.Split(delim.Value);

            for (var i = 0; i < parts.Length; ++i)
            {
                int id;

                // Entries that are blank, non-numeric or outside the int range are skipped
                // silently rather than failing the whole query.
                if (!int.TryParse(parts[i], out id))
                    continue;

                yield return id;
            }
        }

        /// <summary>
        /// Called by SQL Server once per id yielded by GetIds to fill the single Id column.
        /// </summary>
        public static void FillRows(object obj, out SqlInt32 id)
        {
            id = (int)obj;
        }
    }
}
