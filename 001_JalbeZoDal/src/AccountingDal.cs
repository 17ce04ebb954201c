/*
 * Wraps the accounting stored procedures of a MySQL database in static methods. Four of them read
 * data: year/course lists, the student list, one student's charges, and the settings for a course,
 * semester and year level. Two write data: a per-student charge and a batch of settings. Each
 * method opens its own connection from PublicVariables.ConnectionString, runs one procedure and
 * closes it, so the calls need no set order. Exceptions are caught rather than rethrown, and
 * readers return null; because the IsGood flags and ErrorMessage strings are static, every caller
 * shares them and each call overwrites the last result.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using JalbeZo.Core;

namespace JalbeZo.Dal
{
    public class AccountingDal
    {
        /// <summary>
        /// Error text from the last failing call of each method. A successful call does not clear
        /// it, so it is meaningful only while the matching IsGood flag is false.
        /// </summary>
        public static string GetYearCourseErrorMessage = null;
        public static string GetStudentsListErrorMessage = null;
        public static string GetStudentsAccountingErrorMessage = null;
        public static string GetAccountingSettingsErrorMessage = null;
        public static string AddStudentAccountingErrorMessage = null;
        public static string SaveAccountingSettingsErrorMessage = null;

        /// <summary>
        /// Each flag is set true when its method's last call finished and false when it threw. They
        /// start false, so a flag read before any call reports failure.
        /// </summary>
        public static bool GetYearCourseIsGood = false;
        public static bool GetStudentsListIsGood = false;
        public static bool GetStudentsAccountingIsGood = false;
        public static bool GetAccountingSettingsIsGood = false;
        public static bool AddStudentAccountingIsGood = false;
        public static bool SaveAccountingSettingsIsGood = false;

        /// <summary>
        /// Read on every call rather than cached, so a change to PublicVariables.ConnectionString
        /// takes effect on the next call.
        /// </summary>
        private static string ConnectionString()
        {
            return PublicVariables.ConnectionString;
        }

        /// <summary>
        /// Returns the whole DataSet, with one table per result set the procedure yields, or null
        /// on failure.
        /// </summary>
        public static DataSet GetYearCourse()
        {
            DataSet dt = new DataSet();

            try
            {
                using (MySqlConnection cnn = new MySqlConnection(ConnectionString()))
                {
                    cnn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_year_course_get", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(dt);
                    cnn.Close();

                    GetYearCourseIsGood = true;
                    return dt;
                }
            }
            catch (Exception ex)
            {
                GetYearCourseIsGood = false;
                GetYearCourseErrorMessage = ex.Message + "\nFunction : Get";

                return null;
            }
        }

        /// <summary>
        /// Unlike GetYearCourse, this hands back only the first table. If the procedure yields no
        /// result set, Tables[0] throws inside the try, so the caller gets null and the flag turns
        /// false.
        /// </summary>
        public static DataTable GetStudentsList()
        {
            DataSet dt = new DataSet();

            try
            {
                using (MySqlConnection cnn = new MySqlConnection(ConnectionString()))
                {
                    cnn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_accounting_students_get", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(dt);
                    cnn.Close();

                    GetStudentsListIsGood = true;
                    return dt.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetStudentsListIsGood = false;
                GetStudentsListErrorMessage = ex.Message + "\nFunction : Get";

                return null;
            }
        }

        /// <summary>
        /// The four filters are passed as strings under the names the procedure declares. They go
        /// through as given, with no check for null or empty values.
        /// </summary>
        public static DataSet GetStudentsAccounting(string _student_id, string _course_code, string _year_level, string _sem)
        {
            DataSet dt = new DataSet();

            try
            {
                using (MySqlConnection cnn = new MySqlConnection(ConnectionString()))
                {
                    cnn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_bill_students_accounting_get", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_student_id", _student_id));
                    cmd.Parameters.Add(new MySqlParameter("_course_code", _course_code));
                    cmd.Parameters.Add(new MySqlParameter("_year_level", _year_level));
                    cmd.Parameters.Add(new MySqlParameter("_sem", _sem));

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(dt);
                    cnn.Close();

                    GetStudentsAccountingIsGood = true;
                    return dt;
                }
            }
            catch (Exception ex)
            {
                GetStudentsAccountingIsGood = false;
                GetStudentsAccountingErrorMessage = ex.Message + "\nFunction : Get";

                return null;
            }
        }

        /// <summary>
        /// The argument order here is course, semester, year level, which differs from
        /// GetStudentsAccounting's order; only the parameter names tie each value to the procedure.
        /// </summary>
        public static DataSet GetAccountingSettings(string _course_id, string _sem, string _year_level)
        {
            DataSet dt = new DataSet();

            try
            {
                using (MySqlConnection cnn = new MySqlConnection(ConnectionString()))
                {
                    cnn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_accounting_settings_get", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_course_id", _course_id));
                    cmd.Parameters.Add(new MySqlParameter("_sem", _sem));
                    cmd.Parameters.Add(new MySqlParameter("_year_level", _year_level));

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(dt);
                    cnn.Close();

                    GetAccountingSettingsIsGood = true;
                    return dt;
                }
            }
            catch (Exception ex)
            {
                GetAccountingSettingsIsGood = false;
                GetAccountingSettingsErrorMessage = ex.Message + "\nFunction : Get";

                return null;
            }
        }

        /// <summary>
        /// Writes one student-to-bill link with ExecuteNonQuery, so nothing is read back and the
        /// outcome shows only in AddStudentAccountingIsGood. _mode is passed straight to the
        /// procedure.
        /// </summary>
        public static void AddStudentAccounting(string _student_id, string _bills_id, int _mode)
        {
            DataSet dt = new DataSet();

            try
            {
                using (MySqlConnection cnn = new MySqlConnection(ConnectionString()))
                {
                    cnn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_special_accounting_settings_add", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_student_id", _student_id));
                    cmd.Parameters.Add(new MySqlParameter("_bills_id", _bills_id));
                    cmd.Parameters.Add(new MySqlParameter("_mode", _mode));

                    cmd.ExecuteNonQuery();
                    cnn.Close();
                    AddStudentAccountingIsGood = true;
                }
            }
            catch (Exception ex)
            {
                AddStudentAccountingIsGood = false;
                AddStudentAccountingErrorMessage = ex.Message + "\nFunction : Add";
            }
        }

        /// <summary>
        /// Sends every row of datatable in a single procedure call. Only column 0 of each row is
        /// used, and course, year level and semester are repeated in front of it.
        /// </summary>
        public static void SaveAccountingSettings(string _course_id, string _sem, string _year_level, int _mode, DataTable datatable)
        {
            try
            {
                // With no rows the database is not touched and the call counts as a success. A
                // null datatable throws here and ends in the catch, leaving the flag false.
                if (datatable.Rows.Count > 0)
                {
                    string text_value = "";
                    foreach (DataRow row in datatable.Rows)
                    {
                        // This builds a flat comma list of four-value groups: course, year level,
                        // semester, row value. For example, course "C1", year "2", sem "1" and
                        // rows 5 and 7 give "C1,2,1,5,C1,2,1,7". The empty check keeps the first
                        // group from starting with a comma.
                        if (text_value == "")
                            text_value = _course_id + "," + _year_level + "," + _sem + "," + row[0].ToString();
                        else
                            text_value = text_value + "," + _course_id + "," + _year_level + "," + _sem + "," + row[0].ToString();
                    }

                    using (MySqlConnection cnn = new MySqlConnection(ConnectionString()))
                    {
                        cnn.Open();
                        MySqlCommand cmd = new MySqlCommand("sp_accounting_settings_add", cnn);
                        cmd.CommandType = CommandType.StoredProcedure;

                        // The whole list travels as one string parameter named text_value, so the
                        // procedure must split it back into groups of four.
                        cmd.Parameters.Add(new MySqlParameter("text_value", text_value));
                        cmd.Parameters.Add(new MySqlParameter("_mode", _mode));

                        cmd.ExecuteNonQuery();
                        cnn.Close();
                        SaveAccountingSettingsIsGood = true;
                    }
                }
                else
                    SaveAccountingSettingsIsGood = true;
            }
            catch (Exception ex)
            {
                SaveAccountingSettingsIsGood = false;
                SaveAccountingSettingsErrorMessage = ex.Message + "\nFunction : Get";
            }
        }
    }
}
