/*
 * Calls MySQL stored procedures for grade entry, batch approval and receiving, rectification of
 * grades, grading settings and the semester grade sheet. Each static method opens its own
 * connection from PublicVariables.ConnectionString, runs its procedure (once, once per row, or
 * once per filled grade cell), closes the connection and reports the outcome through a static
 * IsGood flag and ErrorMessage pair instead of throwing. Readers return the first result table, or
 * null on failure. Writers return nothing, except BatchGradeInsert, which returns an output id or
 * 0. Several methods read the current user from PublicVariables.FacultyID or Users_id at call
 * time, so those must be set before the call.
 */
using System;
using System.Data;
using JalbeZo.Core;
using MySql.Data.MySqlClient;

namespace JalbeZo.Dal
{
    /// <summary>
    /// Every member is static and the class is never instantiated in this code, so the outcome
    /// fields below are shared by all callers in the process, and each call overwrites the result
    /// of the previous call to the same method.
    /// </summary>
    public class Grading
    {
        /// <summary>
        /// Each operation has a flag and message pair. A flag becomes true only after its procedure
        /// finished and false in the catch, and it is not reset when a call starts. A message is
        /// written only on failure and is never cleared, so after a later success it can still hold
        /// an old failure's text; check the flag before reading the message.
        /// </summary>
        public static bool GetForGradingParentIsGood = false;
        public static string GetForGradingParentErrorMessage = null;
        public static bool GetGradingBatchedIsGood = false;
        public static string GetGradingBatchedErrorMessage = null;
        public static bool GetReceivedGradesIsGood = false;
        public static string GetReceivedGradesErrorMessage = null;
        public static bool GetBatchedBreakdownIsGood = false;
        public static string GetBatchedBreakdownErrorMessage = null;
        public static bool ApproveBatchedGradeIsGood = false;
        public static string ApproveBatchedGradeErrorMessage = null;
        public static bool ReceiveBatchedGradeIsGood = false;
        public static string ReceiveBatchedGradeErrorMessage = null;
        public static bool ApproveRectificationIsGood = false;
        public static string ApproveRectificationErrorMessage = null;
        public static bool GetForGradingIsGood = false;
        public static string GetForGradingErrorMessage = null;
        public static bool GetGradingBatchIsGood = false;
        public static string GetGradingBatchErrorMessage = null;
        public static bool GetSubmittedGradesIsGood = false;
        public static string GetSubmittedGradesErrorMessage = null;
        public static bool GetRectificationRequestsIsGood = false;
        public static string GetRectificationRequestsErrorMessage = null;
        public static bool GetForGradingApprovalIsGood = false;
        public static string GetForGradingApprovalErrorMessage = null;
        public static bool GetGradingSettingsIsGood = false;
        public static string GetGradingSettingsErrorMessage = null;
        public static bool GradingSettingsSaveIsGood = false;
        public static string GradingSettingsSaveErrorMessage = null;
        public static bool RequestGradingIsGood = false;
        public static string RequestGradingErrorMessage = null;
        public static bool BatchGradeInsertIsGood = false;
        public static string BatchGradeInsertErrorMessage = null;
        public static bool RectificationRequestIsGood = false;
        public static string RectificationRequestErrorMessage = null;
        public static bool UpdateGradingRequestIsGood = false;
        public static string UpdateGradingRequestErrorMessage = null;
        public static bool RectificatiionChangeIsGood = false;
        public static string RectificatiionChangeErrorMessage = null;
        public static bool GetGradingSheetIsGood = false;
        public static string GetGradingSheetErrorMessage = null;


        /// <summary>
        /// The connection string is read again on every call rather than cached, so a change to
        /// PublicVariables.ConnectionString takes effect on the next connection any method opens.
        /// </summary>
        static String ConnectionString()
        {
            return PublicVariables.ConnectionString;
        }

