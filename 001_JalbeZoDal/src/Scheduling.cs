/*
 * Reads and writes schedule data through MySQL stored procedures: schedule titles (parent records)
 * and the class schedule rows that belong to them. Each static method opens its own connection,
 * runs one procedure and closes the connection. Read methods fill a DataSet and return its first
 * table, and write methods call ExecuteNonQuery. Exceptions raised inside each try block are
 * caught. Each method then reports its outcome only through its own static IsGood flag and
 * ErrorMessage pair, and the read methods also return null. These flags are shared static state
 * that the next call of the same method overwrites, so callers check them right after each call.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
namespace JalbeZo.Dal
{
    public class Scheduling
    {
        #region GetScheduleParent

        /// <summary>
        /// Starts false, so reading it before any call reports failure. It becomes true only once
        /// the fill and table access have succeeded.
        /// </summary>
        public static bool GetScheduleParentIsGood = false;
        /// <summary>
        /// Not cleared on success, so after a later good call it still holds the last failure's
        /// text; check the flag first.
        /// </summary>
        public static string GetScheduleParentErrorMessage;
        /// <summary>
        /// Read on every call rather than cached, so a change to the shared value takes effect on
        /// the next call of any method here.
        /// </summary>
        private static string ConnectionString()
        {
            return Core.PublicVariables.ConnectionString;
        }

        /// <summary>
        /// Passes all four filters as strings to the same-named procedure parameters and returns
        /// the procedure's first result set, or null on any failure.
        /// </summary>
        public static DataTable GetScheduleParent(string _course_id, string _sem, string _year_level, string _type)
        {
            DataSet _ds = new DataSet();
            try
            {
                using (MySqlConnection _conn = new MySqlConnection(ConnectionString()))
                {
                    _conn.Open();
                    MySqlCommand _cmd = new MySqlCommand("sp_schedule_parent_get", _conn);
                    _cmd.CommandType = CommandType.StoredProcedure;
                    _cmd.Parameters.Add(new MySqlParameter("_course_id", _course_id));
                    _cmd.Parameters.Add(new MySqlParameter("_sem", _sem));
                    _cmd.Parameters.Add(new MySqlParameter("_year_level", _year_level));
                    _cmd.Parameters.Add(new MySqlParameter("_type", _type));
                    MySqlDataAdapter _sda = new MySqlDataAdapter(_cmd);
                    // Fill opens no connection of its own here because _conn is already open; it
                    // leaves it open for the explicit Close below.
                    _sda.Fill(_ds);
                    _conn.Close();
                    GetScheduleParentIsGood = true;
                    // If the procedure returns no result set, Tables[0] throws, which the catch
                    // turns into a false flag and a null return.
                    return _ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetScheduleParentIsGood = false;
                // The message is followed by a newline and a fixed label for the operation, so a
                // displayed message shows where it came from.
                GetScheduleParentErrorMessage = ex.Message + "\nFunction : Get Schedule Titles";
                return null;
            }
        }
        #endregion

        #region Get Schedule

        public static bool GetScheduleIsGood = false;
        public static string GetScheduleErrorMessage;
        
        /// <summary>
        /// Returns the class schedule rows for one parent id, with the same null and flag contract
        /// as GetScheduleParent.
        /// </summary>
        public static DataTable GetSchedule(string _schedule_parent_id)
        {
            DataSet _ds = new DataSet();
            try
            {
                using (MySqlConnection _conn = new MySqlConnection(ConnectionString()))
                {
                    _conn.Open();
                    MySqlCommand _cmd = new MySqlCommand("sp_class_schedule_get", _conn);
                    _cmd.CommandType = CommandType.StoredProcedure;
                    _cmd.Parameters.Add(new MySqlParameter("_schedule_parent_id", _schedule_parent_id));
                    MySqlDataAdapter _sda = new MySqlDataAdapter(_cmd);
                    _sda.Fill(_ds);
                    _conn.Close();
                    GetScheduleIsGood = true;
                    return _ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetScheduleIsGood = false;
                GetScheduleErrorMessage = ex.Message + "\nFunction : Get Schedule";
                return null;
            }
        }
        #endregion

        #region Create Title

        public static bool CreateTitleIsGood = false;
        public static string CreateTitleErrorMessage;
        
        /// <summary>
        /// Adds one schedule title. It returns nothing, so the caller learns the outcome only from
        /// CreateTitleIsGood and CreateTitleErrorMessage.
        /// </summary>
        public static void CreateTitle(string _course_id, string _title, string _sem, string _year_level, string _type)
        {
            try
            {
                using (MySqlConnection _conn = new MySqlConnection(ConnectionString()))
                {
                    _conn.Open();
                    MySqlCommand _cmd = new MySqlCommand("sp_schedule_parent_add", _conn);
                    _cmd.CommandType = CommandType.StoredProcedure;
                    _cmd.Parameters.Add(new MySqlParameter("_course_id", _course_id));
                    _cmd.Parameters.Add(new MySqlParameter("_title", _title));
                    _cmd.Parameters.Add(new MySqlParameter("_sem", _sem));
                    _cmd.Parameters.Add(new MySqlParameter("_year_level", _year_level));
                    _cmd.Parameters.Add(new MySqlParameter("_type", _type));
                    // The affected-row count is discarded, so a procedure call that changes zero
                    // rows still sets the flag to true.
                    _cmd.ExecuteNonQuery();
                    _conn.Close();
                    CreateTitleIsGood = true;
                }
            }
            catch (Exception ex)
            {
                CreateTitleIsGood = false;
                CreateTitleErrorMessage = ex.Message + "\nFunction : Add";
            }
        }
        #endregion

        #region Create Schedule

        public static bool CreateScheduleIsGood = false;
        public static string CreateScheduleErrorMessage;

        /// <summary>
        /// Runs the section-adding procedure for the given id and course; any rows it creates are
        /// decided inside the procedure.
        /// </summary>
        public static void CreateSchedule(string _id, string _course_id)
        {
            try
            {
                using (MySqlConnection _conn = new MySqlConnection(ConnectionString()))
                {
                    _conn.Open();
                    MySqlCommand _cmd = new MySqlCommand("sp_class_schedule_add_section", _conn);
                    _cmd.CommandType = CommandType.StoredProcedure;
                    _cmd.Parameters.Add(new MySqlParameter("_id", _id));
                    _cmd.Parameters.Add(new MySqlParameter("_course_id", _course_id));
                    _cmd.ExecuteNonQuery();
                    _conn.Close();
                    CreateScheduleIsGood = true;
                }
            }
            catch (Exception ex)
            {
                CreateScheduleIsGood = false;
                // The label matches CreateTitle's, so the message text alone does not say which of
                // the two failed; the separate static field does.
                CreateScheduleErrorMessage = ex.Message + "\nFunction : Add";
            }
        }
        #endregion

        #region Deactivate Title

        public static bool DeactivateTitleIsGood = false;
        public static string DeactivateTitleErrorMessage;

        /// <summary>
        /// _mode is sent as an integer parameter, unlike the string ids, so the procedure receives
        /// it with a numeric type.
        /// </summary>
        public static void DeactivateTitle( int _mode, string _id)
        {
            DataSet _ds = new DataSet();
            try
            {
                using (MySqlConnection _conn = new MySqlConnection(ConnectionString()))
                {
                    _conn.Open();
                    MySqlCommand _cmd = new MySqlCommand("sp_schedule_parent_deactivate", _conn);
                    _cmd.CommandType = CommandType.StoredProcedure;
                    _cmd.Parameters.Add(new MySqlParameter("_mode", _mode));
                    _cmd.Parameters.Add(new MySqlParameter("_id", _id));
                    // Success means only that the procedure ran without error; whether any title
                    // matched _id is not checked.
                    _cmd.ExecuteNonQuery();
                    _conn.Close();
                    DeactivateTitleIsGood = true;
                }
            }
            catch (Exception ex)
            {
                DeactivateTitleIsGood = false;
                DeactivateTitleErrorMessage = ex.Message + "\nFunction : Deactivate";
            }
        }
        #endregion
        
        #region Save Schedule

        public static bool SaveScheduleIsGood = false;
        public static string SaveScheduleErrorMessage;

        /// <summary>
        /// Updates the instructor and schedule text of one class schedule row identified by _id;
        /// all three values are passed through as strings.
        /// </summary>
        public static void SaveSchedule(string _instructor, string _schedule, string _id)
        {
            DataSet _ds = new DataSet();
            try
            {
                using (MySqlConnection _conn = new MySqlConnection(ConnectionString()))
                {
                    _conn.Open();
                    MySqlCommand _cmd = new MySqlCommand("sp_class_schedule_update", _conn);
                    _cmd.CommandType = CommandType.StoredProcedure;
                    _cmd.Parameters.Add(new MySqlParameter("_instructor", _instructor));
                    _cmd.Parameters.Add(new MySqlParameter("_schedule", _schedule));
                    _cmd.Parameters.Add(new MySqlParameter("_id", _id));
                    // As with the other writes, a missing _id still counts as success because the
                    // row count is ignored.
                    _cmd.ExecuteNonQuery();
                    _conn.Close();
                    SaveScheduleIsGood = true;
                }
            }
            catch (Exception ex)
            {
                SaveScheduleIsGood = false;
                SaveScheduleErrorMessage = ex.Message + "\nFunction : Deactivate";
            }
        }
        #endregion

        #region Get Schedule For Enrollment

        public static bool GetScheduleForEnrollmentIsGood = false;
        public static string GetScheduleForEnrollmentErrorMessage;

        /// <summary>
        /// Returns the schedule rows offered for enrollment for a course and year level, or null
        /// with the flag cleared on failure.
        /// </summary>
        public static DataTable GetScheduleForEnrollment(string _course_id, string _year_level)
        {
            DataSet _ds = new DataSet();
            try
            {
                using (MySqlConnection _conn = new MySqlConnection(ConnectionString()))
                {
                    _conn.Open();
                    MySqlCommand _cmd = new MySqlCommand("sp_class_schedule_selection_get", _conn);
                    _cmd.CommandType = CommandType.StoredProcedure;
                    _cmd.Parameters.Add(new MySqlParameter("_course_id", _course_id));
                    _cmd.Parameters.Add(new MySqlParameter("_year_level", _year_level));
                    MySqlDataAdapter _sda = new MySqlDataAdapter(_cmd);
                    _sda.Fill(_ds);
                    _conn.Close();
                    GetScheduleForEnrollmentIsGood = true;
                    // Only the first result set is returned, so any further tables the procedure
                    // yields are dropped with the DataSet.
                    return _ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GetScheduleForEnrollmentIsGood = false;
                // The label here lets a shown error be told apart from the other two read methods'
                // messages.
                GetScheduleForEnrollmentErrorMessage = ex.Message + "\nFunction : Get Enrollment Schedule";
                return null;
            }
        }
        #endregion
    }
}
