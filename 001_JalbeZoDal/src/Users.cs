/*
 * Manages user accounts and privileges through MySQL stored procedures: listing users; adding,
 * saving, editing and deactivating them; and listing privilege types. Every method opens its own
 * connection from Core.PublicVariables.ConnectionString. GetUsers, AddUser and SaveUser also send
 * Core.PublicVariables.Users_id, as a filter or as _added_by, rather than taking it as an
 * argument. Status is kept in instance fields: a message per method declared at the top and an
 * IsGood flag per method declared at the bottom. A caller therefore reads the outcome from the
 * same Users object it called. No method throws; failures return null or only set the fields.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace JalbeZo.Dal
{
    public class Users
    {
        /// <summary>
        /// Error handler for Get Users method
        /// </summary>
        public string GetUsersErrorMessage;

        /// <summary>
        /// Error handler for AddUser method
        /// </summary>
        public string AddUserErrorMessage;
        
        /// <summary>
        /// Error handler for SaveUser method
        /// </summary>
        public string SaveUserErrorMessage;
        
        /// <summary>
        /// Error handler for EditUser method
        /// </summary>
        public string EditUserErrorMessage;
        
        /// <summary>
        /// Error handler for DeactivateUser method
        /// </summary>
        public string DeactivateUserErrorMessage;
        
        /// <summary>
        /// Error handler for GetPrivilege method
        /// </summary>
        public string GetPrivilegeErrorMessage;

        /// <summary>
        /// To set and continue required connection string to Database
        /// </summary>
        private static string ConnectionString()
        {
            return Core.PublicVariables.ConnectionString;
        }
        
        /// <summary>
        /// Returns Users
        /// </summary>
        public DataTable GetUsers()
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
                        CommandText = "sp_users_get",
                        Parameters = { new MySqlParameter("_id", Core.PublicVariables.Users_id) }
                    };

                    var myda = new MySqlDataAdapter(mycmd);
                    myda.Fill(myset);
                    myconn.Close();

                    GetUsersIsGood = true;
                    // If the procedure yields no result set, Tables[0] throws and the catch
                    // returns null.
                    return myset.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetUsersIsGood = false;
                GetUsersErrorMessage = ex.Message + "\nFunction : Get";
                return null;
            }
        }

        /// <summary>
        /// Add Users
        /// </summary>
        public void AddUser(string _user_id, string _fullname, string _username, string _password, int _is_registrar, int _is_academe, string _privilege_type, int _is_accounting, int _is_cashiering, string _academe_admin_course)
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
                        CommandText = "sp_users_add",
                        Parameters =
                       {
                           new MySqlParameter("_user_id", _user_id),
                           new MySqlParameter("_fullname", _fullname),
                           new MySqlParameter("_username", _username),
                           new MySqlParameter("_password", _password),
                           new MySqlParameter("_added_by", Core.PublicVariables.Users_id),
                           new MySqlParameter("_academe_admin_course", _academe_admin_course),
                           new MySqlParameter("_privilege_type", _privilege_type),
                           new MySqlParameter("_is_registrar", _is_registrar),
                           new MySqlParameter("_is_academe", _is_academe),
                           new MySqlParameter("_is_cashiering", _is_cashiering),
                           new MySqlParameter("_is_accounting", _is_accounting)
                       }
                    };

                    // Success means only that ExecuteNonQuery did not throw; affected rows are not
                    // checked.
                    mycmd.ExecuteNonQuery();
                    myconn.Close();
                    AddUserIsGood = true;
                }
            }

            catch (Exception ex)
            {
                AddUserIsGood = false;
                AddUserErrorMessage = ex.Message + "\nFunction : Add";
            }

        }

        /// <summary>
        /// Save Users
        /// </summary>
        public void SaveUser(int _user_id, string _faculty_id, string _fname, string _mname, string _surname, string _name_ext, string _username, string _password, int _is_active, int _privilege_id, int _course_id)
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
                        CommandText = "sp_users_save",
                        Parameters =
                       {
                           new MySqlParameter("_id", _user_id),
                           new MySqlParameter("_faculty_id", _faculty_id),
                           new MySqlParameter("_fname", _fname),
                           new MySqlParameter("_mname", _mname),
                           new MySqlParameter("_surname", _surname),
                           new MySqlParameter("_name_ext", _name_ext),
                           new MySqlParameter("_username", _username),
                           new MySqlParameter("_password", _password),
                           new MySqlParameter("_is_active", _is_active),
                           new MySqlParameter("_privilege_id", _privilege_id),
                           new MySqlParameter("_course_id", _course_id),
                           new MySqlParameter("_added_by", Core.PublicVariables.Users_id)
                       }
                    };

                    mycmd.ExecuteNonQuery();
                    myconn.Close();
                    SaveUserIsGood = true;
                }
            }

            catch (Exception ex)
            {
                SaveUserIsGood = false;
                SaveUserErrorMessage = ex.Message + "\nFunction : Save User";
            }

        }
        
        /// <summary>
        /// Edit Users
        /// </summary>
        public void EditUser(string _user_id, string _fullname, string _username, string _id, string _passchange, int _is_registrar, string _privilege_type, int _is_academe, int _is_accounting, int _is_cashiering, string _academe_admin_course, string _password = null)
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
                        CommandText = "sp_users_edit",
                        Parameters =
                        {
                            new MySqlParameter("_user_id", _user_id),
                            new MySqlParameter("_fullname", _fullname),
                            new MySqlParameter("_username", _username),
                            new MySqlParameter("_password", _password),
                            new MySqlParameter("_passchange", _passchange),
                            new MySqlParameter("_id", _id),
                            new MySqlParameter("_is_registrar", _is_registrar),
                            new MySqlParameter("_privilege_type", _privilege_type),
                            new MySqlParameter("_is_academe", _is_academe),
                            new MySqlParameter("_is_accounting", _is_accounting),
                            new MySqlParameter("_is_cashiering", _is_cashiering),
                            new MySqlParameter("_academe_admin_course", _academe_admin_course),

                        }
                    };
                    // As with the other writes, the row count is ignored; EditUserIsGood only
                    // reflects that no exception occurred.
                    mycmd.ExecuteNonQuery();
                    myconn.Close();
                    EditUserIsGood = true;
                }
            }

            catch (Exception ex)
            {
                EditUserIsGood = false;
                EditUserErrorMessage = ex.Message + "\nFunction : Edit";
            }

        }

        /// <summary>
        /// Deactivate Users
        /// </summary>
        public void DeactivateUser(int _id, int _is_active)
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
                        CommandText = "sp_users_deactivate",
                        Parameters = { 
                           new MySqlParameter("_id", _id), 
                           new MySqlParameter("_is_active", _is_active)
                       }
                    };

                    var myda = new MySqlDataAdapter(mycmd);
                    myda.Fill(myset);
                    myconn.Close();
                    DeactivateUserIsGood = true;
                }
            }
            catch (Exception ex)
            {
                DeactivateUserIsGood = false;
                DeactivateUserErrorMessage = ex.Message + "\nFunction : Deactivate";
            }
        }

        /// <summary>
        /// shows the list of privileges.
        /// </summary>
        public DataSet GetPrivilege()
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
                        CommandText = "sp_user_privilege_get"
                    };
                    var myda = new MySqlDataAdapter(mycmd);
                    myda.Fill(myset);
                    myconn.Close();
                    GetPrivilegeIsGood = true;
                    return myset;
                }
            }
            catch (Exception ex)
            {
                GetPrivilegeIsGood = false;
                GetPrivilegeErrorMessage = ex.Message + "\nFunction : Get Privileges";
                return null;
            }
        }
        /// <summary>
        /// Returns if GetUsers method is successfull
        /// </summary>
        public bool GetUsersIsGood;

        /// <summary>
        /// Returns if AddUser method is successfull
        /// </summary>
        public bool AddUserIsGood;

        /// <summary>
        /// Returns if SaveUser method is successfull
        /// </summary>
        public bool SaveUserIsGood;
        
        /// <summary>
        /// Returns if EditUser method is successfull
        /// </summary>
        public bool EditUserIsGood;
        
        /// <summary>
        /// Returns if DeactivateUser method is successfull
        /// </summary>
        public bool DeactivateUserIsGood;
        
        /// <summary>
        /// Returns if GetPrivilege method is successfull
        /// </summary>
        public bool GetPrivilegeIsGood;
    }
}
