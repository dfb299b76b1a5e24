/*
 * Holds CLR assembly DDL as a database object, setting QUOTED_IDENTIFIER before the raw text and
 * adding a GO batch separator after it.
 */
namespace GarvaNix.Build.SqlExtract
{
    #region using directives

    using Microsoft.SqlServer.Management.Smo;

    #endregion

    public class CLRAssembly : BaseDBObject
    {
        /// <summary>
        /// Uses dbo as the schema when none is given.
        /// </summary>
        public CLRAssembly(string name, string ddl) : this("dbo", name, ddl)
        {
        }

        public CLRAssembly(string schema, string name, string ddl) : base(schema, string.Empty, name, ddl)
        {
        }

        protected override void LoadDdl(string ddl)
        {
            this.Prefix = "SET QUOTED_IDENTIFIER ON\r\nGO\r\n";
            this.Body = ddl;
            this.Suffix = "\r\nGO";
        }
    }
}