        /// <summary>
        /// Returns the first table from sp_grading_get_parent for the given instructor id, which is
        /// passed as a string, or null on failure. The pattern here is repeated by every reader
        /// below.
        /// </summary>
        public static DataTable GetForGradingParent(String _instructor_id)
        {
            DataSet ds = new DataSet();
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    // The connection must be open before Fill runs. An open connection is left
                    // open by the data adapter, so the explicit Close and the using block both
                    // apply. On an exception, the using block disposes the connection before the
                    // catch runs.
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_grading_get_parent", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_instructor_id", _instructor_id));

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    // Fill loads every result set the procedure returns into ds, but only
                    // Tables[0] is handed back, so any later result sets are discarded.
                    da.Fill(ds);

                    Connection.Close();

                    GetForGradingParentIsGood = true;

                    // If the procedure returns no result set, ds has no tables and Tables[0]
                    // throws. The catch then sets the flag false and returns null, the same as for
                    // a database error.
                    return ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetForGradingParentIsGood = false;
                // The procedure's error text is kept and a label naming the method is appended.
                // For example, a failure with message "Timeout expired" is stored as "Timeout
                // expired" followed by a new line and "Function : Get Grading Parent".
                GetForGradingParentErrorMessage = ex.Message + "\nFunction : Get Grading Parent";
                return null;
            }
        }

        /// <summary>
        /// Lists batches filtered by _is_approved, which is passed unchanged to
        /// sp_grading_batch_approval_get. The values it accepts and what they select are decided by
        /// the procedure.
        /// </summary>
        public static DataTable GetGradingBatched(int _is_approved)
        {
            DataSet ds = new DataSet();
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_grading_batch_approval_get", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_is_approved", _is_approved));

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(ds);

                    Connection.Close();

                    GetGradingBatchedIsGood = true;

                    return ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetGradingBatchedIsGood = false;
                GetGradingBatchedErrorMessage = ex.Message + "\nFunction : Get Grading Batched";
                return null;
            }
        }

        /// <summary>
        /// Both dates are sent as given, including their time of day. How the range limits are
        /// compared is decided by sp_grading_batch_receiving_get, not here.
        /// </summary>
        public static DataTable GetReceivedGrades(DateTime _date_from, DateTime _date_to)
        {
            DataSet ds = new DataSet();
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_grading_batch_receiving_get", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_date_from", _date_from));
                    cmd.Parameters.Add(new MySqlParameter("_date_to", _date_to));

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(ds);

                    Connection.Close();

                    GetReceivedGradesIsGood = true;

                    return ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetReceivedGradesIsGood = false;
                GetReceivedGradesErrorMessage = ex.Message + "\nFunction : Get Received Grades";
                return null;
            }
        }

        /// <summary>
        /// Returns the rows of one batch from sp_grading_batch_approval_breakdown_get, keyed by the
        /// batch id that GetGradingBatched or GetReceivedGrades rows would supply.
        /// </summary>
        public static DataTable GetBatchedBreakdown(int _grading_batch_id)
        {
            DataSet ds = new DataSet();
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_grading_batch_approval_breakdown_get", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_grading_batch_id", _grading_batch_id));

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(ds);

                    Connection.Close();

                    GetBatchedBreakdownIsGood = true;

                    return ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetBatchedBreakdownIsGood = false;
                GetBatchedBreakdownErrorMessage = ex.Message + "\nFunction : Get Grading Batched Breakdown";
                return null;
            }
        }

        /// <summary>
        /// Marks one batch approved and passes PublicVariables.Users_id, read at call time, as the
        /// acting user. Nothing is returned, so callers must check ApproveBatchedGradeIsGood.
        /// </summary>
        public static void ApproveBatchedGrade(int _batch_id)
        {
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_grading_batch_approve", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_batch_id", _batch_id));
                    cmd.Parameters.Add(new MySqlParameter("_user_id", PublicVariables.Users_id));

                    // The affected-row count from ExecuteNonQuery is not checked, so a batch id
                    // that matches no row still ends with the flag true.
                    cmd.ExecuteNonQuery();

                    Connection.Close();

                    ApproveBatchedGradeIsGood = true;
                }
            }
            catch (Exception ex)
            {
                ApproveBatchedGradeIsGood = false;
                ApproveBatchedGradeErrorMessage = ex.Message + "\nFunction : Approve Grade Batch";
            }
        }

        /// <summary>
        /// Same shape as ApproveBatchedGrade, but it calls sp_grading_batch_receive. The acting
        /// user is again Users_id, and success is reported only through ReceiveBatchedGradeIsGood.
        /// </summary>
        public static void ReceiveBatchedGrade(int _batch_id)
        {
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_grading_batch_receive", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_batch_id", _batch_id));
                    cmd.Parameters.Add(new MySqlParameter("_user_id", PublicVariables.Users_id));

                    cmd.ExecuteNonQuery();

                    Connection.Close();

                    ReceiveBatchedGradeIsGood = true;
                }
            }
            catch (Exception ex)
            {
                ReceiveBatchedGradeIsGood = false;
                ReceiveBatchedGradeErrorMessage = ex.Message + "\nFunction : Receive Grade Batch";
            }
        }

        /// <summary>
        /// Sends a string _mode, the rectification id and the current Users_id to
        /// sp_rectification_requests_approve. Its _mode is a string, while GetRectificationRequests
        /// takes an int _mode, so values are not interchangeable between the two without
        /// conversion.
        /// </summary>
        public static void ApproveRectification(String _mode ,int _rectification_id)
        {
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_rectification_requests_approve", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_mode", _mode));
                    cmd.Parameters.Add(new MySqlParameter("_rectification_id", _rectification_id));
                    cmd.Parameters.Add(new MySqlParameter("_user_id", PublicVariables.Users_id));

                    cmd.ExecuteNonQuery();

                    Connection.Close();

                    ApproveRectificationIsGood = true;
                }
            }
            catch (Exception ex)
            {
                ApproveRectificationIsGood = false;
                ApproveRectificationErrorMessage = ex.Message + "\nFunction : Approve Rectification";
            }
        }

        /// <summary>
        /// The instructor is always PublicVariables.FacultyID and is not a parameter, so results
        /// are scoped to the current faculty user. Note the argument order: year level, then
        /// section, then subject.
        /// </summary>
        public static DataTable GetForGrading(int _year_level, int _section, int _course_subject_id)
        {
            DataSet ds = new DataSet();
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_grading_get", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_instructor_id", PublicVariables.FacultyID));
                    cmd.Parameters.Add(new MySqlParameter("_year_level", _year_level));
                    cmd.Parameters.Add(new MySqlParameter("_section", _section));
                    cmd.Parameters.Add(new MySqlParameter("_course_subject_id", _course_subject_id));

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(ds);

                    Connection.Close();

                    GetForGradingIsGood = true;

                    return ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetForGradingIsGood = false;
                // The label appended here is only "Get", so the stored message names no method
                // beyond that.
                GetForGradingErrorMessage = ex.Message + "\nFunction : Get";
                return null;
            }
        }

        /// <summary>
        /// Takes section before year level, the reverse of GetForGrading. Positional callers must
        /// follow this order, or the two values are swapped without any error.
        /// </summary>
        public static DataTable GetGradingBatch(int _section, int _year_level)
        {
            DataSet ds = new DataSet();
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_grading_batch_get", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_section", _section));
                    cmd.Parameters.Add(new MySqlParameter("_year_level", _year_level));

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(ds);

                    Connection.Close();

                    GetGradingBatchIsGood = true;

                    return ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetGradingBatchIsGood = false;
                GetGradingBatchErrorMessage = ex.Message + "\nFunction : Get Grading Batch";
                return null;
            }
        }

        /// <summary>
        /// Returns the grade rows filed under one batch id from
        /// sp_subject_attended_grading_approval_get. These are the rows RequestGrading inserts with
        /// a matching batch control id, if the procedure links them that way.
        /// </summary>
        public static DataTable GetSubmittedGrades(int _grade_batch_id)
        {
            DataSet ds = new DataSet();
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_subject_attended_grading_approval_get", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_grade_batch_id", _grade_batch_id));

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(ds);

                    Connection.Close();

                    GetSubmittedGradesIsGood = true;

                    return ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetSubmittedGradesIsGood = false;
                GetSubmittedGradesErrorMessage = ex.Message + "\nFunction : Get Submitted Grades";
                return null;
            }
        }

        /// <summary>
        /// Faculty id and an int mode are both passed unchanged. Filtering by mode is done inside
        /// sp_rectification_requests_get.
        /// </summary>
        public static DataTable GetRectificationRequests(Int32 _faculty_id, int _mode)
        {
            DataSet ds = new DataSet();
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_rectification_requests_get", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_faculty_id", _faculty_id));
                    cmd.Parameters.Add(new MySqlParameter("_mode", _mode));

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(ds);

                    Connection.Close();

                    GetRectificationRequestsIsGood = true;

                    return ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetRectificationRequestsIsGood = false;
                GetRectificationRequestsErrorMessage = ex.Message + "\nFunction : Get Rectification Requests";
                return null;
            }
        }

        /// <summary>
        /// Despite the approval-sounding procedure name sp_grading_approve, this method reads: it
        /// fills and returns a table. The _instrurtor_id argument is bound to the procedure
        /// parameter named _instructor_id.
        /// </summary>
        public static DataTable GetForGradingApproval(int _instrurtor_id)
        {
            DataSet ds = new DataSet();
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_grading_approve", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_instructor_id", _instrurtor_id));

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(ds);

                    Connection.Close();

                    GetForGradingApprovalIsGood = true;

                    return ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetForGradingApprovalIsGood = false;
                GetForGradingApprovalErrorMessage = ex.Message + "\nFunction : Get For Approval";
                return null;
            }
        }

        /// <summary>
        /// Takes no arguments. The returned table holds whatever sp_grading_control_get selects, or
        /// null on failure.
        /// </summary>
        public static DataTable GetGradingSettings()
        {
            DataSet ds = new DataSet();
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_grading_control_get", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(ds);

                    Connection.Close();

                    GetGradingSettingsIsGood = true;

                    return ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetGradingSettingsIsGood = false;
                GetGradingSettingsErrorMessage = ex.Message + "\nFunction : Get Grading Controls";
                return null;
            }
        }

        /// <summary>
        /// Saves a status and a term through sp_grading_batch_update. No id is passed, so which
        /// rows change is decided by the procedure. This is not the procedure GetGradingSettings
        /// reads from.
        /// </summary>
        public static void GradingSettingsSave(int _status,String _term)
        {
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_grading_batch_update", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_status", _status));
                    cmd.Parameters.Add(new MySqlParameter("_term", _term));

                    cmd.ExecuteNonQuery();

                    Connection.Close();

                    GradingSettingsSaveIsGood = true;
                }
            }
            catch (Exception ex)
            {
                GradingSettingsSaveIsGood = false;
                GradingSettingsSaveErrorMessage = ex.Message + "\nFunction : Gradings Settings Save";
            }
        }

        /// <summary>
        /// Sends each filled grade cell of dt as its own procedure call, tagged with
        /// _batch_control_id and the current FacultyID. Example: a row with 12 in column 0, "1.5"
        /// in column 6 and "2.0" in column 8, and the other grade columns empty, makes two calls:
        /// grade "1.5" with type "0", and grade "2.0" with type 2, both for id 12.
        /// </summary>
        public static void RequestGrading(DataTable dt,int _batch_control_id)
        {
            try
            {
                using (MySqlConnection Conn = new MySqlConnection(ConnectionString()))
                {
                    // One open connection serves every command in the loop. No transaction is
                    // opened here, so when a call throws, the loop stops and calls already made
                    // are not rolled back by this method. The flag then reads false even though
                    // some grades were sent.
                    Conn.Open();

                    // Each row can send up to five grade requests, one per non-empty grade column 6 to 10,
                    // all under the same subject_attended id from column 0. Columns are read by
                    // position, so the caller's table must keep this column order.
                    foreach (DataRow rw in dt.Rows)
                    {
                        // DBNull.ToString() gives an empty string, so both null and empty cells
                        // are skipped. A cell holding only spaces is not empty and is sent as a
                        // grade. A table with fewer than eleven columns throws on this index,
                        // which the catch reports.
                        if (!String.IsNullOrEmpty(rw[6].ToString()))
                        {
                            MySqlCommand request1 = new MySqlCommand("sp_subject_attended_grading_approval_request", Conn);
                            request1.CommandType = CommandType.StoredProcedure;

                            request1.Parameters.Add(new MySqlParameter("_subject_attended_id", rw[0].ToString()));
                            request1.Parameters.Add(new MySqlParameter("_grade", rw[6].ToString()));
                            // This grade type is sent as the string "0", while the other columns
                            // send integers 1 to 4; the connector converts both to the
                            // procedure's parameter type.
                            request1.Parameters.Add(new MySqlParameter("_grade_type", "0"));
                            request1.Parameters.Add(new MySqlParameter("_batch_control_id", _batch_control_id));
                            request1.Parameters.Add(new MySqlParameter("_faculty_id", PublicVariables.FacultyID));

                            request1.ExecuteNonQuery();
                        }
                        // The blocks for columns 7 to 10 repeat the column 6 block with grade
                        // types 1 to 4 in column order. A change to the parameter list has to be
                        // made in all five blocks.
                        if (!String.IsNullOrEmpty(rw[7].ToString()))
                        {
                            MySqlCommand request1 = new MySqlCommand("sp_subject_attended_grading_approval_request", Conn);
                            request1.CommandType = CommandType.StoredProcedure;

                            request1.Parameters.Add(new MySqlParameter("_subject_attended_id", rw[0].ToString()));
                            request1.Parameters.Add(new MySqlParameter("_grade", rw[7].ToString()));
                            request1.Parameters.Add(new MySqlParameter("_grade_type", 1));
                            request1.Parameters.Add(new MySqlParameter("_batch_control_id", _batch_control_id));
                            request1.Parameters.Add(new MySqlParameter("_faculty_id", PublicVariables.FacultyID));

                            request1.ExecuteNonQuery();
                        }
                        if (!String.IsNullOrEmpty(rw[8].ToString()))
                        {
                            MySqlCommand request1 = new MySqlCommand("sp_subject_attended_grading_approval_request", Conn);
                            request1.CommandType = CommandType.StoredProcedure;

                            request1.Parameters.Add(new MySqlParameter("_subject_attended_id", rw[0].ToString()));
                            request1.Parameters.Add(new MySqlParameter("_grade", rw[8].ToString()));
                            request1.Parameters.Add(new MySqlParameter("_grade_type", 2));
                            request1.Parameters.Add(new MySqlParameter("_batch_control_id", _batch_control_id));
                            request1.Parameters.Add(new MySqlParameter("_faculty_id", PublicVariables.FacultyID));

                            request1.ExecuteNonQuery();
                        }
                        if (!String.IsNullOrEmpty(rw[9].ToString()))
                        {
                            MySqlCommand request1 = new MySqlCommand("sp_subject_attended_grading_approval_request", Conn);
                            request1.CommandType = CommandType.StoredProcedure;

                            request1.Parameters.Add(new MySqlParameter("_subject_attended_id", rw[0].ToString()));
                            request1.Parameters.Add(new MySqlParameter("_grade", rw[9].ToString()));
                            request1.Parameters.Add(new MySqlParameter("_grade_type", 3));
                            request1.Parameters.Add(new MySqlParameter("_batch_control_id", _batch_control_id));
                            request1.Parameters.Add(new MySqlParameter("_faculty_id", PublicVariables.FacultyID));

                            request1.ExecuteNonQuery();
                        }
                        if (!String.IsNullOrEmpty(rw[10].ToString()))
                        {
                            MySqlCommand request1 = new MySqlCommand("sp_subject_attended_grading_approval_request", Conn);
                            request1.CommandType = CommandType.StoredProcedure;

                            request1.Parameters.Add(new MySqlParameter("_subject_attended_id", rw[0].ToString()));
                            request1.Parameters.Add(new MySqlParameter("_grade", rw[10].ToString()));
                            request1.Parameters.Add(new MySqlParameter("_grade_type", 4));
                            request1.Parameters.Add(new MySqlParameter("_batch_control_id", _batch_control_id));
                            request1.Parameters.Add(new MySqlParameter("_faculty_id", PublicVariables.FacultyID));

                            request1.ExecuteNonQuery();
                        }
                    }

                    Conn.Close();

                    // The flag is set only after every row and every cell has been sent. An empty
                    // table sends nothing and still reports success.
                    RequestGradingIsGood = true;

                }
            }
            catch (Exception ex)
            {
                RequestGradingIsGood = false;
                RequestGradingErrorMessage = ex.Message + "\nFunction : Request Grading";
            }
        }

        /// <summary>
        /// Creates a grading batch row and returns the int the procedure writes to its last_id
        /// output parameter. On failure it returns 0, so a 0 means failure only when
        /// BatchGradeInsertIsGood is false.
        /// </summary>
        public static int BatchGradeInsert(String _control_number,int _faculty_id,int _class_schedule_id,int _is_submitted)
        {
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_grading_batch_insert", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_control_number", _control_number));
                    cmd.Parameters.Add(new MySqlParameter("_faculty_id", _faculty_id));
                    cmd.Parameters.Add(new MySqlParameter("_class_schedule_id", _class_schedule_id));
                    cmd.Parameters.Add(new MySqlParameter("_is_submitted", _is_submitted));
                    // The name "last_id" must match the procedure's OUT parameter. Its type is
                    // fixed to Int32 here, and Direction.Output makes the connector read the value
                    // back after execution.
                    MySqlParameter outID = new MySqlParameter("last_id", MySqlDbType.Int32);
                    outID.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(outID);

                    cmd.ExecuteNonQuery();

                    // Value is read only after ExecuteNonQuery, because output values are filled
                    // when the call completes. If the procedure leaves it DBNull, Convert.ToInt32
                    // throws and the method returns 0.
                    int last_id = Convert.ToInt32(outID.Value);

                    Connection.Close();

                    BatchGradeInsertIsGood = true;

                    return last_id;
                }
            }
            catch (Exception ex)
            {
                BatchGradeInsertIsGood = false;
                BatchGradeInsertErrorMessage = ex.Message + "\nFunction : Batch Grade Insert";
                return 0;
            }
        }

        /// <summary>
        /// Inserts one rectification request with the old and new grade as strings and the batch to
        /// move it to. Each parameter name below must match sp_rectification_request_insert's own
        /// parameter names.
        /// </summary>
        public static void RectificationRequest(int _subject_attended_grading_approval_id, String _remarks, int _added_by, String _grade_from, String _grade_to,int _new_batch_id)
        {
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_rectification_request_insert", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_subject_attended_grading_approval_id", _subject_attended_grading_approval_id));
                    cmd.Parameters.Add(new MySqlParameter("_remarks", _remarks));
                    cmd.Parameters.Add(new MySqlParameter("_grade_from", _grade_from));
                    cmd.Parameters.Add(new MySqlParameter("_grade_to", _grade_to));
                    cmd.Parameters.Add(new MySqlParameter("_added_by", _added_by));
                    cmd.Parameters.Add(new MySqlParameter("_new_batch_id", _new_batch_id));

                    cmd.ExecuteNonQuery();

                    Connection.Close();

                    // Reports success once the insert call returns. Whether the request row was
                    // actually written is not checked here.
                    RectificationRequestIsGood = true;
                }
            }
            catch (Exception ex)
            {
                RectificationRequestIsGood = false;
                RectificationRequestErrorMessage = ex.Message + "\nFunction : Rectification Request";
            }
        }

        /// <summary>
        /// Runs sp_grading_status_update once per row of dt, reading each row's "id" column by name
        /// rather than by position as RequestGrading does. A table without an "id" column throws on
        /// the first row, before any update is sent.
        /// </summary>
        public static void UpdateGradingRequest(DataTable dt,int _mode)
        {
            try
            {
                using (MySqlConnection Conn = new MySqlConnection(ConnectionString()))
                {
                    Conn.Open();

                    foreach (DataRow rw in dt.Rows)
                    {
                        MySqlCommand update = new MySqlCommand("sp_grading_status_update", Conn);
                        update.CommandType = CommandType.StoredProcedure;
                        update.Parameters.Add(new MySqlParameter("_id", rw["id"].ToString()));
                        update.Parameters.Add(new MySqlParameter("_mode", _mode));
                        // Uses FacultyID when its string form is non-empty, and otherwise
                        // Users_id. Example: if FacultyID prints as "" and Users_id is 7, then 7
                        // is sent as _instructor_id.
                        update.Parameters.Add(new MySqlParameter("_instructor_id", (PublicVariables.FacultyID.ToString() != "" ? PublicVariables.FacultyID : PublicVariables.Users_id)));
                        update.ExecuteNonQuery();
                    }

                    Conn.Close();

                    // As in RequestGrading, rows updated before a failure are not undone by this
                    // method, and an empty table still sets the flag true.
                    UpdateGradingRequestIsGood = true;
                }
            }
            catch (Exception ex)
            {
                UpdateGradingRequestIsGood = false;
                UpdateGradingRequestErrorMessage = ex.Message + "\nFunction : Request Grading";
            }
        }

        /// <summary>
        /// Sends a record id, the new grade text and _sag_id unchanged to
        /// sp_rectification_of_grades_update. The procedure decides which rows those ids touch.
        /// </summary>
        public static void RectificatiionChange(int _id,String _grade,int _sag_id)
        {
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_rectification_of_grades_update", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_id", _id));
                    cmd.Parameters.Add(new MySqlParameter("_grade", _grade));
                    cmd.Parameters.Add(new MySqlParameter("_sag_id", _sag_id));

                    cmd.ExecuteNonQuery();

                    Connection.Close();

                    RectificatiionChangeIsGood = true;
                }
            }
            catch (Exception ex)
            {
                RectificatiionChangeIsGood = false;
                RectificatiionChangeErrorMessage = ex.Message + "\nFunction : Rectification Request Change Grade";
            }
        }

        /// <summary>
        /// Unlike the other readers, this fills a DataTable directly, so only the first result set
        /// is loaded. A procedure that returns no rows gives an empty table rather than null.
        /// _year_level is a string here, whereas other methods take it as an int.
        /// </summary>
        public static DataTable GetGradingSheet(String _student_id, int _semester, int _acad_id, String _year_level)
        {
            DataTable dt = new DataTable();
            try
            {
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString()))
                {
                    Connection.Open();

                    MySqlCommand cmd = new MySqlCommand("sp_sem_grade_get", Connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_student_id", _student_id));
                    cmd.Parameters.Add(new MySqlParameter("_semester", _semester));
                    cmd.Parameters.Add(new MySqlParameter("_acad_id", _acad_id));
                    cmd.Parameters.Add(new MySqlParameter("_year_level", _year_level));

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(dt);

                    Connection.Close();

                    GetGradingSheetIsGood = true;

                    // An empty table here is a success. Only null, with GetGradingSheetIsGood
                    // false, signals a failure.
                    return dt;
                }
            }
            catch (Exception ex)
            {
                GetGradingSheetIsGood = false;
                GetGradingSheetErrorMessage = ex.Message + "\nFunction : Get Grading Sheet";
                return null;
            }
        }
    }
}
