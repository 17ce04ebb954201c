/*
 * Wraps three MySQL stored procedures for cashiering: two reads that return the first table of a
 * filled DataSet, and one write that records a payment. Each method opens its own connection from
 * Core.PublicVariables.ConnectionString and runs one procedure. Instead of throwing, it reports
 * the outcome through static fields: an IsGood flag and an error message. All of these fields are
 * static and shared by every caller, so they must be read right after the call, before another
 * call overwrites them.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace JalbeZo.Dal
{
    public class CashieringPayments
    {
        /// <summary>
        /// Error texts are written only in the catch blocks and are never cleared on success, so
        /// after a good call they may still hold an older message; check the matching IsGood flag
        /// first.
        /// </summary>
        public static string GetStudentListsErrorMessage;
        public static string GetStudentPaymentsErrorMessage;
        /// <summary>
        /// Flags start false, so reading one before its method has ever run reports failure.
        /// </summary>
        public static bool   AddStudentPaymentIsGood                = false;
        public static string AddStudentPaymentErrorMessage;
        public static bool GetStudentListsIsGood = false;
        public static bool GetStudentPaymentsIsGood = false;

        /// <summary>
        /// Reads the shared value on every call, so each new connection uses whatever string
        /// Core.PublicVariables holds at that moment.
        /// </summary>
        private static string ConnectionString()
        {
            return Core.PublicVariables.ConnectionString;
        }

        /// <summary>
        /// Returns the first table filled from sp_cashiering_get for the given course, semester and
        /// year level. It returns null on any failure, with GetStudentListsIsGood set to false. The
        /// three filters are passed as strings exactly as given.
        /// </summary>
        public static DataTable GetStudentLists(string _course_id, string _semester, string _year_level)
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
                        CommandText = "sp_cashiering_get",
                        Parameters = { 
                           new MySqlParameter("_course_id", _course_id),
                           new MySqlParameter("_semester", _semester), 
                           new MySqlParameter("_year_level", _year_level)
                       }
                    };

                    var myda = new MySqlDataAdapter(mycmd);
                    myda.Fill(myset);
                    // The using block also disposes the connection when an exception leaves early,
                    // so this explicit Close only matters on the success path.
                    myconn.Close();
                    GetStudentListsIsGood = true;
                    // If the procedure yields no result set, Tables[0] throws; the catch below
                    // handles it, so that case also returns null with the flag false.
                    return myset.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetStudentListsIsGood = false;
                GetStudentListsErrorMessage = ex.Message + "\nFunction : Get Students";
                return null;
            }
        }
        /// <summary>
        /// Fetches one student's payment rows by _id, following the same rule: the first table on
        /// success, null and a false GetStudentPaymentsIsGood on failure.
        /// </summary>
        public static DataTable GetStudentPayments(string _id)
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
                        CommandText = "sp_student_payment_get",
                        Parameters = { 
                           new MySqlParameter("_id", _id)
                       }
                    };

                    var myda = new MySqlDataAdapter(mycmd);
                    myda.Fill(myset);
                    myconn.Close();
                    GetStudentPaymentsIsGood = true;
                    return myset.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetStudentPaymentsIsGood = false;
                GetStudentPaymentsErrorMessage = ex.Message + "\nFunction : Get Student Payments";
                return null;
            }
        }

        /// <summary>
        /// This is an instance method, although it writes static status fields. Amounts are sent as
        /// strings without being parsed here, and _added_by comes from
        /// Core.PublicVariables.Users_id rather than from an argument.
        /// </summary>
        public void AddStudentPayment(string _student_id, string _payment_amount, string _remaining_balance)
        {
            var         myset                     = new DataSet();
            try
            {
                using (var myconn = new MySqlConnection { ConnectionString = ConnectionString() })
                {
                    myconn.Open();

                    var mycmd = new MySqlCommand
                    {
                        Connection = myconn,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "sp_cashiering_payments_add",
                        Parameters = { 
                           new MySqlParameter("_student_id", _student_id),
                           new MySqlParameter("_payment_amount", _payment_amount), 
                           new MySqlParameter("_remaining_balance", _remaining_balance),
                           new MySqlParameter("_added_by", Core.PublicVariables.Users_id)
                       }
                    };

                    var myda = new MySqlDataAdapter(mycmd);
                    // The write runs through an adapter fill. Any rows the procedure returns go
                    // into a local DataSet and are dropped, since the method returns nothing.
                    myda.Fill(myset);
                    myconn.Close();
                    AddStudentPaymentIsGood = true;
                }
            }
            catch (Exception ex)
            {
                // Success means only that nothing threw; the caller learns about a failure solely
                // through these two static fields.
                AddStudentPaymentIsGood                 = false;
                AddStudentPaymentErrorMessage           = ex.Message + "\nFunction : Adding Payment";
            }
        }
    }
}
