// Stand-in for the Access SQL functions that the project's SQL calls and SQLite lacks. Mono.Data.Sqlite
// registers the [SqliteFunction] classes of the loaded assemblies by itself.
using System;
using Mono.Data.Sqlite;

namespace Stubs.Access
{
    /// <summary>CLNG(value): the value as a whole number, rounded half to even.</summary>
    [SqliteFunction(Name = "CLNG", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class CLng : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return Convert.ToInt32(Convert.ToDouble(args[0]));
        }
    }

    /// <summary>CDATE(text): the text read as a date in the current culture.</summary>
    [SqliteFunction(Name = "CDATE", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class CDate : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return Convert.ToDateTime(args[0]);
        }
    }
}
