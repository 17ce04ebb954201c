/*
 * Reads and maintains faculty records in a MySQL database through stored procedures: a list read,
 * an add, an edit and a deactivate. Each method opens its own connection, passes its arguments as
 * named parameters, runs one procedure and closes the connection. Unlike the static data classes
 * beside it, status flags and error messages here are instance fields. Each Faculty object
 * therefore keeps its own results, and a caller must check the same object it called. Exceptions
 * are caught rather than rethrown: the method's IsGood flag turns false and its ErrorMessage gets
 * the exception text plus a function tag.
 */
using System;
using System.Data;
using System.Security;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using JalbeZo.Core;

namespace JalbeZo.Dal
{
    public class Faculty
    {
        /// <summary>
        /// Holds this instance's last failure text. Success leaves it unchanged, so it is
        /// meaningful only while the matching IsGood flag is false.
        /// </summary>
        public string GetFacultyErrorMessage = null;
        public string AddFacultyErrorMessage = null;
        public string EditFacultyErrorMessage = null;
        public string DeactivateFacultyErrorMessage = null;

        /// <summary>
        /// All flags start false, so a flag read before its method has run on this instance reports
        /// failure.
        /// </summary>
        public bool GetFacultyIsGood = false;
        public bool AddFacultyIsGood = false;
        public bool EditFacultyIsGood = false;
        public bool DeactivateFacultyIsGood = false;

        /// <summary>
        /// This is static while the status fields are per instance, because it reads only
        /// PublicVariables and needs no object state.
        /// </summary>
        private static string ConnectionString()
        {
            return PublicVariables.ConnectionString;
        }

        /// <summary>
        /// Returns the first result set of sp_faculty_get, or null on failure. A procedure that
        /// yields no result set makes Tables[0] throw inside the try, which also ends as null.
        /// </summary>
        public DataTable GetFaculty()
        {
            DataSet dt = new DataSet();

            try
            {
                using (MySqlConnection cnn = new MySqlConnection(ConnectionString()))
                {
                    cnn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_faculty_get", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(dt);
                    cnn.Close();

                    GetFacultyIsGood = true;
                    return dt.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetFacultyIsGood = false;
                GetFacultyErrorMessage = ex.Message + "\nFunction : Get";

                return null;
            }
        }

        /// <summary>
        /// Inserts a faculty record. The thirteen arguments map one to one onto procedure
        /// parameters of the same names. _birth_date goes as a DateTime and the rest as strings,
        /// all passed through unchecked.
        /// </summary>
        public void AddFaculty(
            string _faculty_id,
            string _last_name,
            string _first_name,
            string _middle_name,
            string _address,
            DateTime _birth_date,
            string _mobile_no,
            string _emergency_contact,
            string _emergency_contact_no,
            string _faculty_type,
            string _brgy_id,
            string _house_no,
            string _street)
        {
            DataSet dt = new DataSet();

            try
            {
                using (MySqlConnection cnn = new MySqlConnection(ConnectionString()))
                {
                    cnn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_faculty_add", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_faculty_id", _faculty_id));
                    cmd.Parameters.Add(new MySqlParameter("_last_name", _last_name));
                    cmd.Parameters.Add(new MySqlParameter("_first_name", _first_name));
                    cmd.Parameters.Add(new MySqlParameter("_middle_name", _middle_name));
                    cmd.Parameters.Add(new MySqlParameter("_address", _address));
                    cmd.Parameters.Add(new MySqlParameter("_birth_date", _birth_date));
                    cmd.Parameters.Add(new MySqlParameter("_mobile_no", _mobile_no));
                    cmd.Parameters.Add(new MySqlParameter("_emergency_contact", _emergency_contact));
                    cmd.Parameters.Add(new MySqlParameter("_emergency_contact_no", _emergency_contact_no));
                    cmd.Parameters.Add(new MySqlParameter("_faculty_type", _faculty_type));
                    cmd.Parameters.Add(new MySqlParameter("_brgy_id", _brgy_id));
                    cmd.Parameters.Add(new MySqlParameter("_house_no", _house_no));
                    cmd.Parameters.Add(new MySqlParameter("_street", _street));
 
                    // Fill runs the procedure, and any rows it returns land in dt, which is then
                    // dropped. The add therefore reports only through AddFacultyIsGood.
                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(dt);
                    cnn.Close();

                    AddFacultyIsGood = true;
                }
            }
            catch (Exception ex)
            {
                AddFacultyIsGood = false;
                AddFacultyErrorMessage = ex.Message + "\nFunction : Add";
            }
        }

