namespace JalbeZo
{
    public class StudentLookUpForm : DevExpress.XtraEditors.XtraForm
    {
        public bool IsCanceled = true;
        public string FirstName, LastName, MiddleName, StudentId, Program, YearLevel, Sex;
        public int course_id;
    }
}
