/*
 * Runs MySQL commands through the connection string named ConnStr and returns the results as a
 * DataSet. Callers call Open, size the parameter array, fill each slot and then execute, with the
 * connection and parameters shared in fields.
 */
using System;
using System.Configuration;
using System.Data;
using MySqlConnector;

public class AccessDB {
    public DBManager dbManager = new DBManager();
}

public class DBManager {
    private MySqlConnection connection;
    private MySqlParameter[] parameters;
    public void Open() {
        connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["ConnStr"].ConnectionString);
        connection.Open();
    }
    public void CreateParameters(int paramsCount) {
        parameters = new MySqlParameter[paramsCount];
    }
    /// <summary>
    /// The direction text must name a ParameterDirection member such as "Output", or Enum.Parse
    /// throws.
    /// </summary>
    public void AddParameters(int index, string paramName, object objValue, string direction, int size) {
        parameters[index] = new MySqlParameter(paramName, objValue) {
            Direction = (ParameterDirection)Enum.Parse(typeof(ParameterDirection), direction), Size = size };
    }
    public DataSet ExecuteDataSet(CommandType commandType, string commandText) {
        DataSet ds = new DataSet();
        // The connection is disposed when this block ends, so each execution needs a fresh Open.
        using (connection) {
            MySqlCommand command = new MySqlCommand(commandText, connection) { CommandType = commandType };
            command.Parameters.AddRange(parameters);
            new MySqlDataAdapter(command).Fill(ds);
        }
        return ds;
    }
}
