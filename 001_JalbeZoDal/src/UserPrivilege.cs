/*
 * Reads and writes user privilege records in MySQL through two stored procedures, opening a new
 * connection from PublicVariables.ConnectionString on each call. Neither method throws: each
 * catches any exception and reports its outcome through static flag and message fields, which the
 * caller must check after the call. GetUsers returns a filled DataTable, or null on failure.
 * SavePrivilege sends an id, a name, the privilege values as strings and the current user's id.
 * Because these fields are shared static state, each call overwrites the outcome of the previous
 * one.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using JalbeZo.Core;

namespace JalbeZo.Dal
{
    public class UserPrivilege
    {
        /// <summary>
        /// Set to true after a successful GetUsers and to false after a failed one. Read it, or
        /// test the result for null, after each call.
        /// </summary>
        public static Boolean GetPrivilegeIsGood = false;
        public static Boolean SavePrivilegeIsGood = false;

        /// <summary>
        /// Holds the exception text from the last failed GetUsers, followed by a line naming the
        /// function. It is never cleared on success, so it can still show an older error.
        /// </summary>
        public static string GetPrivilegeErrorMessage;
        public static string SavePrivilegeErrorMessage;

        /// <summary>
        /// Reads the shared value on every call, so a change to PublicVariables.ConnectionString
        /// applies to the next connection that is opened.
        /// </summary>
        static string ConnectionString()
        {
            return PublicVariables.ConnectionString;
        }

        #region User Privilege

        /// <summary>
        /// Runs sp_users_privilege_get with no parameters and copies the returned rows into a new
        /// DataTable. Any exception, including failure to open the connection, makes it return
        /// null.
        /// </summary>
        public static DataTable GetUsers()
        {
            DataTable dt = new DataTable();

            try
            {
                using (MySqlConnection connect = new MySqlConnection(ConnectionString()))
                {
                    connect.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_users_privilege_get", connect);
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter sda = new MySqlDataAdapter(cmd);
                    // If the procedure returns no rows, the result is an empty table, not null.
                    sda.Fill(dt);

                    // The using block disposes the connection on both paths, but this explicit
                    // Close is reached only on success.
                    connect.Close();

                    GetPrivilegeIsGood = true;

                    return dt;
                }
            }
            catch (Exception ex)
            {
                GetPrivilegeIsGood = false;
                GetPrivilegeErrorMessage = ex.Message + "\nFunction : Get Privilege";

                return null;
            }
        }

        /// <summary>
        /// Each flag is passed on exactly as given, as a string. This method does not check the
        /// values or the id; it leaves that to the stored procedure. Its only result is the pair
        /// SavePrivilegeIsGood and SavePrivilegeErrorMessage.
        /// </summary>
        public static void SavePrivilege(
            int PrivId,
            string PrivilegeName,
            string CanViewStudentList,
            string CanAccessGrading,
            string CanApproveGrading,
            string CanManageStudentRequest,
            string CanManageSchedules,
            string CanManagePreRegistration,
            string CanManageRegistrarReports,
            string CanReceiveGrading,
            string CanManageFaculties,
            string CanManageStrands,
            string CanAudit,
            string CanManageAccounting,
            string CanManageAccountingSettings,
            string CanManagePayments,
            string CanManageBackendSettings,
            string CanManageIDprinting,
            string CanManageMonitoring,
            string IsProgramChair,
            string IsDeveloper,
            string IsAdministrator,
            string IsGuidance,
            string CanEvaluateEnrollees)
        {
            try
            {
                using (MySqlConnection connect = new MySqlConnection(ConnectionString()))
                {
                    connect.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_users_privilege_save", connect);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // Each name passed here must match a parameter declared by
                    // sp_users_privilege_save.
                    cmd.Parameters.Add(new MySqlParameter("_id", PrivId));
                    cmd.Parameters.Add(new MySqlParameter("_privilege_name", PrivilegeName));
                    cmd.Parameters.Add(new MySqlParameter("_can_view_student_list", CanViewStudentList));
                    cmd.Parameters.Add(new MySqlParameter("_can_access_grading", CanAccessGrading));
                    cmd.Parameters.Add(new MySqlParameter("_can_approve_grading", CanApproveGrading));
                    cmd.Parameters.Add(new MySqlParameter("_can_manage_student_request", CanManageStudentRequest));
                    cmd.Parameters.Add(new MySqlParameter("_can_manage_schedules", CanManageSchedules));
                    cmd.Parameters.Add(new MySqlParameter("_can_manage_pre_registration", CanManagePreRegistration));
                    cmd.Parameters.Add(new MySqlParameter("_can_manage_registrar_reports", CanManageRegistrarReports));
                    cmd.Parameters.Add(new MySqlParameter("_can_receive_grading", CanReceiveGrading));
                    cmd.Parameters.Add(new MySqlParameter("_can_manage_faculties", CanManageFaculties));
                    cmd.Parameters.Add(new MySqlParameter("_can_manage_strands", CanManageStrands));
                    cmd.Parameters.Add(new MySqlParameter("_can_audit", CanAudit));
                    cmd.Parameters.Add(new MySqlParameter("_can_manage_accounting", CanManageAccounting));
                    cmd.Parameters.Add(new MySqlParameter("_can_manage_accounting_settings", CanManageAccountingSettings));
                    cmd.Parameters.Add(new MySqlParameter("_can_manage_payments", CanManagePayments));
                    cmd.Parameters.Add(new MySqlParameter("_can_manage_backend_settings", CanManageBackendSettings));
                    cmd.Parameters.Add(new MySqlParameter("_can_manage_id_printing", CanManageIDprinting));
                    cmd.Parameters.Add(new MySqlParameter("_can_manage_monitoring", CanManageMonitoring));
                    cmd.Parameters.Add(new MySqlParameter("_is_program_chair", IsProgramChair));
                    cmd.Parameters.Add(new MySqlParameter("_is_developer", IsDeveloper));
                    cmd.Parameters.Add(new MySqlParameter("_is_administrator", IsAdministrator));
                    cmd.Parameters.Add(new MySqlParameter("_is_guidance", IsGuidance));
                    cmd.Parameters.Add(new MySqlParameter("_can_evaluate_enrollees", CanEvaluateEnrollees));
                    // Taken from PublicVariables.Users_id at the time of the call, not from an
                    // argument, so it records whichever user is set there.
                    cmd.Parameters.Add(new MySqlParameter("_added_by", PublicVariables.Users_id));

                    // The affected-row count is discarded. Success means only that no exception
                    // was raised, even if no row changed.
                    cmd.ExecuteNonQuery();

                    connect.Close();

                    SavePrivilegeIsGood = true;
                }
            }
            catch (Exception ex)
            {
                SavePrivilegeIsGood = false;
                SavePrivilegeErrorMessage = ex.Message + "\nFunction : Add";
            }
        }

        #endregion User Privilege
    }
}
