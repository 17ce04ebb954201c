using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace JalbeZo.Core
{
    /// <summary>
    /// Queries the program itself needs before the DAL: the login and the server's clock.
    /// </summary>
    public static class SQL
    {
        public static bool LoginIsGood = false;
        public static string LoginErrorMessage;

        /// <summary>
        /// Returns the server's current date and time.
        /// </summary>
        public static DateTime GetServerDatetime()
        {
            using (var Con = new MySqlConnection(PublicVariables.ConnectionString))
            {
                Con.Open();
                var Comm = new MySqlCommand("SELECT NOW()", Con);
                return Convert.ToDateTime(Comm.ExecuteScalar());
            }
        }

        /// <summary>
        /// Returns the active user's row whose username and password match; no row when none does,
        /// and null with LoginIsGood false when the query fails.
        /// </summary>
        public static DataTable Login(string _username, string _password)
        {
            var set = new DataSet();
            try
            {
                using (var Con = new MySqlConnection(PublicVariables.ConnectionString))
                {
                    Con.Open();
                    var Comm = new MySqlCommand("sp_users_login", Con) { CommandType = CommandType.StoredProcedure };
                    Comm.Parameters.Add(new MySqlParameter("_username", _username));
                    Comm.Parameters.Add(new MySqlParameter("_password", _password));
                    new MySqlDataAdapter(Comm).Fill(set);
                    LoginIsGood = true;
                    return set.Tables[0];
                }
            }
            catch (Exception ex)
            {
                LoginIsGood = false;
                LoginErrorMessage = ex.Message + "\nFunction : Login";
                return null;
            }
        }
    }
}
