using System;
using System.IO;

namespace JalbeZo.Core
{
    /// <summary>
    /// Values shared by the whole program: the connection string, and the logged-in user's id,
    /// privilege and rights, which the login fills from the user's row.
    /// </summary>
    public static class PublicVariables
    {
        /// <summary>
        /// Set at start from App.config. It ends in ';' because some DAL classes append options.
        /// </summary>
        public static string ConnectionString = "";

        public static string Users_id = "";
        public static string FacultyID = "";

        /// <summary>
        /// Developer, Global, Admin or Staff.
        /// </summary>
        public static string User_Privilege = "";

        /// <summary>
        /// The four rights, each "True" or "False".
        /// </summary>
        public static string Registrar_Privilege = "False";
        public static string Academe_Privilege = "False";
        public static string Accounting_Privilege = "False";
        public static string Cashiering_Privilege = "False";

        /// <summary>
        /// Id of the course an Admin or Staff account works on.
        /// </summary>
        public static string Academe_Admin_Course = "";

        public static string ProjectVersion = "1.0.0";

        /// <summary>
        /// SoftwareUpdater downloads each file to DefaultDirectory + UpdateFolder + its name.
        /// </summary>
        public static string DefaultDirectory = AppDomain.CurrentDomain.BaseDirectory;
        public static string UpdateFolder = "Update" + Path.DirectorySeparatorChar;
        public static string SoftwareApp = "JalbeZo.exe";
        public static string SoftwareCore = "JalbeZo.Core.dll";
        public static string SoftwareDal = "JalbeZo.Dal.dll";
        public static string SoftwareSop = "JalbeZo.Sop.dll";

        static PublicVariables()
        {
            Directory.CreateDirectory(DefaultDirectory + UpdateFolder);
        }
    }
}
