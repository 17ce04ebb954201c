/*
 * Fetches the rows returned by sp_software_get_is_latest as a DataTable, or null on failure, and
 * keeps the outcome in instance fields.
 */
namespace JalbeZo.Dal
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using MySql.Data.MySqlClient;
    using JalbeZo.Core;

    public class SoftwareRevisions
    {
        /// <summary>
        /// Set true on success and false on failure, so it tells how the last call went.
        /// </summary>
        public bool GetLatestSuccessfull = false;
        /// <summary>
        /// Starts as an empty string rather than null, and keeps the last failure's text even after
        /// a later success.
        /// </summary>
        public string GetLatestErrorMessage = string.Empty;

        private static string ConnectionString()
        {
            // Appends the MySQL connector option that lets zero date values be read instead of
            // failing conversion. There is no separator, so the base string must end in a
            // semicolon for this to parse as its own option.
            return PublicVariables.ConnectionString + "Allow zero DATETIME = TRUE";
        }

        public DataTable GetLatest()
        {
            // Filling a DataTable directly keeps only the first result set the procedure yields.
            DataTable dt = new DataTable();

            try
            {
                using (MySqlConnection cnn = new MySqlConnection(ConnectionString()))
                {
                    cnn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_software_get_is_latest", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(dt);
                    cnn.Close();

                    GetLatestSuccessfull = true;
                    return dt;
                }
            }
            catch (Exception ex)
            {
                GetLatestSuccessfull = false;
                GetLatestErrorMessage = ex.Message + "\nFunction : Get Latest Update";
                return null;
            }
        }
    }
}