        /// <summary>
        /// Takes the same thirteen fields as AddFaculty plus _id, an integer that sp_faculty_edit
        /// receives alongside _faculty_id. Every field is sent on each edit.
        /// </summary>
        public void EditFaculty(
            string _faculty_id,
            string _last_name,
            string _first_name,
            string _middle_name,
            string _address,
            DateTime _birth_date,
            string _mobile_no,
            string _emergency_contact,
            string _emergency_contact_no,
            string _faculty_type,
            string _brgy_id,
            string _house_no,
            string _street,
            int _id)
        {
            DataSet dt = new DataSet();

            try
            {
                using (MySqlConnection cnn = new MySqlConnection(ConnectionString()))
                {
                    cnn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_faculty_edit", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_faculty_id", _faculty_id));
                    cmd.Parameters.Add(new MySqlParameter("_last_name", _last_name));
                    cmd.Parameters.Add(new MySqlParameter("_first_name", _first_name));
                    cmd.Parameters.Add(new MySqlParameter("_middle_name", _middle_name));
                    cmd.Parameters.Add(new MySqlParameter("_address", _address));
                    cmd.Parameters.Add(new MySqlParameter("_birth_date", _birth_date));
                    cmd.Parameters.Add(new MySqlParameter("_mobile_no", _mobile_no));
                    cmd.Parameters.Add(new MySqlParameter("_emergency_contact", _emergency_contact));
                    cmd.Parameters.Add(new MySqlParameter("_emergency_contact_no", _emergency_contact_no));
                    cmd.Parameters.Add(new MySqlParameter("_faculty_type", _faculty_type));
                    cmd.Parameters.Add(new MySqlParameter("_brgy_id", _brgy_id));
                    cmd.Parameters.Add(new MySqlParameter("_house_no", _house_no));
                    cmd.Parameters.Add(new MySqlParameter("_street", _street));
                    cmd.Parameters.Add(new MySqlParameter("_id", _id));
 
                    // As in AddFaculty, Fill serves only to execute the procedure, and its result
                    // is not returned.
                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(dt);
                    cnn.Close();

                    EditFacultyIsGood = true;
                }
            }
            catch (Exception ex)
            {
                EditFacultyIsGood = false;
                EditFacultyErrorMessage = ex.Message + "\nFunction : Edit";
            }
        }

        /// <summary>
        /// The record is identified by the integer _id, not by _faculty_id. Any returned rows are
        /// discarded as in the other writes.
        /// </summary>
        public void DeactivateFaculty(int _id)
        {
            DataSet dt = new DataSet();

            try
            {
                using (MySqlConnection cnn = new MySqlConnection(ConnectionString()))
                {
                    cnn.Open();
                    MySqlCommand cmd = new MySqlCommand("sp_faculty_deactivate", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new MySqlParameter("_id", _id));

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(dt);
                    cnn.Close();

                    DeactivateFacultyIsGood = true;
                }
            }
            catch (Exception ex)
            {
                DeactivateFacultyIsGood = false;
                // The message tags differ per method (Get, Add, Edit, Deactivate), so a displayed
                // message shows which call failed.
                DeactivateFacultyErrorMessage = ex.Message + "\nFunction : Deactivate";
            }
        }
    }
}
