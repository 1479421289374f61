/*
 * Runs the SQL it is given, as it is, on the connection that the dbConnection setting holds, and
 * returns what it read; a statement that reads nothing returns an empty DataSet.
 */
using System.Data;
using MySql.Data.MySqlClient;

namespace webSubmit
{
    public class dbCommunication
    {
        public DataSet returnedData(string sql)
        {
            DataSet ds = new DataSet();
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, PrBuilder.Properties.Settings.Default.dbConnection))
            {
                adapter.Fill(ds);
            }
            return ds;
        }
    }
}
