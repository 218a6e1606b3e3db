// Stand-in for Oracle.ManagedDataAccess.Client.OracleParameterCollection: the parameters of an OracleCommand.
using System.Collections.Generic;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleParameterCollection
    {
        internal readonly List<OracleParameter> Items = new List<OracleParameter>();

        public OracleParameter Add(OracleParameter param)
        {
            Items.Add(param);
            return param;
        }
    }
}
