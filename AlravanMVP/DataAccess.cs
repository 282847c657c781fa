/*
 * Runs PostgreSQL statements through Npgsql with a connection string built from two appSettings
 * values; each call opens its own connection and disposes of it before returning.
 */
using System.Configuration;
using System.Data;
using Npgsql;

namespace AlravanMVP.DataAccess
{
    public class DataAccess
    {
        private string _ConnectionString;

        // serverKey and credentialKey name appSettings; their values together make the connection string.
        public DataAccess(string serverKey, string credentialKey)
        {
            // A missing key adds nothing to the string, leaving just the other value and the
            // semicolon.
            _ConnectionString = ConfigurationManager.AppSettings[serverKey] + ";" + ConfigurationManager.AppSettings[credentialKey];
        }

        public DataTable GetDataTable(string sql)
        {
            DataTable dt = new DataTable();
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, _ConnectionString))
            {
                // Fill opens and closes the connection itself, so no explicit Open is needed here.
                da.Fill(dt);
            }
            return dt;
        }

        public int ExecuteNonQuery(string sql, string parameterName, object value)
        {
            using (NpgsqlConnection con = new NpgsqlConnection(_ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, con))
            {
                cmd.Parameters.AddWithValue(parameterName, value);
                con.Open();
                // Returns the number of rows the statement affected.
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
