/*
 * Reads and writes student, enrollment, pre-registration, checklist, picture and report data in
 * MySQL, with each call running stored procedures. Every public static method opens its own
 * connection from ConnectionString(), runs one procedure (or one per row for the table-driven
 * updates), and returns a DataTable, DataSet, new id or nothing. Failures are never thrown to the
 * caller: each method catches the exception, sets its own static success flag to false, and stores
 * the exception text with a "Function : ..." label in its paired message field. Those flag and
 * message pairs are the only shared state, so callers must check a method's flag right after
 * calling it, before any other call to the same method overwrites it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data;
using MySql.Data.MySqlClient;
using JalbeZo.Core;

namespace JalbeZo.Dal
{
    /// <summary>
    /// Every member is static, so no instance is needed and all callers in the process share the
    /// result fields below.
    /// </summary>
    public class Students
    {
        /// <summary>
        /// Each method owns one flag and message pair. On success the flag becomes true, and for
        /// most query methods the message is also emptied. On failure the flag becomes false and
        /// the message holds the exception text plus a "Function : ..." label.
        /// </summary>
        public static bool GetIsSuccessfull = false;
        public static string GetErrorMessage = string.Empty;
        public static bool GetCheckListSuccessfull = false;
        public static string GetCheckListErrorMessage = string.Empty;
        public static bool SaveChecklistSuccessful = false;
        /// <summary>
        /// Messages declared without an initializer start as null, and the methods that own them
        /// only ever write them on failure, so after a later success they still hold the last
        /// failure's text; read a message only when its flag is false. GetStudentImageErrorMessage
        /// and GetForTorErrorMessage behave the same way, because their methods do not reset them
        /// on success either.
        /// </summary>
        public static string SaveChecklistErrorMessage;
        public static bool EvaluateEnrolleeSuccessful = false;
        public static string EvaluateEnrolleeErrorMessage;
        public static bool UpdateEnrolleeIDSuccessful = false;
        public static string UpdateEnrolleeIDErrorMessage;
        public static bool UpdateScoresSuccessful = false;
        public static string UpdateScoresErrorMessage;
        public static bool DeactivateChecklistSuccessful = false;
        public static string DeactivateChecklistErrorMessage;
        public static bool GetDraftListIsSuccessfull = false;
        public static string GetDraftListErrorMessage = string.Empty;
        public static bool LoadDropDownsIsGood = false;
        public static string LoadDropDownErr = String.Empty;
        public static bool GetForGraphIsSuccessfull = false;
        public static string GetForGraphErrorMessage = string.Empty;
        public static bool AddStudentIsGood = false;
        public static string AddStudentErrorMessage;
        public static bool EnrollStudentIsGood = false;
        public static string EnrollmentErrorMessage;
        public static bool UpdateStudentIsGood = false;
        public static string UpdateStudentErrorMessage;
        public static bool DeactivateStudentIsGood = false;
        public static string DeactivateStudentErrorMessage;
        public static bool GetInfoIsSuccessfull = false;
        public static string GetInfoErrorMessage = string.Empty;
        public static bool PreRegStudentsGetIsSuccessfull = false;
        public static string PreRegStudentsGetErrorMessage = string.Empty;
        public static bool SaveExaminerIsGood = false;
        public static string SaveExaminerErrorMessage = string.Empty;
        public static bool GetClassListsIsGood = false;
        public static string GetClassListsErrorMessage = string.Empty;
        public static bool StudentsImageSaveIsGood = false;
        public static string StudentsImageSaveErrorMessage;
        public static bool GetStudentImageIsSuccessfull = false;
        public static string GetStudentImageErrorMessage = string.Empty;
        public static bool GetForTorIsSuccessfull = false;
        public static string GetForTorErrorMessage = string.Empty;
        public static bool GetOtherReportsGetIsSuccessfull = false;
        public static string GetOtherReportsGetErrorMessage = string.Empty;
        public static bool GetCORIsSuccessfull = false;
        public static string GetCORErrorMessage = string.Empty;
        public static bool GetOtherReportsforGraduatingGetIsSuccessfull = false;
        public static string GetOtherReportsforGraduatingGetErrorMessage = string.Empty;
        public static bool BulkEnrollmentSuccessful = false;
        public static string BulkEnrollmentErrorMessage;

        /// <summary>
        /// Builds the connection string for every method here by appending an option that lets
        /// MySQL zero dates such as 0000-00-00 be read without a conversion error.
        /// </summary>
        private static string ConnectionString()
        {
            // The option is appended with no separator, so PublicVariables.ConnectionString must
            // already end with a semicolon for the result to parse as a separate key.
            return PublicVariables.ConnectionString + "Allow zero DATETIME = TRUE";
        }

        /// <summary>
        /// Passes the four filters straight to sp_students_get and returns its first result set. It
        /// returns null, not an empty table, when the call fails, so a null result means an error
        /// and a zero-row table means no match.
        /// </summary>
        public static DataTable GetList(string _course_id, string _academic_year_id, string _year_lvl, int _is_free_tuition)
        {
            DataTable DT = new DataTable();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    // The connection is opened before Fill, so the adapter leaves it open; the
                    // explicit Close and the using block both end it.
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_students_get", conn);

                    cmd.Parameters.Add(new MySqlParameter("_course_id", _course_id));
                    cmd.Parameters.Add(new MySqlParameter("_academic_year_id", _academic_year_id));
                    cmd.Parameters.Add(new MySqlParameter("_year_lvl", _year_lvl));
                    cmd.Parameters.Add(new MySqlParameter("_is_free_tuition", _is_free_tuition));
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    // Filling a DataTable keeps only the procedure's first result set.
                    adpt.Fill(DT);
                    conn.Close();

                    GetIsSuccessfull = true;
                    GetErrorMessage = string.Empty;
                    return DT;
                }
            }
            catch (Exception ex)
            {
                GetIsSuccessfull = false;
                GetErrorMessage = ex.Message + "\nFunction : Get Student List";
                // Null here tells the caller to read GetErrorMessage; GetIsSuccessfull is false at
                // the same moment.
                return null;
            }
        }

        /// <summary>
        /// Returns every row from sp_enrollment_checklist_get, takes no filter, and reports through
        /// the GetCheckList pair.
        /// </summary>
        public static DataTable GetCheckList()
        {
            DataTable DT = new DataTable();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_enrollment_checklist_get", conn);

                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    adpt.Fill(DT);
                    conn.Close();

                    GetCheckListSuccessfull = true;
                    GetCheckListErrorMessage = string.Empty;
                    return DT;
                }
            }
            catch (Exception ex)
            {
                GetCheckListSuccessfull = false;
                GetCheckListErrorMessage = ex.Message + "\nFunction : Get CheckList";
                return null;
            }
        }

        /// <summary>
        /// Sends one checklist item to sp_enrollment_checklist_save, stamping it with
        /// PublicVariables.Users_id, so that id must be set before calling. It returns nothing, so
        /// the only outcome is SaveChecklistSuccessful and its message.
        /// </summary>
        public static void SaveChecklist(int _id, string _name, int _is_required)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_enrollment_checklist_save", conn);
                    cmd.CommandType = CommandType.StoredProcedure;


                    cmd.Parameters.Add(new MySqlParameter("_id", _id));
                    cmd.Parameters.Add(new MySqlParameter("_name", _name));
                    cmd.Parameters.Add(new MySqlParameter("_is_required", _is_required));
                    cmd.Parameters.Add(new MySqlParameter("_added_by", PublicVariables.Users_id));

                    cmd.ExecuteNonQuery();
                    conn.Close();
                    // Set only after ExecuteNonQuery returns. The message is left untouched on
                    // success.
                    SaveChecklistSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                SaveChecklistSuccessful = false;
                SaveChecklistErrorMessage = ex.Message + "\nFunction : Save CheckList";
            }
        }

        /// <summary>
        /// Runs sp_pre_registration_evaluate for one pre-registration id, recording
        /// PublicVariables.Users_id as the user who did it.
        /// </summary>
        public static void EvaluateEnrollee(int _id)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_pre_registration_evaluate", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("_id", _id));
                    cmd.Parameters.Add(new MySqlParameter("_added_by", PublicVariables.Users_id));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    EvaluateEnrolleeSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                EvaluateEnrolleeSuccessful = false;
                EvaluateEnrolleeErrorMessage = ex.Message + "\nFunction : Evaluate Enrollee";
            }
        }

        /// <summary>
        /// Hands the pre-registration id and the enrollee id to sp_pre_registration_update_id. No
        /// user id is sent with this call.
        /// </summary>
        public static void UpdateEnrolleeID(int _id, int _enrollee_id)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_pre_registration_update_id", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("_id", _id));
                    cmd.Parameters.Add(new MySqlParameter("_enrollee_id", _enrollee_id));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    UpdateEnrolleeIDSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                UpdateEnrolleeIDSuccessful = false;
                UpdateEnrolleeIDErrorMessage = ex.Message + "\nFunction : Update Enrollee";
            }
        }

        /// <summary>
        /// Writes one score per row of dtScores by calling sp_preregistration_update_scores once
        /// per row over a single open connection. Each row must have "id" and "exam_score" columns.
        /// For example, rows (5, 88) and (6, 91) produce two calls with "_id" "5"/"6" and "_score"
        /// "88"/"91".
        /// </summary>
        public static void UpdateScores(DataTable dtScores)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();

                    // The rows are not wrapped in a transaction here. If the third row fails, the
                    // first two have already been executed, the loop stops, and the flag reports
                    // failure for the whole table.
                    foreach (DataRow row in dtScores.Rows)
                    {
                        MySqlCommand cmd = new MySqlCommand("sp_preregistration_update_scores", conn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Both values are sent as text through ToString. A DBNull cell becomes an
                        // empty string, and a missing column throws, which lands in the catch.
                        cmd.Parameters.Add(new MySqlParameter("_id", row["id"].ToString()));
                        cmd.Parameters.Add(new MySqlParameter("_score", row["exam_score"].ToString()));
                        cmd.ExecuteNonQuery();
                    }

                    conn.Close();
                    // Reached only after every row ran, and also for an empty table, which makes
                    // no calls.
                    UpdateScoresSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                UpdateScoresSuccessful = false;
                UpdateScoresErrorMessage = ex.Message + "\nFunction : Update Scores";
            }
        }

        /// <summary>
        /// Passes one checklist id to sp_enrollment_checklist_deactivate; the outcome is only
        /// visible through DeactivateChecklistSuccessful.
        /// </summary>
        public static void DeactivateCheckList(int _id)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_enrollment_checklist_deactivate", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("_id", _id));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    DeactivateChecklistSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                DeactivateChecklistSuccessful = false;
                DeactivateChecklistErrorMessage = ex.Message + "\nFunction : Deactivate CheckList";
            }
        }

        /// <summary>
        /// Returns the first result set of sp_students_drafts_get, or null on failure, with the
        /// GetDraftList pair updated to match.
        /// </summary>
        public static DataTable GetDraftList()
        {
            DataTable DT = new DataTable();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_students_drafts_get", conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    adpt.Fill(DT);
                    conn.Close();

                    GetDraftListIsSuccessfull = true;
                    GetDraftListErrorMessage = string.Empty;

                    return DT;
                }
            }
            catch (Exception ex)
            {
                GetDraftListIsSuccessfull = false;
                GetDraftListErrorMessage = ex.Message + "\nFunction : Get Student Draft List";
                return null;
            }
        }

        /// <summary>
        /// Uses a DataSet because the procedure can return several result sets. The adapter names
        /// them Table, Table1, Table2 and so on in the order returned, so callers pick lists by
        /// position.
        /// </summary>
        public static DataSet GetDropdowns()
        {
            DataSet DS = new DataSet();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_dropdown_get", conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    adpt.Fill(DS);
                    conn.Close();

                    // LoadDropDownErr is reset here, so unlike the write methods its message is
                    // empty after a success.
                    LoadDropDownsIsGood = true;
                    LoadDropDownErr = String.Empty;

                    return DS;
                }
            }
            catch (Exception ex)
            {
                LoadDropDownsIsGood = false;
                LoadDropDownErr = ex.Message + "\nFunction : Get Drop Down Data";
                return null;
            }
        }

        /// <summary>
        /// Returns every result set of sp_for_monitoring_get for one course and academic year, or
        /// null on failure.
        /// </summary>
        public static DataSet GetForGraph(string _course_id, string _academic_year_id)
        {
            DataSet DS = new DataSet();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_for_monitoring_get", conn);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("_course_id", _course_id));
                    cmd.Parameters.Add(new MySqlParameter("_academic_year_id", _academic_year_id));

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    adpt.Fill(DS);
                    conn.Close();

                    GetForGraphIsSuccessfull = true;
                    GetForGraphErrorMessage = string.Empty;

                    return DS;
                }
            }
            catch (Exception ex)
            {
                GetForGraphIsSuccessfull = false;
                GetForGraphErrorMessage = ex.Message + "\nFunction : Get For Graph";
                return null;
            }
        }

        /// <summary>
        /// Sends the eighteen values to sp_students_add in the order given. Age arrives separately
        /// from the birth date and is not derived here, so the caller keeps the two consistent. The
        /// meaning of _mode is left to the procedure.
        /// </summary>
        public static void AddNewStudent(string _student_id, string _last_name, string _first_name, string _middle_name,
                                         DateTime _birth_date, int _age, string _gender, string _mobile_no, string _address,
                                         string _email, string _house_no, string _street, string _brgy_id,
                                         string _parent_name, string _parent_mobile_no, string _last_school_attended, string year_graduated, int _mode)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_students_add", conn);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("_student_id", _student_id));
                    cmd.Parameters.Add(new MySqlParameter("_last_name", _last_name));
                    cmd.Parameters.Add(new MySqlParameter("_first_name", _first_name));
                    cmd.Parameters.Add(new MySqlParameter("_middle_name", _middle_name));
                    cmd.Parameters.Add(new MySqlParameter("_birth_date", _birth_date));
                    cmd.Parameters.Add(new MySqlParameter("_age", _age));
                    cmd.Parameters.Add(new MySqlParameter("_gender", _gender));
                    cmd.Parameters.Add(new MySqlParameter("_mobile_no", _mobile_no));
                    cmd.Parameters.Add(new MySqlParameter("_address", _address));
                    cmd.Parameters.Add(new MySqlParameter("_email", _email));
                    cmd.Parameters.Add(new MySqlParameter("_house_no", _house_no));
                    cmd.Parameters.Add(new MySqlParameter("_street", _street));
                    cmd.Parameters.Add(new MySqlParameter("_brgy_id", _brgy_id));
                    cmd.Parameters.Add(new MySqlParameter("_parent_name", _parent_name));
                    cmd.Parameters.Add(new MySqlParameter("_parent_mobile_no", _parent_mobile_no));
                    cmd.Parameters.Add(new MySqlParameter("_last_school_attended", _last_school_attended));
                    // The C# parameter has no leading underscore but is bound to the procedure's
                    // "_year_graduated".
                    cmd.Parameters.Add(new MySqlParameter("_year_graduated", year_graduated));
                    cmd.Parameters.Add(new MySqlParameter("_mode", _mode));

                    cmd.ExecuteNonQuery();

                    conn.Close();

                    // Flag only; AddStudentErrorMessage keeps any earlier failure text.
                    AddStudentIsGood = true;
                }
            }
            catch (Exception ex)
            {
                AddStudentIsGood = false;
                AddStudentErrorMessage = ex.Message + "\nFunction : Add Students";
            }
        }

        /// <summary>
        /// Registers an enrollment through sp_students_enrollment and returns the id the procedure
        /// reports in its OUT parameter. On any failure it returns 0 with EnrollStudentIsGood
        /// false, so callers treat 0 as no record. The current user is recorded from
        /// PublicVariables.Users_id.
        /// </summary>
        public static int EnrollStudent(int _academic_year_id, int _year_level, string _semester,
               int _course_id, string _enrollment_type, string _previous_course, string _family_name,
               string _first_name, string _middle_name, DateTime _date_of_birth, string _place_of_birth,
               string _sex, double _height, double _weight, string _citizenship, string _religion,
               string _contact_no, string _email_address, string _father_name, string _mother_name,
               string _civil_status, string _name_of_spouse, int _present_address_brgy_id, int _permanent_address_brgy_id, string _scholarship_applied,
               int _is_free_tuition, string _contact_person_name, string _contact_person_no, int _contact_person_address_brgy_id,
               string _primary_school_graduated, string _primary_school_year, string _secondary_school_graduated, string _secondary_school_year,
               string _last_school_attended, string _last_school_attended_year, string _isFinalized)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_students_enrollment", conn);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("_academic_year_id", _academic_year_id));
                    cmd.Parameters.Add(new MySqlParameter("_year_level", _year_level));
                    cmd.Parameters.Add(new MySqlParameter("_semester", _semester));
                    cmd.Parameters.Add(new MySqlParameter("_course_id", _course_id));
                    cmd.Parameters.Add(new MySqlParameter("_enrollment_type", _enrollment_type));
                    cmd.Parameters.Add(new MySqlParameter("_previous_course", _previous_course));
                    cmd.Parameters.Add(new MySqlParameter("_family_name", _family_name));
                    cmd.Parameters.Add(new MySqlParameter("_first_name", _first_name));
                    cmd.Parameters.Add(new MySqlParameter("_middle_name", _middle_name));
                    cmd.Parameters.Add(new MySqlParameter("_date_of_birth", _date_of_birth));
                    cmd.Parameters.Add(new MySqlParameter("_place_of_birth", _place_of_birth));
                    cmd.Parameters.Add(new MySqlParameter("_sex", _sex));
                    cmd.Parameters.Add(new MySqlParameter("_height", _height));
                    cmd.Parameters.Add(new MySqlParameter("_weight", _weight));
                    cmd.Parameters.Add(new MySqlParameter("_citizenship", _citizenship));
                    cmd.Parameters.Add(new MySqlParameter("_religion", _religion));
                    cmd.Parameters.Add(new MySqlParameter("_contact_no", _contact_no));
                    cmd.Parameters.Add(new MySqlParameter("_email_address", _email_address));
                    cmd.Parameters.Add(new MySqlParameter("_father_name", _father_name));
                    cmd.Parameters.Add(new MySqlParameter("_mother_name", _mother_name));
                    cmd.Parameters.Add(new MySqlParameter("_civil_status", _civil_status));
                    cmd.Parameters.Add(new MySqlParameter("_name_of_spouse", _name_of_spouse));
                    cmd.Parameters.Add(new MySqlParameter("_present_address_brgy_id", _present_address_brgy_id));
                    cmd.Parameters.Add(new MySqlParameter("_permanent_address_brgy_id", _permanent_address_brgy_id));
                    cmd.Parameters.Add(new MySqlParameter("_scholarship_applied", _scholarship_applied));
                    cmd.Parameters.Add(new MySqlParameter("_is_free_tuition", _is_free_tuition));
                    cmd.Parameters.Add(new MySqlParameter("_contact_person_name", _contact_person_name));
                    cmd.Parameters.Add(new MySqlParameter("_contact_person_no", _contact_person_no));
                    cmd.Parameters.Add(new MySqlParameter("_contact_person_address_brgy_id", _contact_person_address_brgy_id));
                    cmd.Parameters.Add(new MySqlParameter("_primary_school_graduated", _primary_school_graduated));
                    cmd.Parameters.Add(new MySqlParameter("_primary_school_year", _primary_school_year));
                    cmd.Parameters.Add(new MySqlParameter("_secondary_school_graduated", _secondary_school_graduated));
                    cmd.Parameters.Add(new MySqlParameter("_secondary_school_year", _secondary_school_year));
                    cmd.Parameters.Add(new MySqlParameter("_last_school_attended", _last_school_attended));
                    cmd.Parameters.Add(new MySqlParameter("_last_school_attended_year", _last_school_attended_year));
                    cmd.Parameters.Add(new MySqlParameter("_added_by", PublicVariables.Users_id));
                    // The finalized marker is sent as a string, exactly as the caller passes it.
                    cmd.Parameters.Add(new MySqlParameter("_is_finalized", _isFinalized));
                    // The parameter name must match the procedure's OUT parameter name, "last_id",
                    // with no underscore, or the value is not returned.
                    var studentid = new MySqlParameter("last_id", MySqlDbType.Int32);
                    studentid.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(studentid);

                    cmd.ExecuteNonQuery();

                    conn.Close();

                    EnrollStudentIsGood = true;
                    // The output value is read only after ExecuteNonQuery has completed, the point
                    // at which the connector fills OUT parameters.
                    return Convert.ToInt32(studentid.Value);
                }
            }
            catch (Exception ex)
            {
                EnrollStudentIsGood = false;
                EnrollmentErrorMessage = ex.Message + "\nFunction : Enroll Student";
                return 0;
            }
        }

        /// <summary>
        /// Updates the record identified by the numeric _id and also sends the student number, so
        /// both must describe the same student. Unlike EnrollStudent, it sends no academic year,
        /// course, semester or user id.
        /// </summary>
        public static void UpdateStudent(int _id, string _student_id, string _family_name,
               string _first_name, string _middle_name, DateTime _date_of_birth, string _place_of_birth,
               string _sex, double _height, double _weight, string _citizenship, string _religion,
               string _contact_no, string _email_address, string _father_name, string _mother_name,
               string _civil_status, string _name_of_spouse, int _present_address_brgy_id, int _permanent_address_brgy_id, 
               string _scholarship_applied,string _contact_person_name, string _contact_person_no, int _contact_person_address_brgy_id,
               string _primary_school_graduated, string _primary_school_year, string _secondary_school_graduated, 
               string _secondary_school_year,string _last_school_attended, string _last_school_attended_year, string IsFinalized)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_students_update", conn);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("_id", _id));
                    cmd.Parameters.Add(new MySqlParameter("_student_id", _student_id));
                    cmd.Parameters.Add(new MySqlParameter("_family_name", _family_name));
                    cmd.Parameters.Add(new MySqlParameter("_first_name", _first_name));
                    cmd.Parameters.Add(new MySqlParameter("_middle_name", _middle_name));
                    cmd.Parameters.Add(new MySqlParameter("_date_of_birth", _date_of_birth));
                    cmd.Parameters.Add(new MySqlParameter("_place_of_birth", _place_of_birth));
                    cmd.Parameters.Add(new MySqlParameter("_sex", _sex));
                    cmd.Parameters.Add(new MySqlParameter("_height", _height));
                    cmd.Parameters.Add(new MySqlParameter("_weight", _weight));
                    cmd.Parameters.Add(new MySqlParameter("_citizenship", _citizenship));
                    cmd.Parameters.Add(new MySqlParameter("_religion", _religion));
                    cmd.Parameters.Add(new MySqlParameter("_contact_no", _contact_no));
                    cmd.Parameters.Add(new MySqlParameter("_email_address", _email_address));
                    cmd.Parameters.Add(new MySqlParameter("_father_name", _father_name));
                    cmd.Parameters.Add(new MySqlParameter("_mother_name", _mother_name));
                    cmd.Parameters.Add(new MySqlParameter("_civil_status", _civil_status));
                    cmd.Parameters.Add(new MySqlParameter("_name_of_spouse", _name_of_spouse));
                    cmd.Parameters.Add(new MySqlParameter("_present_address_brgy_id", _present_address_brgy_id));
                    cmd.Parameters.Add(new MySqlParameter("_permanent_address_brgy_id", _permanent_address_brgy_id));
                    cmd.Parameters.Add(new MySqlParameter("_scholarship_applied", _scholarship_applied));
                    cmd.Parameters.Add(new MySqlParameter("_contact_person_name", _contact_person_name));
                    cmd.Parameters.Add(new MySqlParameter("_contact_person_no", _contact_person_no));
                    cmd.Parameters.Add(new MySqlParameter("_contact_person_address_brgy_id", _contact_person_address_brgy_id));
                    cmd.Parameters.Add(new MySqlParameter("_primary_school_graduated", _primary_school_graduated));
                    cmd.Parameters.Add(new MySqlParameter("_primary_school_year", _primary_school_year));
                    cmd.Parameters.Add(new MySqlParameter("_secondary_school_graduated", _secondary_school_graduated));
                    cmd.Parameters.Add(new MySqlParameter("_secondary_school_year", _secondary_school_year));
                    cmd.Parameters.Add(new MySqlParameter("_last_school_attended", _last_school_attended));
                    cmd.Parameters.Add(new MySqlParameter("_last_school_attended_year", _last_school_attended_year));
                    // IsFinalized is bound to the same "_is_finalized" name EnrollStudent uses.
                    cmd.Parameters.Add(new MySqlParameter("_is_finalized", IsFinalized));
                    
                    cmd.ExecuteNonQuery();

                    conn.Close();

                    UpdateStudentIsGood = true;
                }
            }
            catch (Exception ex)
            {
                UpdateStudentIsGood = false;
                UpdateStudentErrorMessage = ex.Message + "\nFunction : Update Student's Information";
            }
        }

        /// <summary>
        /// Calls sp_students_deactivate for one student number through a data adapter. Any rows it
        /// returns stay in the local DataSet and are not given to the caller, so the only outcome
        /// is the DeactivateStudent pair.
        /// </summary>
        public static void DeactivateStudent(string _student_id)
        {
            DataSet DS = new DataSet();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_students_deactivate", conn);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("_student_id", _student_id));

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    adpt.Fill(DS);
                    conn.Close();

                    DeactivateStudentIsGood = true;
                    DeactivateStudentErrorMessage = string.Empty;
                }
            }
            catch (Exception ex)
            {
                DeactivateStudentIsGood = false;
                DeactivateStudentErrorMessage = ex.Message + "\nFunction : Deactivate Students";
            }
        }

        /// <summary>
        /// Looks up one student by student number and returns the first result set: an empty table
        /// when nothing matches, null on failure.
        /// </summary>
        public static DataTable GetInfo(string student_id)
        {
            DataTable DT = new DataTable();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_students_info_get", conn);

                    cmd.Parameters.Add(new MySqlParameter("_student_id", student_id));
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    adpt.Fill(DT);
                    conn.Close();

                    GetInfoIsSuccessfull = true;
                    GetInfoErrorMessage = string.Empty;

                    return DT;
                }
            }
            catch (Exception ex)
            {
                GetInfoIsSuccessfull = false;
                GetInfoErrorMessage = ex.Message + "\nFunction : Get Student Information";
                return null;
            }
        }

        /// <summary>
        /// Returns every result set of sp_pre_registration_get_students and also hands back the
        /// second and fourth ones through the out parameters. The procedure must return at least
        /// four result sets.
        /// </summary>
        public static DataSet PreRegStudentsGet(out DataTable DataType, out DataTable DataGender)
        {
            DataSet DS = new DataSet();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_pre_registration_get_students", conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    adpt.Fill(DS);
                    conn.Close();

                    // The flag is set before the tables are indexed. With fewer than four result
                    // sets, Tables[3] throws, and the catch turns the flag back to false.
                    PreRegStudentsGetIsSuccessfull = true;
                    PreRegStudentsGetErrorMessage = string.Empty;

                    // DataType and DataGender point to tables that are still inside the returned
                    // DataSet, so changing them also changes DS.
                    DataType = DS.Tables[1];

                    DataGender = DS.Tables[3];

                    return DS;
                }
            }
            catch (Exception ex)
            {
                PreRegStudentsGetIsSuccessfull = false;
                PreRegStudentsGetErrorMessage = ex.Message + "\nFunction : Get Pre-registration";

                // C# requires out parameters to be assigned on every path, so the failure path
                // sets both to null along with returning null.
                DataType = null;

                DataGender = null;


                return null;
            }
        }

        /// <summary>
        /// Saves one examinee through sp_pre_registration_save. Id and score travel as strings, and
        /// status values are passed through unchanged. Any rows the procedure returns are filled
        /// into a local DataSet and dropped, and the result is reported only through the
        /// SaveExaminer pair.
        /// </summary>
        public static void SaveExaminer(string Id, string FirstName, string MiddleName, string FamilyName, DateTime date_of_birth, string sex, int BrgyId,
            string MobileNo, string EmailAddress, int CourseId, string ExaminerType, string ExaminerStatus, string ExamStatus, string ExaminerScore )
        {
            DataSet DS = new DataSet();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_pre_registration_save", conn);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("_id", Id));
                    cmd.Parameters.Add(new MySqlParameter("_first_name", FirstName));
                    cmd.Parameters.Add(new MySqlParameter("_middle_name", MiddleName));
                    cmd.Parameters.Add(new MySqlParameter("_family_name", FamilyName));
                    cmd.Parameters.Add(new MySqlParameter("_bdate", date_of_birth));
                    cmd.Parameters.Add(new MySqlParameter("_sex", sex));
                    cmd.Parameters.Add(new MySqlParameter("_brgy_id", BrgyId));
                    cmd.Parameters.Add(new MySqlParameter("_mobile_no", MobileNo));
                    cmd.Parameters.Add(new MySqlParameter("_email_address", EmailAddress));
                    cmd.Parameters.Add(new MySqlParameter("_course_id", CourseId));
                    cmd.Parameters.Add(new MySqlParameter("_type", ExaminerType));
                    cmd.Parameters.Add(new MySqlParameter("_status", ExaminerStatus));
                    cmd.Parameters.Add(new MySqlParameter("_exam_status", ExamStatus));
                    cmd.Parameters.Add(new MySqlParameter("_exam_score", ExaminerScore));

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    adpt.Fill(DS);
                    conn.Close();

                    SaveExaminerIsGood = true;
                    SaveExaminerErrorMessage = string.Empty;
                }
            }
            catch (Exception ex)
            {
                SaveExaminerIsGood = false;
                SaveExaminerErrorMessage = ex.Message + "\nFunction : Save Examiner";
            }
        }

        /// <summary>
        /// Returns only the first result set of sp_class_list_report. If the procedure yields no
        /// result set, Tables[0] throws and the method returns null with GetClassListsIsGood false.
        /// </summary>
        public static DataTable GetClassLists()
        {
            DataSet DS = new DataSet();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_class_list_report", conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    adpt.Fill(DS);
                    conn.Close();

                    GetClassListsIsGood = true;
                    GetClassListsErrorMessage = string.Empty;

                    return DS.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetClassListsIsGood = false;
                GetClassListsErrorMessage = ex.Message + "\nFunction : Get Class Lists";
                return null;
            }
        }

        /// <summary>
        /// Stores a picture as the raw byte array, which the connector sends as binary. Unlike the
        /// other writers, the user id comes from the _added_by argument rather than from
        /// PublicVariables. The meaning of _mode is left to the procedure.
        /// </summary>
        public static void StudentsImageSave(int _student_id, Byte[] _image, string _added_by, int _mode)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_student_pictures_add", conn);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("_student_id", _student_id));
                    cmd.Parameters.Add(new MySqlParameter("_image", _image));
                    cmd.Parameters.Add(new MySqlParameter("_added_by", _added_by));
                    cmd.Parameters.Add(new MySqlParameter("_mode", _mode));

                    cmd.ExecuteNonQuery();
                    conn.Close();

                    StudentsImageSaveIsGood = true;
                }
            }
            catch (Exception ex)
            {
                StudentsImageSaveIsGood = false;
                StudentsImageSaveErrorMessage = ex.Message + "\nFunction : Saving Student Image";
            }
        }

        /// <summary>
        /// Returns the first result set of sp_student_pictures_get for one numeric student id. On
        /// success only the flag is set, so GetStudentImageErrorMessage may still hold an older
        /// failure.
        /// </summary>
        public static DataTable GetStudentImage(int _student_id)
        {
            DataTable DT = new DataTable();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_student_pictures_get", conn);

                    cmd.Parameters.Add(new MySqlParameter("_student_id", _student_id));
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    adpt.Fill(DT);
                    conn.Close();

                    GetStudentImageIsSuccessfull = true;

                    return DT;
                }
            }
            catch (Exception ex)
            {
                GetStudentImageIsSuccessfull = false;
                GetStudentImageErrorMessage = ex.Message + "\nFunction : Get Student Image";
                return null;
            }
        }

        /// <summary>
        /// Returns all result sets of sp_students_get_for_tor for one student, or null on failure.
        /// Like GetStudentImage, it does not clear its message on success.
        /// </summary>
        public static DataSet GetForTor(int _student_id)
        {
            DataSet DS = new DataSet();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_students_get_for_tor", conn);
                    cmd.Parameters.Add(new MySqlParameter("_student_id", _student_id));
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    adpt.Fill(DS);
                    conn.Close();

                    GetForTorIsSuccessfull = true;
                    return DS;
                }
            }
            catch (Exception ex)
            {
                GetForTorIsSuccessfull = false;
                GetForTorErrorMessage = ex.Message + "\nFunction : Get Data for TOR";
                return null;
            }
        }

        /// <summary>
        /// Returns every result set of sp_pre_registration_get_students2 as a DataSet, despite the
        /// local name DT.
        /// </summary>
        public static DataSet GetOtherReports()
        {
            DataSet DT = new DataSet();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    // The connection is never opened here. Fill opens a closed connection itself
                    // and closes it again afterwards, so the later Close has nothing left to do.
                    MySqlCommand cmd = new MySqlCommand("sp_pre_registration_get_students2", conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    adpt.Fill(DT);
                    conn.Close();

                    GetOtherReportsGetIsSuccessfull = true;
                    GetOtherReportsGetErrorMessage = string.Empty;



                    return DT;
                }
            }
            catch (Exception ex)
            {
                GetOtherReportsGetIsSuccessfull = false;
                GetOtherReportsGetErrorMessage = ex.Message + "\nFunction : Get Other Reports";

               
                return null;
            }
        }

        /// <summary>
        /// Returns all result sets of sp_cor_get for one student number. The connection is opened
        /// and closed by Fill, as in GetOtherReports.
        /// </summary>
        public static DataSet GetCOR(string _student_id)
        {
            DataSet DT = new DataSet();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    MySqlCommand cmd = new MySqlCommand("sp_cor_get", conn);
                    cmd.Parameters.Add(new MySqlParameter("_student_id", _student_id));
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    adpt.Fill(DT);
                    conn.Close();

                    GetCORIsSuccessfull = true;
                    GetCORErrorMessage = string.Empty;



                    return DT;
                }
            }
            catch (Exception ex)
            {
                GetCORIsSuccessfull = false;
                GetCORErrorMessage = ex.Message + "\nFunction : Get COR";


                return null;
            }
        }

        /// <summary>
        /// Returns all result sets of sp_pre_registration_reports2. Fill manages the connection,
        /// and the outcome goes to the GetOtherReportsforGraduating pair.
        /// </summary>
        public static DataSet GetOtherReportsforGraduating()
        {
            DataSet DT = new DataSet();

            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    MySqlCommand cmd = new MySqlCommand("sp_pre_registration_reports2", conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                    adpt.Fill(DT);
                    conn.Close();

                    GetOtherReportsforGraduatingGetIsSuccessfull = true;
                    GetOtherReportsforGraduatingGetErrorMessage = string.Empty;



                    return DT;
                }
            }
            catch (Exception ex)
            {
                GetOtherReportsforGraduatingGetIsSuccessfull = false;
                GetOtherReportsforGraduatingGetErrorMessage = ex.Message + "\nFunction : Get Other Reports for Graduating";


                return null;
            }
        }

        /// <summary>
        /// Enrolls every row's student_id into the same course, year level, schedule and section,
        /// one sp_students_enroll_bulk call per row over a single connection, with
        /// PublicVariables.Users_id recorded. Students the procedure reports through its OUT
        /// parameter are collected into the unenrolled message for the caller.
        /// </summary>
        public static void BulkEnrollment(DataTable dtStudentList, string _course_id, string _year_lvl, int _schedule_parent_id, int _section, string _schedule_type, out string unenrolled)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                    // Starts as null, which is fine because C# treats null + string as the string
                    // itself: after values "S2" and "S3" it holds "S2\nS3\n".
                    string notEnrolled = null;
                    // An empty table makes no calls; the flag is still set once the loop ends, and
                    // unenrolled becomes null.
                    foreach (DataRow row in dtStudentList.Rows)
                    {
                        MySqlCommand cmd = new MySqlCommand("sp_students_enroll_bulk", conn);

                        cmd.CommandType = CommandType.StoredProcedure;
                        // Each row must have a "student_id" column; its value is sent as text.
                        cmd.Parameters.Add(new MySqlParameter("_student_id", row["student_id"].ToString()));
                        cmd.Parameters.Add(new MySqlParameter("_course_id", _course_id));
                        cmd.Parameters.Add(new MySqlParameter("_year_lvl", _year_lvl));
                        cmd.Parameters.Add(new MySqlParameter("_schedule_parent_id", _schedule_parent_id));
                        cmd.Parameters.Add(new MySqlParameter("_section", _section));
                        cmd.Parameters.Add(new MySqlParameter("_schedule_type", _schedule_type));
                        cmd.Parameters.Add(new MySqlParameter("_added_by", PublicVariables.Users_id));
                        // Bound by name to the procedure's OUT parameter
                        // "student_already_enrolled"; a new one is created for each row so no
                        // value carries over.
                        MySqlParameter unenroll = new MySqlParameter("student_already_enrolled", MySqlDbType.String);
                        unenroll.Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters.Add(unenroll);

                        cmd.ExecuteNonQuery();
                        // Set after every successful call, so if a later row throws, the catch
                        // still leaves the flag false.
                        BulkEnrollmentSuccessful = true;
                        // A NULL OUT value arrives as DBNull, whose ToString is empty, so it is
                        // skipped just like an empty string.
                        if (!string.IsNullOrEmpty(unenroll.Value.ToString()))
                            notEnrolled = notEnrolled + unenroll.Value.ToString() + "\n";

                    }
                    BulkEnrollmentSuccessful = true;
                    if (!string.IsNullOrEmpty(notEnrolled))
                    {                       
                        // For the example above, the caller receives "Student(s): \nS2\nS3\n".
                        unenrolled = "Student(s): \n" + notEnrolled;
                    }
                    else
                        unenrolled = null;
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                // After a failure partway through the list, rows before the failing one have
                // already been executed, but unenrolled is null, so the caller gets no list of
                // students already enrolled.
                unenrolled = null;
                BulkEnrollmentSuccessful = false;
                BulkEnrollmentErrorMessage = ex.Message + "\nFunction : Bulk Enrollment";
            }
        }
    }
}
