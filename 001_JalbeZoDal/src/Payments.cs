/*
 * Manages bill records in a MySQL database through three stored procedures: list all bills, save
 * one bill and deactivate one. Each static method opens its own connection, runs one procedure and
 * closes it. Errors are caught and reported through static IsGood flags and ErrorMessage strings
 * shared by every caller, and GetPayments returns null on failure.
 */
namespace JalbeZo.Dal
{
    using System;
    using System.Data.OleDb;
    using System.Data;
    using MySql.Data.MySqlClient;
    using JalbeZo.Core;

    public class Payments
    {
        /// <summary>
        /// A successful call does not clear these, so read one only when its IsGood flag is false.
        /// </summary>
        public static string GetPaymentErrorMessage = null;
        public static string SavePaymentErrorMessage = null;
        public static string DeactivatePaymentErrorMessage = null;

        public static bool GetPaymentIsGood = false;
        public static bool SavePaymentIsGood = false;
        public static bool DeactivatePaymentIsGood = false;

        private static string ConnectionString()
        {
            return PublicVariables.ConnectionString;
        }

        /// <summary>
        /// Returns every result set of sp_bills_get in one DataSet, or null on failure.
        /// </summary>
        public static DataSet GetPayments()
        {
            DataSet dt = new DataSet();

            try
            {
                using (MySqlConnection cnn = new MySqlConnection(ConnectionString()))
                {
                    cnn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_bills_get", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(dt);
                    cnn.Close();

                    GetPaymentIsGood = true;
                    return dt;
                }
            }
            catch (Exception ex)
            {
                GetPaymentIsGood = false;
                GetPaymentErrorMessage = ex.Message + "\nFunction : Get Payments";

                return null;
            }
        }

        /// <summary>
        /// Sends _mode to sp_bills_add along with the bill fields, and the procedure decides what
        /// the mode means. PaymentId goes out under the name _bill_id. _added_by is read from
        /// PublicVariables.Users_id at call time, so it records whatever that field holds at that
        /// moment.
        /// </summary>
        public static void SavePayment(int _mode, string _code, string _name, decimal _amount, int _mother_payment_id, int PaymentId)
        {
            DataSet dt = new DataSet();

            try
            {
                using (MySqlConnection cnn = new MySqlConnection(ConnectionString()))
                {
                    cnn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_bills_add", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_mode", _mode));
                    cmd.Parameters.Add(new MySqlParameter("_code", _code));
                    cmd.Parameters.Add(new MySqlParameter("_name", _name));
                    cmd.Parameters.Add(new MySqlParameter("_amount", _amount));
                    cmd.Parameters.Add(new MySqlParameter("_mother_payment_id", _mother_payment_id));
                    cmd.Parameters.Add(new MySqlParameter("_added_by", PublicVariables.Users_id));
                    cmd.Parameters.Add(new MySqlParameter("_bill_id", PaymentId));

                    cmd.ExecuteNonQuery();
                    cnn.Close();

                    SavePaymentIsGood = true;
                }
            }
            catch (Exception ex)
            {
                SavePaymentIsGood = false;
                SavePaymentErrorMessage = ex.Message + "\nFunction : Add";
            }
        }

        public static void DeactivatePayment(int PaymentId)
        {
            DataSet dt = new DataSet();

            try
            {
                using (MySqlConnection cnn = new MySqlConnection(ConnectionString()))
                {
                    cnn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_bills_deactivate", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // The C# argument PaymentId travels under the procedure name _payment_id,
                    // because only the name string has to match the procedure's parameter.
                    cmd.Parameters.Add(new MySqlParameter("_payment_id", PaymentId));

                    cmd.ExecuteNonQuery();
                    cnn.Close();

                    DeactivatePaymentIsGood = true;
                }
            }
            catch (Exception ex)
            {
                DeactivatePaymentIsGood = false;
                DeactivatePaymentErrorMessage = ex.Message + "\nFunction : Deactivate";
            }
        }
    }
}
