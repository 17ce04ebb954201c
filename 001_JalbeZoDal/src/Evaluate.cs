/*
 * Reads the data used to evaluate a student's subjects and records each evaluated subject, through
 * four MySQL stored procedures. Three methods fill a DataSet and return its first table, or null
 * on failure. The fourth runs a non-query insert. Every method opens and disposes its own
 * connection and signals its outcome through static flag and message fields rather than
 * exceptions, so that state is shared across all callers and must be read right after the call
 * that set it. The code enforces no order between the reads and the write.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace JalbeZo.Dal
{
    public class Evaluate
    {
        #region AddStudentEvaluatedSubj

        /// <summary>
        /// Message fields are written only in the catch blocks and keep their text after a later
        /// success; the IsGood flags are what track the latest call.
        /// </summary>
        public static string GetStudentErrorMessage;
        public static string GetStudentHistoryErrorMessage;
        public static string GetCourseSubjectErrorMessage;
        public static string AddStudentEvaluatedSubjErrorMessage;

        /// <summary>
        /// Flags start false, so a flag read before its method has ever run reports failure.
        /// </summary>
        public static bool   GetStudentIsGood                       = false;
        public static bool   GetStudentHistoryIsGood                = false;
        public static bool   GetCourseSubjectIsGood                 = false;
        public static bool   AddStudentEvaluatedSubjIsGood          = false;



        #endregion

        /// <summary>
        /// Returns the shared string each time, so every new connection picks up the value current
        /// at that moment.
        /// </summary>
        private static string ConnectionString()
        {
            return Core.PublicVariables.ConnectionString;
        }

        /// <summary>
        /// Returns the first table of sp_students_evaluate_get for one student id. It returns null
        /// if opening the connection, the fill or the table lookup throws.
        /// </summary>
        public static DataTable GetStudent(string _student_id)
        {
            var myset = new DataSet();

            try
            {
                using (var myconn = new MySqlConnection { ConnectionString = ConnectionString() })
                {
                    myconn.Open();

                    var mycmd = new MySqlCommand
                    {
                        Connection = myconn,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "sp_students_evaluate_get",
                        Parameters = { 
                           new MySqlParameter("_student_id", _student_id) 
                       }
                    };

                    var myda = new MySqlDataAdapter(mycmd);
                    myda.Fill(myset);
                    myconn.Close();

                    GetStudentIsGood = true;
                    // If the procedure yields no result set, Tables[0] throws; the catch then
                    // returns null with GetStudentIsGood false.
                    return myset.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetStudentIsGood = false;
                // The short function label appended to the message lets a caller tell which of the
                // four calls failed.
                GetStudentErrorMessage = ex.Message + "\nFunction : Get";
                return null;
            }
        }

        /// <summary>
        /// Looks up the subjects attended for a student and course code pair. Both keys go to the
        /// procedure as strings, and the method returns whatever rows the procedure yields for that
        /// pair.
        /// </summary>
        public static DataTable GetStudentHistory(string _stud_id, string _course_code)
        {
            var myset = new DataSet();

            try
            {
                using (var myconn = new MySqlConnection { ConnectionString = ConnectionString() })
                {
                    myconn.Open();

                    var mycmd = new MySqlCommand
                    {
                        Connection = myconn,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "sp_subject_attended_get",
                        Parameters = { 
                           new MySqlParameter("_stud_id", _stud_id),
                           new MySqlParameter("_course_code", _course_code) 
                       }
                    };

                    var myda = new MySqlDataAdapter(mycmd);
                    myda.Fill(myset);
                    myconn.Close();

                    GetStudentHistoryIsGood = true;
                    return myset.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetStudentHistoryIsGood = false;
                GetStudentHistoryErrorMessage = ex.Message + "\nFunction : Get History";
                return null;
            }
        }

        /// <summary>
        /// Gets the course subjects to evaluate for one course code. It follows the same
        /// fill-the-first-table pattern and null-on-failure rule as the other reads.
        /// </summary>
        public static DataTable GetCourseSubject(string _course_code)
        {
            var myset = new DataSet();

            try
            {
                using (var myconn = new MySqlConnection { ConnectionString = ConnectionString() })
                {
                    myconn.Open();

                    var mycmd = new MySqlCommand
                    {
                        Connection = myconn,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "sp_course_subject_toevaluate_get",
                        Parameters = { new MySqlParameter("_course_code", _course_code) }
                    };

                    var myda = new MySqlDataAdapter(mycmd);
                    myda.Fill(myset);
                    myconn.Close();

                    GetCourseSubjectIsGood = true;
                    return myset.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetCourseSubjectIsGood = false;
                GetCourseSubjectErrorMessage = ex.Message + "\nFunction : Get Course Subject to evaluate";
                return null;
            }
        }

        /// <summary>
        /// Records one evaluated subject per call, taking the acting user from
        /// Core.PublicVariables.Users_id. Each call opens its own connection. When several subjects
        /// are added in a loop, a failure midway leaves the earlier rows written, and only the last
        /// outcome remains in the static fields.
        /// </summary>
        public static void AddStudentEvaluatedSubj(string _stud_id, string _course_subj_id)
        {
            try
            {
                using (var myconn = new MySqlConnection { ConnectionString = ConnectionString() })
                {

                    myconn.Open();

                   
                    var mycmd = new MySqlCommand
                    {
                        Connection = myconn,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "sp_students_evaluated_add",
                        Parameters =
                       {
                           new MySqlParameter("_stud_id", _stud_id),
                           new MySqlParameter("_course_subj_id", _course_subj_id),
                           new MySqlParameter("_added_by", Core.PublicVariables.Users_id)
                       }
                    };
                    // ExecuteNonQuery is used because no result set is read back. Its affected-row
                    // count is ignored, so success means only that no exception was thrown.
                    mycmd.ExecuteNonQuery();
                    myconn.Close();
                    AddStudentEvaluatedSubjIsGood = true;
                }
            }

            catch (Exception ex)
            {
                AddStudentEvaluatedSubjIsGood = false;
                AddStudentEvaluatedSubjErrorMessage = ex.Message + "\nFunction : Adding Evaluated Course Subject";
            }
        }
    }
}
