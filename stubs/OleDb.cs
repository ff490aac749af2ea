// Stand-in for the System.Data.OleDb classes that the project calls. Mono's own OleDb classes throw
// NotImplementedException, and the Access database they served is replaced by SQLite, so these only
// carry the SQL text and the parameters, in their order, to AdvanceDataAcccessUtil. Compiled into the
// product library, where a type defined in source wins over System.Data's (warning CS0436).
using System.Collections.Generic;

namespace System.Data.OleDb
{
    /// <summary>Parameter types named by the project.</summary>
    public enum OleDbType
    {
        Boolean,
        Char,
        Decimal,
        Integer,
        VarChar
    }

    /// <summary>A parameter; "?" markers bind by position, so only the value is kept.</summary>
    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            Value = value;
        }

        public OleDbParameter(string name, OleDbType type)
        {
        }

        public object Value { get; set; }
    }

    /// <summary>The parameters of a command, in the order of their markers.</summary>
    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter Add(string name, OleDbType type)
        {
            OleDbParameter parameter = new OleDbParameter(name, type);
            Add(parameter);
            return parameter;
        }
    }

    /// <summary>The SQL text and its parameters.</summary>
    public class OleDbCommand
    {
        public OleDbCommand(string commandText)
        {
            CommandText = commandText;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; private set; }

        public OleDbParameterCollection Parameters { get; private set; }
    }
}
