/*
 * Command-line entry point with two modes. The script mode wraps DDL read from standard input in a
 * CLRAssembly and prints its pieces. The ids mode splits a list by a delimiter and prints each id
 * produced.
 */
using System;
using System.Data.SqlTypes;
using GarvaNix.Build.SqlExtract;
using GarvaNix.SqlClr;

namespace GarvaNix.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "script")
            {
                var assembly = new CLRAssembly(args[1], Console.In.ReadToEnd());
                // Prefix, Body and Suffix joined in this order give the complete script.
                Console.Write(assembly.Prefix + assembly.Body + assembly.Suffix);
                return 0;
            }

            if (args.Length == 3 && args[0] == "ids")
            {
                foreach (var obj in Selection.GetIds(new SqlString(args[1]), new SqlChars(args[2])))
                {
                    SqlInt32 id;
                    // FillRows turns each object yielded by GetIds into its SqlInt32 id.
                    Selection.FillRows(obj, out id);
                    Console.WriteLine(id);
                }

                return 0;
            }

            // Any other argument count or mode lands here and exits with 1.
            Console.Error.WriteLine("usage: script NAME | ids LIST DELIM");
            return 1;
        }
    }
}
