// Stand-in for DevExpress XPO: results of Session.ExecuteQuery and data-layer options.
namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption
    {
        DatabaseAndSchema,
        SchemaOnly,
        None,
        SchemaAlreadyExists
    }

    public class SelectStatementResultRow
    {
        public SelectStatementResultRow(object[] values) { Values = values; }
        public object[] Values { get; private set; }
    }

    public class SelectStatementResult
    {
        public SelectStatementResult(SelectStatementResultRow[] rows) { Rows = rows; }
        public SelectStatementResultRow[] Rows { get; private set; }
    }

    public class SelectedData
    {
        public SelectedData(params SelectStatementResult[] resultSet) { ResultSet = resultSet; }
        public SelectStatementResult[] ResultSet { get; private set; }
    }
}

namespace DevExpress.Xpo.DB.Exceptions
{
    /// <summary>Raised when the data store refuses a statement.</summary>
    public class SqlExecutionErrorException : System.Exception
    {
        public SqlExecutionErrorException(string sql, System.Exception inner)
            : base("Executing SQL failed: " + sql + ": " + inner.Message, inner) { }
    }
}
