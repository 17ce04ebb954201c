/*
 * Wraps the academic-records stored procedures of a MySQL database behind static and instance
 * methods. Each method opens its own connection from the shared connection string and calls one
 * procedure by name with named parameters. It then either returns the rows as a DataTable or
 * returns nothing. Database errors are caught rather than thrown: each method writes a success
 * flag and, on failure, an error message into a field pair named after the operation, so a caller
 * must read that pair right after the call. Most write methods also record the acting user from
 * PublicVariables, which must be set beforehand.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using JalbeZo.Core;

namespace JalbeZo.Dal
{ 
    /// <summary>
    /// Holds no connection of its own. The static members can be used directly, but AddProgram,
    /// AddSchoolYear, EditProgram and EditSchoolYear are instance methods whose result fields live
    /// on the instance, so a caller must create an Academe and read the flags from that same
    /// object.
    /// </summary>
    public class Academe
    {
        
        #region Fields

        /// <summary>
        /// Each operation reports through a flag and message pair like this one. The flag is set
        /// true on success and false on failure, and the message is written only on failure.
        /// Because the message is never cleared, after a success it may still hold text from an
        /// earlier failed call, so check the flag before reading it. Every caller in the process
        /// shares these static pairs, so a later call of the same method overwrites the result of
        /// an earlier one.
        /// </summary>
        public static bool GetAcademeIsGood = false;
        public static string GetAcademeErrorMessage;

        public static bool GetSubjectsIsGood = false;
        public static string GetSubjectsErrorMessage;

        public static bool GetSubjectRequestIsGood = false;
        public static string GetSubjectRequestErrorMessage;

        public static bool RequestSubjectIsGood = false;
        public static string RequestSubjectErrorMessage;

        public static bool AdditionalSubjectIsGood = false;
        public static string AdditionalSubjectErrorMessage;

        public static bool RemoveSubjectIsGood = false;
        public static string RemoveSubjectErrorMessage;

        /// <summary>
        /// Set by GetRequestingStudents.
        /// </summary>
        public static bool GetStudentRequestIsGood = false;
        public static string GetStudentRequestErrorMessage;

        public static bool GetStudentSubjectRequestIsGood = false;
        public static string GetStudentSubjectRequestErrorMessage;


        public static bool GetYearIsGood = false;
        public static string GetYearErrorMessage;

        public static bool GetProgramIsGood = false;
        public static string GetProgramErrorMessage;
       
        public static bool GetProgramSubjectsIsGood = false;
        public static string GetProgramSubjectsErrorMessage;

        public static bool AddSubjectIsGood = false;
        public static string AddSubjectErrorMessage;

        public static bool AddCourseSubjectIsGood = false;
        public static string AddCourseSubjectErrorMessage;

        /// <summary>
        /// Unlike the fields above, this pair and the three below it are instance fields, set by
        /// the instance methods AddProgram, AddSchoolYear, EditProgram and EditSchoolYear. Reading
        /// them through a different Academe object shows the defaults, false and null.
        /// </summary>
        public bool AddProgramIsGood = false;
        public string AddProgramErrorMessage;

        public bool AddSchoolYearIsGood = false;
        public string AddSchoolYearErrorMessage;

        public static bool EditSubjectIsGood = false;
        public static string EditSubjectErrorMessage;

        public bool EditProgramIsGood = false;
        public string EditProgramErrorMessage;
       
        public bool EditSchoolYearIsGood = false;
        public string EditSchoolYearErrorMessage;

        #endregion

        #region Methods 


        /// <summary>
        /// Reads PublicVariables.ConnectionString anew on every call, so a change to that value
        /// takes effect on the next database call without recreating anything here.
        /// </summary>
        private static string ConnectionString()
        {
            string sConString = PublicVariables.ConnectionString;
            return sConString;
        }


        /// <summary>
        /// Returns the rows of sp_course_subject_get for one course code and academic year, or null
        /// on any failure, with GetAcademeIsGood telling the two cases apart. Both arguments are
        /// passed as text exactly as given.
        /// </summary>
        public static DataTable GetAcademe(string _course_code, string _acad_year)
        {

            DataSet set = new DataSet();
            try
            {
                // The using block disposes the connection even when an exception skips the Close
                // call below, so no connection is left open on the failure path.
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_course_subject_get", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.Add(new MySqlParameter("_course_code", _course_code));
                    Comm.Parameters.Add(new MySqlParameter("_acad_year", _acad_year));


                    MySqlDataAdapter adapter = new MySqlDataAdapter(Comm);
                    // Fill runs the procedure and loads its result sets into the DataSet; only the
                    // first of them is returned below, so any further result set is dropped.
                    adapter.Fill(set);
                    Con.Close();
                    // The flag is set only after the rows are loaded, so true means the returned
                    // table was filled without an exception.
                    GetAcademeIsGood = true;
                    return set.Tables[0];
                } //using

            } //try
            catch (Exception ex)
            {
                // Any exception, from opening the connection through filling, lands here. The
                // message gets a suffix naming the function: a message "X" is stored as "X", a
                // newline and "Function : Get". GetSubjects, GetYear, GetProgram and
                // GetProgramSubjects use the same "Get" suffix, so the suffix alone does not
                // identify the method.
                GetAcademeIsGood = false;
                GetAcademeErrorMessage = ex.Message + "\nFunction : Get";
                return null;
            } //catch
        }

        /// <summary>
        /// Returns the first result set of sp_subjects_get with no filter arguments; same
        /// null-on-failure contract as GetAcademe.
        /// </summary>
        public static DataTable GetSubjects()
        {

            DataSet set = new DataSet();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_subjects_get", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adapter = new MySqlDataAdapter(Comm);
                    adapter.Fill(set);
                    Con.Close();
                    GetSubjectsIsGood = true;
                    return set.Tables[0];
                } //using

            } //try
            catch (Exception ex)
            {
                GetSubjectsIsGood = false;
                GetSubjectsErrorMessage = ex.Message + "\nFunction : Get";
                return null;
            } //catch
        }

        /// <summary>
        /// Loads sp_subject_request_get for one student, course id, year level and semester
        /// straight into a DataTable, which receives the first result set. Unlike the catalogue
        /// getters it fills the table directly instead of going through a DataSet.
        /// </summary>
        public static DataTable GetSubjectRequest(string _student_id, int _course_id, string _year_level, string semester)
        {

            DataTable table = new DataTable();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_subject_request_get", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.Add(new MySqlParameter("_student_id", _student_id));
                    Comm.Parameters.Add(new MySqlParameter("_course_id", _course_id));
                    Comm.Parameters.Add(new MySqlParameter("_year_level", _year_level));
                    // The semester argument has no leading underscore in C# but is still sent
                    // under the procedure's _semester name.
                    Comm.Parameters.Add(new MySqlParameter("_semester", semester));

                    MySqlDataAdapter adapter = new MySqlDataAdapter(Comm);
                    adapter.Fill(table);
                    Con.Close();
                    GetSubjectRequestIsGood = true;
                    return table;
                } //using

            } //try
            catch (Exception ex)
            {
                GetSubjectRequestIsGood = false;
                GetSubjectRequestErrorMessage = ex.Message + "\nFunction : Get Subject Request";
                return null;
            } //catch
        }

        /// <summary>
        /// Records a subject request for a student through sp_subject_attended_request. It returns
        /// nothing, so RequestSubjectIsGood is the only sign of whether the call ran.
        /// </summary>
        public static void RequestSubject(string _student_id, string _course_code, string _status, string _subject_requested, string _semester)
        {

            DataSet set = new DataSet();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_subject_attended_request", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.Add(new MySqlParameter("_student_id", _student_id));
                    Comm.Parameters.Add(new MySqlParameter("_course_code", _course_code));
                    Comm.Parameters.Add(new MySqlParameter("_status", _status));
                    // The requesting user is not a parameter of this method:
                    // PublicVariables.FacultyID is read at call time and sent as _added_by, so it
                    // must already hold the current faculty id.
                    Comm.Parameters.Add(new MySqlParameter("_added_by", PublicVariables.FacultyID));
                    Comm.Parameters.Add(new MySqlParameter("_subject_requested", _subject_requested));
                    Comm.Parameters.Add(new MySqlParameter("_semester", _semester));

                    // ExecuteNonQuery runs the procedure without reading rows, and its
                    // affected-row count is discarded, so a call that changes nothing still sets
                    // the flag true as long as no exception occurs.
                    Comm.ExecuteNonQuery();
                    Con.Close();
                    RequestSubjectIsGood = true;
                } //using

            } //try
            catch (Exception ex)
            {
                RequestSubjectIsGood = false;
                RequestSubjectErrorMessage = ex.Message + "\nFunction : Request Subject";
            } //catch
        }

        /// <summary>
        /// Adds one scheduled class to a student's load by schedule id through
        /// sp_subjects_attended_additional_subject.
        /// </summary>
        public static void AdditionalSubject(string _student_id, int schedule_id)
        {
            DataSet set = new DataSet();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_subjects_attended_additional_subject", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.Add(new MySqlParameter("_student_id", _student_id));
                    Comm.Parameters.Add(new MySqlParameter("_schedule_id", schedule_id));
                    // Here the acting user comes from PublicVariables.Users_id and is sent as
                    // _user_id, not from FacultyID as in RequestSubject.
                    Comm.Parameters.Add(new MySqlParameter("_user_id", PublicVariables.Users_id));

                    Comm.ExecuteNonQuery();
                    Con.Close();
                    AdditionalSubjectIsGood = true;
                } //using

            } //try
            catch (Exception ex)
            {
                AdditionalSubjectIsGood = false;
                AdditionalSubjectErrorMessage = ex.Message + "\nFunction : Additional Subject";
            } //catch
        }

        /// <summary>
        /// Removes one subject from a student's attended list. Unlike most other writes it sends no
        /// acting user, only the student and subject ids.
        /// </summary>
        public static void RemoveSubject(string _student_id, int subject_id)
        {
            DataSet set = new DataSet();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_subjects_attended_remove", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.Add(new MySqlParameter("_student_id", _student_id));
                    Comm.Parameters.Add(new MySqlParameter("_subject_id", subject_id));

                    Comm.ExecuteNonQuery();
                    Con.Close();
                    RemoveSubjectIsGood = true;
                } //using

            } //try
            catch (Exception ex)
            {
                RemoveSubjectIsGood = false;
                RemoveSubjectErrorMessage = ex.Message + "\nFunction : Remove Subject";
            } //catch
        }

        /// <summary>
        /// Lists students from sp_subjects_attended_students_get with no arguments, returning null
        /// on failure.
        /// </summary>
        public static DataTable GetRequestingStudents()
        {

            DataTable table = new DataTable();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_subjects_attended_students_get", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adapter = new MySqlDataAdapter(Comm);
                    adapter.Fill(table);
                    Con.Close();
                    GetStudentRequestIsGood = true;
                    return table;
                } //using

            } //try
            catch (Exception ex)
            {
                GetStudentRequestIsGood = false;
                GetStudentRequestErrorMessage = ex.Message + "\nFunction : Get Requesting Students";
                return null;
            } //catch
        }

        /// <summary>
        /// Fetches one student's requested subjects filtered by the given status string, which is
        /// passed unchanged to sp_subject_attended_requesting_get.
        /// </summary>
        public static DataTable GetStudentSubjectRequest(string _student_id, string _status)
        {

            DataTable table = new DataTable();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_subject_attended_requesting_get", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.Add(new MySqlParameter("_student_id", _student_id));
                    Comm.Parameters.Add(new MySqlParameter("_status", _status));

                    MySqlDataAdapter adapter = new MySqlDataAdapter(Comm);
                    adapter.Fill(table);
                    Con.Close();
                    GetStudentSubjectRequestIsGood = true;
                    return table;
                } //using

            } //try
            catch (Exception ex)
            {
                GetStudentSubjectRequestIsGood = false;
                GetStudentSubjectRequestErrorMessage = ex.Message + "\nFunction : Get  Student's Request Subject";
                return null;
            } //catch
        }

        /// <summary>
        /// Same shape as GetSubjects: no arguments, the first result set of sp_academic_year_get,
        /// and null with a false GetYearIsGood on failure.
        /// </summary>
        public static DataTable GetYear()
        {

            DataSet set = new DataSet();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_academic_year_get", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adapter = new MySqlDataAdapter(Comm);
                    adapter.Fill(set);
                    Con.Close();
                    GetYearIsGood = true;
                    return set.Tables[0];
                } //using

            } //try
            catch (Exception ex)
            {
                GetYearIsGood = false;
                GetYearErrorMessage = ex.Message + "\nFunction : Get";
                return null;
            } //catch
        }

        /// <summary>
        /// The Program methods in this class all call course procedures; this one reads
        /// sp_course_get.
        /// </summary>
        public static DataTable GetProgram()
        {

            DataSet set = new DataSet();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_course_get", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adapter = new MySqlDataAdapter(Comm);
                    adapter.Fill(set);
                    Con.Close();
                    GetProgramIsGood = true;
                    return set.Tables[0];
                } //using

            } //try
            catch (Exception ex)
            {
                GetProgramIsGood = false;
                GetProgramErrorMessage = ex.Message + "\nFunction : Get";
                return null;
            } //catch
        }

        /// <summary>
        /// Reads sp_course_subjects_get, a different procedure from the sp_course_subject_get used
        /// by GetAcademe, and takes no filter.
        /// </summary>
        public static DataTable GetProgramSubjects()
        {

            DataSet set = new DataSet();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_course_subjects_get", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter adapter = new MySqlDataAdapter(Comm);
                    adapter.Fill(set);
                    Con.Close();
                    GetProgramSubjectsIsGood = true;
                    return set.Tables[0];
                } //using

            } //try
            catch (Exception ex)
            {
                GetProgramSubjectsIsGood = false;
                GetProgramSubjectsErrorMessage = ex.Message + "\nFunction : Get";
                return null;
            } //catch
        }

        /// <summary>
        /// Inserts a subject into the catalogue through sp_subjects_add. Lecture, lab and total
        /// units arrive as strings and are sent as given; this method does not compute or compare
        /// them, so "3", "1" and "5" would be passed on exactly as they are.
        /// </summary>
        public static void AddSubject(string _code, string _description, string _lec, string _lab, string _total, string _preq = null)
        {
            DataSet set = new DataSet();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_subjects_add", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.Add(new MySqlParameter("_code", _code));
                    Comm.Parameters.Add(new MySqlParameter("_description", _description));
                    Comm.Parameters.Add(new MySqlParameter("_lec", _lec));
                    Comm.Parameters.Add(new MySqlParameter("_lab", _lab));
                    Comm.Parameters.Add(new MySqlParameter("_total", _total));
                    // When the caller omits _preq, it is sent with a null value.
                    Comm.Parameters.Add(new MySqlParameter("_preq", _preq));
                    // _added_by comes from PublicVariables.FacultyID, as in RequestSubject and
                    // EditSubject.
                    Comm.Parameters.Add(new MySqlParameter("_added_by", PublicVariables.FacultyID));

                    Comm.ExecuteNonQuery();
                    Con.Close();
                    AddSubjectIsGood = true;
                } //using

            } //try
            catch (Exception ex)
            {
                AddSubjectIsGood = false;
                AddSubjectErrorMessage = ex.Message + "\nFunction : Add";
            } //catch
        }

        /// <summary>
        /// Attaches a catalogue subject to a course for one academic year, year level and semester
        /// through sp_course_subject_add, together with the unit counts and prerequisite for that
        /// offering. Every value, units included, is passed as a string, and unlike in AddSubject,
        /// _preq has no default and must be given.
        /// </summary>
        public static void AddCourseSubject(string _course_subject, string _subject_code, string _acad_year, string _year_level, string _semester, string _lec_units, string _lab_units, string _total_units, string _preq)
        {
            DataSet set = new DataSet();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_course_subject_add", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.Add(new MySqlParameter("_course_subject", _course_subject));
                    Comm.Parameters.Add(new MySqlParameter("_subject_code", _subject_code));
                    Comm.Parameters.Add(new MySqlParameter("_acad_year", _acad_year));
                    Comm.Parameters.Add(new MySqlParameter("_year_level", _year_level));
                    Comm.Parameters.Add(new MySqlParameter("_semester", _semester));
                    // The acting user here is PublicVariables.Users_id, sent as _added_by.
                    Comm.Parameters.Add(new MySqlParameter("_added_by", PublicVariables.Users_id));
                    Comm.Parameters.Add(new MySqlParameter("_lec_units", _lec_units));
                    Comm.Parameters.Add(new MySqlParameter("_lab_units", _lab_units));
                    Comm.Parameters.Add(new MySqlParameter("_total_units", _total_units));
                    Comm.Parameters.Add(new MySqlParameter("_preq", _preq));

                    Comm.ExecuteNonQuery();
                    Con.Close();
                    AddCourseSubjectIsGood = true;
                } //using

            } //try
            catch (Exception ex)
            {
                AddCourseSubjectIsGood = false;
                AddCourseSubjectErrorMessage = ex.Message + "\nFunction : Add";
            } //catch
        }

        /// <summary>
        /// Adds a course with its code and description through sp_course_add and reports into this
        /// object's AddProgramIsGood and AddProgramErrorMessage, so read them from the same
        /// instance.
        /// </summary>
        public void AddProgram(string _course_code, string _course_description)
        {
            DataSet set = new DataSet();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_course_add", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.Add(new MySqlParameter("_course_code", _course_code));
                    Comm.Parameters.Add(new MySqlParameter("_course_description", _course_description));
                    Comm.Parameters.Add(new MySqlParameter("_added_by", PublicVariables.Users_id));

                    Comm.ExecuteNonQuery();
                    Con.Close();
                    AddProgramIsGood = true;
                } //using

            } //try
            catch (Exception ex)
            {
                AddProgramIsGood = false;
                AddProgramErrorMessage = ex.Message + "\nFunction : Add";
            } //catch
        }

        /// <summary>
        /// Adds an academic year label through sp_academic_year_add, sending
        /// PublicVariables.Users_id as _added_by; the result goes to this instance's AddSchoolYear
        /// pair.
        /// </summary>
        public void AddSchoolYear(string _acad_year)
        {
            DataSet set = new DataSet();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_academic_year_add", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.Add(new MySqlParameter("_acad_year", _acad_year));
                    Comm.Parameters.Add(new MySqlParameter("_added_by", PublicVariables.Users_id));

                    Comm.ExecuteNonQuery();
                    Con.Close();
                    AddSchoolYearIsGood = true;
                } //using

            } //try
            catch (Exception ex)
            {
                AddSchoolYearIsGood = false;
                AddSchoolYearErrorMessage = ex.Message + "\nFunction : Add";
            } //catch
        }

        /// <summary>
        /// Updates the catalogue subject whose id is _id with the same fields AddSubject takes; _id
        /// stays a string and is sent as given.
        /// </summary>
        public static void EditSubject(string _id, string _code, string _description, string _lec, string _lab, string _total, string _preq = null)
        {
            DataSet set = new DataSet();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_subjects_edit", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.Add(new MySqlParameter("_code", _code));
                    Comm.Parameters.Add(new MySqlParameter("_description", _description));
                    Comm.Parameters.Add(new MySqlParameter("_lec", _lec));
                    Comm.Parameters.Add(new MySqlParameter("_lab", _lab));
                    Comm.Parameters.Add(new MySqlParameter("_total", _total));
                    Comm.Parameters.Add(new MySqlParameter("_preq", _preq));
                    Comm.Parameters.Add(new MySqlParameter("_id", _id));
                    // The editing user is sent under _added_by from PublicVariables.FacultyID, the
                    // same parameter name that AddSubject uses.
                    Comm.Parameters.Add(new MySqlParameter("_added_by", PublicVariables.FacultyID));

                    Comm.ExecuteNonQuery();
                    Con.Close();
                    EditSubjectIsGood = true;
                } //using

            } //try
            catch (Exception ex)
            {
                EditSubjectIsGood = false;
                EditSubjectErrorMessage = ex.Message + "\nFunction : Edit";
            } //catch
        }

        /// <summary>
        /// Changes the code and description of the course with the integer _id through
        /// sp_course_edit, sending Users_id as _added_by; the result lands in this instance's
        /// EditProgram pair.
        /// </summary>
        public void EditProgram(string _course_code, string _course_description, int _id)
        {
            DataSet set = new DataSet();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_course_edit", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.Add(new MySqlParameter("_course_code", _course_code));
                    Comm.Parameters.Add(new MySqlParameter("_course_description", _course_description));
                    Comm.Parameters.Add(new MySqlParameter("_added_by", PublicVariables.Users_id));
                    Comm.Parameters.Add(new MySqlParameter("_id", _id));

                    Comm.ExecuteNonQuery();
                    Con.Close();
                    EditProgramIsGood = true;
                } //using

            } //try
            catch (Exception ex)
            {
                EditProgramIsGood = false;
                EditProgramErrorMessage = ex.Message + "\nFunction : Edit";
            } //catch
        }

        /// <summary>
        /// Changes the label of the academic year with the integer _id through
        /// sp_academic_year_edit, sending no acting user; the result goes to this instance's
        /// EditSchoolYear pair.
        /// </summary>
        public void EditSchoolYear(string _acad_year, int _id)
        {
            DataSet set = new DataSet();
            try
            {
                using (MySqlConnection Con = new MySqlConnection(ConnectionString()))
                {
                    Con.Open();
                    MySqlCommand Comm = new MySqlCommand("sp_academic_year_edit", Con);
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.Add(new MySqlParameter("_acad_year", _acad_year));
                    Comm.Parameters.Add(new MySqlParameter("_id", _id));

                    Comm.ExecuteNonQuery();
                    Con.Close();
                    EditSchoolYearIsGood = true;
                } //using

            } //try
            catch (Exception ex)
            {
                EditSchoolYearIsGood = false;
                EditSchoolYearErrorMessage = ex.Message + "\nFunction : Edit";
            } //catch
        }
        #endregion
    }
}
