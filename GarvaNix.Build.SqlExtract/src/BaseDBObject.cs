/*
 * Holds a database object's schema, parent and name, and has each derived class split its DDL text
 * into prefix, body and suffix.
 */
namespace GarvaNix.Build.SqlExtract
{
    public abstract class BaseDBObject
    {
        protected BaseDBObject(string schema, string parentName, string name, string ddl)
        {
            this.Schema = schema;
            this.ParentName = parentName;
            this.Name = name;
            // Called last, so an override can already read Schema, ParentName and Name.
            this.LoadDdl(ddl);
        }

        public string Schema { get; }

        public string ParentName { get; }

        public string Name { get; }

        public string Prefix { get; protected set; }

        public string Body { get; protected set; }

        public string Suffix { get; protected set; }

        protected abstract void LoadDdl(string ddl);
    }
}
