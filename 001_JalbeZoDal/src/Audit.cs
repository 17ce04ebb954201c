/*
 * Reads audit log rows from the database through the sp_audit_logs_get stored procedure. Each call
 * uses a fresh connection and returns a DataTable on success. On failure it returns null and
 * records the outcome in a static flag and message pair instead of throwing.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using JalbeZo.Core;

namespace JalbeZo.Dal
{ 
    public class Audit
    {
        #region Fields 

        public static bool GetAuditLogsIsGood = false;
        public static string GetAuditLogsErrorMessage;
        #endregion

        #region Methods 

        private static string ConnectionString()
        {
            string sConString = PublicVariables.ConnectionString;
            return sConString;
        }

        /// <summary>
        /// The two dates and the student id are sent as strings exactly as given, so their format
        /// is whatever the procedure expects. Any exception returns null, sets GetAuditLogsIsGood
        /// false and stores the message with a "Function : Get Audit" suffix.
        /// </summary>
        public static DataTable GetAuditLogs(string _date_from, string _date_to, string _student_id)
        {
            DataTable table = new DataTable();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_audit_logs_get", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.Add(new MySqlParameter("_date_from", _date_from));
                    Comm.Parameters.Add(new MySqlParameter("_date_to", _date_to));
                    Comm.Parameters.Add(new MySqlParameter("_student_id", _student_id));

                    MySqlDataAdapter adapter = new MySqlDataAdapter(Comm);
                    adapter.Fill(table);
                    Con.Close();
                    GetAuditLogsIsGood = true;
                    return table;
                } //using

            } //try
            catch (Exception ex)
            {
                GetAuditLogsIsGood = false;
                GetAuditLogsErrorMessage = ex.Message + "\nFunction : Get Audit";
                return null;
            } //catch
        }

        #endregion
    }
}
