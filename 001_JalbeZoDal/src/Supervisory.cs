/*
 * Reads and updates supervisory control settings stored in the database through two stored
 * procedures. Each call opens its own connection from PublicVariables.ConnectionString. Instead of
 * throwing, it records success in a static flag and any exception message in a matching static
 * string, which callers check after the call. The read returns the rows as a DataTable; the update
 * returns nothing.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using JalbeZo.Core;

namespace JalbeZo.Dal
{ 
    public class Supervisory
    {
        #region Fields 
        public static bool GetSupervisoryControlsIsGood = false;
        public static string GetSupervisoryControlsErrorMessage;

        public static bool UpdateSupervisoryControlsIsGood = false;
        public static string UpdateSupervisoryControlsErrorMessage;
        #endregion

        #region Methods 

        private static string ConnectionString()
        {
            string sConString = PublicVariables.ConnectionString;
            return sConString;
        }

        /// <summary>
        /// Loads the first result set of sp_supervisory_get into a DataTable, or returns null with
        /// the flag false if anything throws.
        /// </summary>
        public static DataTable GetSupervisoryControls()
        {
            DataTable table = new DataTable();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_supervisory_get", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adapter = new MySqlDataAdapter(Comm);
                    adapter.Fill(table);
                    Con.Close();
                    GetSupervisoryControlsIsGood = true;
                    return table;
                } //using

            } //try
            catch (Exception ex)
            {
                GetSupervisoryControlsIsGood = false;
                GetSupervisoryControlsErrorMessage = ex.Message + "\nFunction : Get Supervisory Controls";
                return null;
            } //catch
        }

        /// <summary>
        /// Sets the control value of one supervisory row by id. Both values are ints and are sent
        /// as given; this method imposes no range on _control.
        /// </summary>
        public static void UpdateSupervisoryControls(int _id, int _control)
        {
            DataTable table = new DataTable();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_supervisory_update", Con);
                    Comm.CommandType = CommandType.StoredProcedure;
                    
                    Comm.Parameters.Add(new MySqlParameter("_id", _id));
                    Comm.Parameters.Add(new MySqlParameter("_control", _control));

                    // The procedure runs through a data adapter rather than ExecuteNonQuery, so
                    // any rows it returns are loaded into the local table and are discarded when
                    // the method ends.
                    MySqlDataAdapter adapter = new MySqlDataAdapter(Comm);
                    adapter.Fill(table);
                    Con.Close();
                    UpdateSupervisoryControlsIsGood = true;
                } //using

            } //try
            catch (Exception ex)
            {
                // The error message is written only here and never cleared on success, so read it
                // only when the flag is false.
                UpdateSupervisoryControlsIsGood = false;
                UpdateSupervisoryControlsErrorMessage = ex.Message + "\nFunction : Update Supervisory Controls";
            } //catch
        }

        #endregion
    }
}
