// Stand-in for Oracle.ManagedDataAccess.Client.OracleParameter: a named value for a ":name" placeholder.
namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleParameter
    {
        public OracleParameter(string parameterName, object obj)
        {
            ParameterName = parameterName;
            Value = obj;
        }

        public string ParameterName { get; }

        /// <summary>
        /// Value is read-only here, while Oracle's OracleParameter lets it be set after
        /// construction.
        /// </summary>
        public object Value { get; }
    }
}
