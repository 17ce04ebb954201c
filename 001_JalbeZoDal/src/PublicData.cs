/*
 * Reads and maintains address records through MySQL stored procedures. GetAddress is static: it
 * returns the whole filled DataSet and keeps its status in static fields. AddAddress, EditAddress
 * and DeleteAddress are instance methods that run non-queries and store their status on that
 * instance, so a caller must keep the same PublicData object to read the result of its own write.
 * Each method uses its own connection, catches every exception, and records a message tagged with
 * the function name instead of throwing. A _mode string is passed to each write unchanged, and the
 * procedure decides what it means.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace JalbeZo.Dal
{
    public class PublicData
    {
        /// <summary>
        /// Per-instance status: each object tracks its own last add, edit and delete outcome. On
        /// success the error is reset to empty, so a non-empty value always belongs to the latest
        /// call of that method, which failed.
        /// </summary>
        public string AddAddressError = string.Empty;
        public bool AddAddressSuccessfull = false;

        public string EditAddressError = string.Empty;
        public bool EditAddressSuccessfull = false;

        public string DeleteAddressError = string.Empty;
        public bool DeleteAddressSuccessfull = false;

        /// <summary>
        /// These are static, unlike the write status above, so GetAddress results are shared by
        /// every caller. GetErrorMessage is not cleared on success.
        /// </summary>
        public static bool GetIsSuccessfull = false;
        public static string GetErrorMessage = string.Empty;


        /// <summary>
        /// To set and continue required connection string to Database
        /// </summary>
        private static string ConnectionString()
        {
            return Core.PublicVariables.ConnectionString;
        }

        /// <summary>
        /// Returns the full DataSet rather than Tables[0], so every result set the procedure yields
        /// reaches the caller, and an empty DataSet is returned as is. No parameters are sent.
        /// Returns null on failure.
        /// </summary>
        public static DataSet GetAddress()
        {
            try
            {
                var _dataset = new DataSet();

                using (var myconn = new MySqlConnection { ConnectionString = ConnectionString() })
                {
                    myconn.Open();

                    var mycmd = new MySqlCommand
                    {
                        Connection = myconn,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "sp_get_address"
                    };

                    MySqlDataAdapter _data = new MySqlDataAdapter(mycmd);
                    _data.Fill(_dataset);
                    myconn.Close();
                    GetIsSuccessfull = true;
                    return _dataset;

                }
            }
            catch (Exception ex)
            {
                GetIsSuccessfull = false;
                GetErrorMessage = ex.Message + "\nFunction: Get Address";
                return null;
            }
        }

        /// <summary>
        /// The three ids are sent as ints and the name as _addname. No barangay id is sent here,
        /// unlike in the edit and delete calls.
        /// </summary>
        public void AddAddress(int province_id, int municipal_id, int district_id, string _name, string _mode)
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
                        CommandText = "sp_address_add",
                        Parameters = { 
                          new MySqlParameter("_province_id",province_id), 
                          new MySqlParameter("_municipal_id",municipal_id),
                          new MySqlParameter("_district_id",district_id),
                          new MySqlParameter("_addname",_name),
                          new MySqlParameter("_mode",_mode)
                       }
                    };

                    mycmd.ExecuteNonQuery();
                    myconn.Close();
                    // Setting the flag and clearing the error together keeps the pair consistent
                    // for the caller after a good call.
                    AddAddressSuccessfull = true;
                    AddAddressError = string.Empty;

                }
            }
            catch (Exception ex)
            {
                AddAddressSuccessfull = false;
                AddAddressError = ex.Message + "\n Function:  AddAddress";
            }
        }

        /// <summary>
        /// The argument order is province, municipal, barangay, district. Barangay_id comes before
        /// district_id, and because both are ints, swapping them at a positional call site compiles
        /// and silently sends the wrong ids. The name is sent as _editname.
        /// </summary>
        public void EditAddress(int province_id, int municipal_id, int barangay_id,int district_id, string _name, string _mode)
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
                        CommandText = "sp_address_edit",
                        Parameters = { 
                           new MySqlParameter("_province_id",province_id), 
                           new MySqlParameter("_municipal_id",municipal_id), 
                           new MySqlParameter("_barangay_id",barangay_id),
                           new MySqlParameter("_district_id", district_id),
                           new MySqlParameter("_editname",_name),
                           new MySqlParameter("_mode",_mode)
                       }
                    };

                    mycmd.ExecuteNonQuery();
                    myconn.Close();
                    EditAddressSuccessfull = true;
                    EditAddressError = string.Empty;
                }
            }
            catch (Exception ex)
            {
                EditAddressSuccessfull = false;
                EditAddressError = ex.Message + "\n Function:  EditAddress";
            }
        }


        /// <summary>
        /// Identifies the target by province, municipal and barangay ids plus _mode; no name or
        /// district id is sent.
        /// </summary>
        public void DeleteAddress(int province_id, int municipal_id, int barangay_id, string _mode)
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
                        CommandText = "sp_address_delete",
                        Parameters = { 
                           new MySqlParameter("_province_id",province_id), 
                           new MySqlParameter("_municipal_id",municipal_id), 
                           new MySqlParameter("_barangay_id",barangay_id),
                           new MySqlParameter("_mode",_mode)
                       }
                    };
                    // The returned row count is ignored, so DeleteAddressSuccessfull becomes true
                    // whenever no exception occurs, even if nothing was deleted.
                    mycmd.ExecuteNonQuery();
                    myconn.Close();
                    DeleteAddressSuccessfull = true;
                    DeleteAddressError = string.Empty;
                }
            }
            catch (Exception ex)
            {
                DeleteAddressSuccessfull = false;
                DeleteAddressError = ex.Message + "\n Function:  DeleteAddress";
            }
        }
    }
}
