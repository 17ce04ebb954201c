using System;
using JalbeZo.Core;
using MySql.Data.MySqlClient;

namespace JalbeZo.Tests
{
    /// <summary>
    /// Points the program at the test database (scripts/test.sh loads it afresh) and lets a test
    /// read what a job stored.
    /// </summary>
    public static class Db
    {
        public static void UseTestDatabase()
        {
            var name = Environment.GetEnvironmentVariable("JALBEZO_DB");
            PublicVariables.ConnectionString = "server=127.0.0.1;port=3306;database=" +
                (string.IsNullOrEmpty(name) ? "jalbezo" : name) + ";uid=jalbezo;pwd=jalbezo;";
        }

        public static object Scalar(string sql, params object[] values)
        {
            UseTestDatabase();
            using (var con = new MySqlConnection(PublicVariables.ConnectionString))
            {
                con.Open();
                var cmd = new MySqlCommand(sql, con);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs an INSERT and returns the new row's id.
        /// </summary>
        public static int Insert(string sql, params object[] values) =>
            Convert.ToInt32(Scalar(sql + "; SELECT LAST_INSERT_ID()", values));

        /// <summary>
        /// A value no other test uses, for names and codes.
        /// </summary>
        public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }
}
