/*
 * Runs MySQL commands through one private helper that opens a new connection for each call, binds
 * any parameters and passes the open command to a delegate. Each public method only chooses how
 * the result is read: filled into a DataSet, taken as a single scalar, or returned as an
 * affected-row count. Connection and command are disposed when the delegate returns, so a delegate
 * must fully read its result before returning.
 */
using System;
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;
namespace Website.Data
{
    public static class DataAccess
    {
        /// <summary>
        /// Runs the command on a connection opened from the MySql connection string in Web.config.
        /// </summary>
        private static T Execute<T>(CommandType commandType, string commandText, MySqlParameter[] parameters, Func<MySqlCommand, T> run)
        {
            // A missing "MySql" entry in the connection strings fails here, before any command is
            // built.
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["MySql"].ConnectionString))
            using (MySqlCommand command = new MySqlCommand(commandText, connection))
            {
                command.CommandType = commandType;
                // Null is allowed and means no parameters, which is what the two-argument
                // ExecuteDataSet overload passes.
                if (parameters != null)
                {
                    command.Parameters.AddRange(parameters);
                }
                connection.Open();
                return run(command);
            }
        }

        public static DataSet ExecuteDataSet(CommandType commandType, string commandText)
        {
            return ExecuteDataSet(commandType, commandText, null);
        }

        public static DataSet ExecuteDataSet(CommandType commandType, string commandText, MySqlParameter[] parameters)
        {
            return Execute(commandType, commandText, parameters, command =>
            {
                DataSet ds = new DataSet();
                // The connection is already open, so Fill leaves it open, and the using block in
                // Execute closes it.
                new MySqlDataAdapter(command).Fill(ds);
                return ds;
            });
        }

        public static object ExecuteScalar(CommandType commandType, string commandText, MySqlParameter[] parameters)
        {
            return Execute(commandType, commandText, parameters, command => command.ExecuteScalar());
        }

        public static int ExecuteNonQuery(CommandType commandType, string commandText, MySqlParameter[] parameters)
        {
            return Execute(commandType, commandText, parameters, command => command.ExecuteNonQuery());
        }
    }
}
