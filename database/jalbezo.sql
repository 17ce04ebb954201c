-- JalbeZo school information system: shared tables, the login procedure and the seed.
-- Loaded afresh into an empty database by scripts/db.sh (as root, so routines run as their definer).
-- Conventions: InnoDB, utf8mb4; `id` INT AUTO_INCREMENT; flags TINYINT(1) (read back as Boolean);
-- added_by = users.id of whoever made the row; date_added defaults to NOW().
-- Naming: students.student_id is the school's student NUMBER (text); in every other table
-- `student_id` is students.id (INT). Likewise faculty.faculty_id is the faculty NUMBER, while
-- users.faculty_id / *.faculty_id / class_schedules.instructor_id hold faculty.id (INT).
-- semester: 1, 2, 3 = Summer. year_level: 1..n (procedures return it as text where a form needs it).
-- The area procedures are added by each area; values always come in as procedure parameters.

SET NAMES utf8mb4;

-- Users, UserPrivilege: named privilege profiles. privilege_name is what Users.GetPrivilege lists
-- as the privilege type (Developer, Global, Admin, Staff) and what the login returns.
CREATE TABLE user_privileges (
  id INT AUTO_INCREMENT PRIMARY KEY,
  privilege_name VARCHAR(50) NOT NULL,
  can_view_student_list TINYINT(1) NOT NULL DEFAULT 0,
  can_access_grading TINYINT(1) NOT NULL DEFAULT 0,
  can_approve_grading TINYINT(1) NOT NULL DEFAULT 0,
  can_manage_student_request TINYINT(1) NOT NULL DEFAULT 0,
  can_manage_schedules TINYINT(1) NOT NULL DEFAULT 0,
  can_manage_pre_registration TINYINT(1) NOT NULL DEFAULT 0,
  can_manage_registrar_reports TINYINT(1) NOT NULL DEFAULT 0,
  can_receive_grading TINYINT(1) NOT NULL DEFAULT 0,
  can_manage_faculties TINYINT(1) NOT NULL DEFAULT 0,
  can_manage_strands TINYINT(1) NOT NULL DEFAULT 0,
  can_audit TINYINT(1) NOT NULL DEFAULT 0,
  can_manage_accounting TINYINT(1) NOT NULL DEFAULT 0,
  can_manage_accounting_settings TINYINT(1) NOT NULL DEFAULT 0,
  can_manage_payments TINYINT(1) NOT NULL DEFAULT 0,
  can_manage_backend_settings TINYINT(1) NOT NULL DEFAULT 0,
  can_manage_id_printing TINYINT(1) NOT NULL DEFAULT 0,
  can_manage_monitoring TINYINT(1) NOT NULL DEFAULT 0,
  is_program_chair TINYINT(1) NOT NULL DEFAULT 0,
  is_developer TINYINT(1) NOT NULL DEFAULT 0,
  is_administrator TINYINT(1) NOT NULL DEFAULT 0,
  is_guidance TINYINT(1) NOT NULL DEFAULT 0,
  can_evaluate_enrollees TINYINT(1) NOT NULL DEFAULT 0,
  is_active TINYINT(1) NOT NULL DEFAULT 1,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY uq_privilege_name (privilege_name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Users (login, add/edit/save/deactivate), every area's added_by.
-- password holds SHA2(plain, 256) as hex: sp_users_add/edit/save must store SHA2(_password, 256).
-- fullname is what AddUser/EditUser send; fname/mname/surname/name_ext what SaveUser sends.
-- academe_admin_course: courses.id of the program an Admin/Staff user is locked to (NULL = none).
CREATE TABLE users (
  id INT AUTO_INCREMENT PRIMARY KEY,
  faculty_id INT NULL,
  fullname VARCHAR(150) NOT NULL DEFAULT '',
  fname VARCHAR(60) NULL,
  mname VARCHAR(60) NULL,
  surname VARCHAR(60) NULL,
  name_ext VARCHAR(10) NULL,
  username VARCHAR(50) NOT NULL,
  password CHAR(64) NOT NULL,
  privilege_id INT NOT NULL,
  is_registrar TINYINT(1) NOT NULL DEFAULT 0,
  is_academe TINYINT(1) NOT NULL DEFAULT 0,
  is_accounting TINYINT(1) NOT NULL DEFAULT 0,
  is_cashiering TINYINT(1) NOT NULL DEFAULT 0,
  academe_admin_course INT NULL,
  is_active TINYINT(1) NOT NULL DEFAULT 1,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY uq_username (username),
  KEY ix_users_faculty (faculty_id),
  CONSTRAINT fk_users_privilege FOREIGN KEY (privilege_id) REFERENCES user_privileges (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Academe, Accounting, Scheduling, Students, Cashiering: programs.
CREATE TABLE courses (
  id INT AUTO_INCREMENT PRIMARY KEY,
  course_code VARCHAR(30) NOT NULL,
  course_description VARCHAR(200) NOT NULL DEFAULT '',
  is_active TINYINT(1) NOT NULL DEFAULT 1,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY uq_course_code (course_code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Academe (curriculum year), Students (school year), Grading (grading sheet).
CREATE TABLE academic_years (
  id INT AUTO_INCREMENT PRIMARY KEY,
  acad_year VARCHAR(20) NOT NULL,
  is_active TINYINT(1) NOT NULL DEFAULT 1,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY uq_acad_year (acad_year)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Academe (subjects management, curriculum), Evaluate, Grading, Students (TOR/COR).
-- preq: prerequisite subject code(s) as entered.
CREATE TABLE subjects (
  id INT AUTO_INCREMENT PRIMARY KEY,
  code VARCHAR(30) NOT NULL,
  description VARCHAR(200) NOT NULL DEFAULT '',
  lec_units DECIMAL(4,1) NOT NULL DEFAULT 0,
  lab_units DECIMAL(4,1) NOT NULL DEFAULT 0,
  total_units DECIMAL(4,1) NOT NULL DEFAULT 0,
  preq VARCHAR(255) NULL,
  is_active TINYINT(1) NOT NULL DEFAULT 1,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY uq_subject_code (code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Academe (curriculum, prospectus), Scheduling (sections), Evaluate, Grading, Students.
-- One curriculum entry: a subject of a program for a curriculum year, year level and semester
-- (3 = Summer), with the units and prerequisite as set for that program.
CREATE TABLE course_subjects (
  id INT AUTO_INCREMENT PRIMARY KEY,
  course_id INT NOT NULL,
  subject_id INT NOT NULL,
  acad_year_id INT NOT NULL,
  year_level TINYINT NOT NULL,
  semester TINYINT NOT NULL,
  lec_units DECIMAL(4,1) NOT NULL DEFAULT 0,
  lab_units DECIMAL(4,1) NOT NULL DEFAULT 0,
  total_units DECIMAL(4,1) NOT NULL DEFAULT 0,
  preq VARCHAR(255) NULL,
  is_active TINYINT(1) NOT NULL DEFAULT 1,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_cs_curriculum (course_id, acad_year_id, year_level, semester),
  CONSTRAINT fk_cs_course FOREIGN KEY (course_id) REFERENCES courses (id),
  CONSTRAINT fk_cs_subject FOREIGN KEY (subject_id) REFERENCES subjects (id),
  CONSTRAINT fk_cs_year FOREIGN KEY (acad_year_id) REFERENCES academic_years (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- PublicData (address lists), Faculty, Students: province > district > municipality > barangay.
-- district_id is optional on municipalities and barangays (a district groups towns, or barangays
-- of a city). No foreign keys, so the address procedures decide how deletes cascade.
CREATE TABLE provinces (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100) NOT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE districts (
  id INT AUTO_INCREMENT PRIMARY KEY,
  province_id INT NOT NULL,
  name VARCHAR(100) NOT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_district_province (province_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE municipalities (
  id INT AUTO_INCREMENT PRIMARY KEY,
  province_id INT NOT NULL,
  district_id INT NULL,
  name VARCHAR(100) NOT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_muni_province (province_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE barangays (
  id INT AUTO_INCREMENT PRIMARY KEY,
  municipality_id INT NOT NULL,
  district_id INT NULL,
  name VARCHAR(100) NOT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_brgy_muni (municipality_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Faculty, Scheduling (instructors), Grading, Users (faculty_id). faculty_id is the faculty number;
-- sp_faculty_get builds `name` and returns brgy_id as brgy_id.
CREATE TABLE faculty (
  id INT AUTO_INCREMENT PRIMARY KEY,
  faculty_id VARCHAR(30) NOT NULL DEFAULT '',
  last_name VARCHAR(60) NOT NULL DEFAULT '',
  first_name VARCHAR(60) NOT NULL DEFAULT '',
  middle_name VARCHAR(60) NULL,
  address VARCHAR(255) NULL,
  birth_date DATE NULL,
  mobile_no VARCHAR(30) NULL,
  emergency_contact VARCHAR(150) NULL,
  emergency_contact_no VARCHAR(30) NULL,
  faculty_type VARCHAR(50) NULL,
  brgy_id INT NULL,
  house_no VARCHAR(30) NULL,
  street VARCHAR(100) NULL,
  is_active TINYINT(1) NOT NULL DEFAULT 1,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_faculty_no (faculty_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Students (enroll, drafts, update, pre-registration/examinees, reports), Academe (requests),
-- Accounting, Cashiering, Evaluate, Audit, Grading. One row per person:
--  * EnrollStudent/UpdateStudent fill the profile; is_finalized 0 = draft, 1 = finalized.
--  * academic_year_id/year_level/semester/course_id are the student's current school year and term.
--  * AddNewStudent's extra fields: house_no, street, address; gender -> sex, mobile_no -> contact_no,
--    email -> email_address, brgy_id -> present_address_brgy_id, parent_name/parent_mobile_no ->
--    contact_person_name/contact_person_no, year_graduated -> last_school_attended_year.
--  * SaveExaminer (pre-registration): is_pre_registration = 1, bdate -> date_of_birth,
--    brgy_id -> present_address_brgy_id, mobile_no -> contact_no, _type -> examinee_type,
--    _status -> examinee_status, exam_status, exam_score; EvaluateEnrollee sets is_evaluated;
--    UpdateEnrolleeID sets enrollee_id.
-- student_id (the number) is indexed, not unique: drafts and examinees may have none yet.
CREATE TABLE students (
  id INT AUTO_INCREMENT PRIMARY KEY,
  student_id VARCHAR(30) NULL,
  academic_year_id INT NULL,
  year_level TINYINT NULL,
  semester TINYINT NULL,
  course_id INT NULL,
  enrollment_type VARCHAR(50) NULL,
  previous_course VARCHAR(200) NULL,
  family_name VARCHAR(60) NOT NULL DEFAULT '',
  first_name VARCHAR(60) NOT NULL DEFAULT '',
  middle_name VARCHAR(60) NULL,
  date_of_birth DATE NULL,
  place_of_birth VARCHAR(200) NULL,
  sex VARCHAR(10) NULL,
  height DECIMAL(6,2) NULL,
  weight DECIMAL(6,2) NULL,
  citizenship VARCHAR(50) NULL,
  religion VARCHAR(80) NULL,
  contact_no VARCHAR(30) NULL,
  email_address VARCHAR(150) NULL,
  father_name VARCHAR(150) NULL,
  mother_name VARCHAR(150) NULL,
  civil_status VARCHAR(20) NULL,
  name_of_spouse VARCHAR(150) NULL,
  present_address_brgy_id INT NULL,
  permanent_address_brgy_id INT NULL,
  house_no VARCHAR(30) NULL,
  street VARCHAR(100) NULL,
  address VARCHAR(255) NULL,
  scholarship_applied VARCHAR(150) NULL,
  is_free_tuition TINYINT(1) NOT NULL DEFAULT 0,
  contact_person_name VARCHAR(150) NULL,
  contact_person_no VARCHAR(30) NULL,
  contact_person_address_brgy_id INT NULL,
  primary_school_graduated VARCHAR(200) NULL,
  primary_school_year VARCHAR(20) NULL,
  secondary_school_graduated VARCHAR(200) NULL,
  secondary_school_year VARCHAR(20) NULL,
  last_school_attended VARCHAR(200) NULL,
  last_school_attended_year VARCHAR(20) NULL,
  is_finalized TINYINT(1) NOT NULL DEFAULT 0,
  is_pre_registration TINYINT(1) NOT NULL DEFAULT 0,
  examinee_type VARCHAR(50) NULL,
  examinee_status VARCHAR(50) NULL,
  exam_status VARCHAR(50) NULL,
  exam_score DECIMAL(6,2) NULL,
  is_evaluated TINYINT(1) NOT NULL DEFAULT 0,
  evaluated_by INT NULL,
  date_evaluated DATETIME NULL,
  enrollee_id INT NULL,
  is_active TINYINT(1) NOT NULL DEFAULT 1,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  date_updated DATETIME NULL ON UPDATE CURRENT_TIMESTAMP,
  KEY ix_student_no (student_id),
  KEY ix_student_term (course_id, academic_year_id, year_level, semester),
  KEY ix_student_name (family_name, first_name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Students (StudentsImageSave / GetStudentImage): a student's picture; the latest row is current.
CREATE TABLE student_pictures (
  id INT AUTO_INCREMENT PRIMARY KEY,
  student_id INT NOT NULL,
  image MEDIUMBLOB NULL,
  is_active TINYINT(1) NOT NULL DEFAULT 1,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_picture_student (student_id),
  CONSTRAINT fk_picture_student FOREIGN KEY (student_id) REFERENCES students (id) ON DELETE CASCADE
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Students (GetCheckList / SaveChecklist / DeactivateCheckList): enrollment requirements.
CREATE TABLE enrollment_checklists (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(150) NOT NULL,
  is_required TINYINT(1) NOT NULL DEFAULT 0,
  is_active TINYINT(1) NOT NULL DEFAULT 1,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Scheduling (titles), Students (bulk enrollment), Academe (offered subjects): schedule parents,
-- one per program / semester / year level / type (schedule_type is the DAL's _type).
CREATE TABLE schedule_parents (
  id INT AUTO_INCREMENT PRIMARY KEY,
  course_id INT NOT NULL,
  semester TINYINT NOT NULL,
  year_level TINYINT NOT NULL,
  schedule_type VARCHAR(50) NOT NULL DEFAULT '',
  title VARCHAR(150) NOT NULL DEFAULT '',
  is_active TINYINT(1) NOT NULL DEFAULT 1,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_sp_filter (course_id, semester, year_level, schedule_type)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Scheduling (sections, instructor, schedule text), Academe (requests), Grading, Students.
-- One class: a curriculum subject in a numbered section under a title. schedule holds the day/time
-- pieces as typed ('MW 7:30 - 9:00', several joined by ',\n'); instructor_id is faculty.id.
CREATE TABLE class_schedules (
  id INT AUTO_INCREMENT PRIMARY KEY,
  schedule_parent_id INT NOT NULL,
  section INT NOT NULL DEFAULT 1,
  course_subject_id INT NOT NULL,
  instructor_id INT NULL,
  schedule VARCHAR(255) NULL,
  is_active TINYINT(1) NOT NULL DEFAULT 1,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_cls_parent (schedule_parent_id, section),
  KEY ix_cls_instructor (instructor_id),
  CONSTRAINT fk_cls_parent FOREIGN KEY (schedule_parent_id) REFERENCES schedule_parents (id),
  CONSTRAINT fk_cls_course_subject FOREIGN KEY (course_subject_id) REFERENCES course_subjects (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Academe (requests, additional/removed subjects), Grading, Evaluate (history), Students (COR, TOR,
-- class lists, bulk enrollment), Audit. A student's subject in one term: status 'Requesting' when
-- asked for, then e.g. 'Enrolled' / 'Dropped'. Grade columns by Grading's _grade_type:
-- 0 prelim_grade, 1 midterm_grade, 2 prefinal_grade, 3 final_grade (type 4 is the final grade again,
-- as the final rating); grades are text ('1.25', 'INC', 'DRP'). remarks e.g. 'Passed'/'Failed'.
CREATE TABLE subjects_attended (
  id INT AUTO_INCREMENT PRIMARY KEY,
  student_id INT NOT NULL,
  class_schedule_id INT NULL,
  course_subject_id INT NULL,
  academic_year_id INT NULL,
  year_level TINYINT NULL,
  semester TINYINT NULL,
  status VARCHAR(20) NOT NULL DEFAULT 'Requesting',
  prelim_grade VARCHAR(10) NULL,
  midterm_grade VARCHAR(10) NULL,
  prefinal_grade VARCHAR(10) NULL,
  final_grade VARCHAR(10) NULL,
  remarks VARCHAR(100) NULL,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  updated_by INT NULL,
  date_updated DATETIME NULL ON UPDATE CURRENT_TIMESTAMP,
  KEY ix_sa_student (student_id, status),
  KEY ix_sa_class (class_schedule_id),
  KEY ix_sa_course_subject (course_subject_id),
  CONSTRAINT fk_sa_student FOREIGN KEY (student_id) REFERENCES students (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Grading (GetGradingSettings / GradingSettingsSave): whether encoding is open for a term.
-- term is unique so sp_grading_batch_update can upsert (INSERT ... ON DUPLICATE KEY UPDATE).
CREATE TABLE grading_controls (
  id INT AUTO_INCREMENT PRIMARY KEY,
  term VARCHAR(30) NOT NULL,
  is_open TINYINT(1) NOT NULL DEFAULT 0,
  updated_by INT NULL,
  date_updated DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  UNIQUE KEY uq_grading_term (term)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Grading: a batch of grades one instructor submits for one class (BatchGradeInsert returns its id
-- as last_id; RequestGrading files grades under it as _batch_control_id), then approved and received.
CREATE TABLE grading_batches (
  id INT AUTO_INCREMENT PRIMARY KEY,
  control_number VARCHAR(50) NOT NULL DEFAULT '',
  faculty_id INT NULL,
  class_schedule_id INT NULL,
  is_submitted TINYINT(1) NOT NULL DEFAULT 0,
  is_approved TINYINT(1) NOT NULL DEFAULT 0,
  approved_by INT NULL,
  date_approved DATETIME NULL,
  is_received TINYINT(1) NOT NULL DEFAULT 0,
  received_by INT NULL,
  date_received DATETIME NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_gb_faculty (faculty_id),
  KEY ix_gb_class (class_schedule_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Grading: one requested grade (a grade of one type for one subjects_attended row, the "sag" row)
-- awaiting approval; status 'Pending' / 'Approved' / 'Disapproved' (sp_grading_status_update).
-- On approval the procedure copies grade into the matching subjects_attended column.
CREATE TABLE subject_attended_grading_approvals (
  id INT AUTO_INCREMENT PRIMARY KEY,
  subject_attended_id INT NOT NULL,
  grade_type TINYINT NOT NULL,
  grade VARCHAR(10) NOT NULL DEFAULT '',
  batch_control_id INT NULL,
  faculty_id INT NULL,
  status VARCHAR(20) NOT NULL DEFAULT 'Pending',
  is_active TINYINT(1) NOT NULL DEFAULT 1,
  updated_by INT NULL,
  date_updated DATETIME NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_sag_attended (subject_attended_id, grade_type),
  KEY ix_sag_batch (batch_control_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Grading: a request to change an approved grade; status 'Pending' / 'Approved' / 'Disapproved'.
CREATE TABLE rectification_requests (
  id INT AUTO_INCREMENT PRIMARY KEY,
  subject_attended_grading_approval_id INT NOT NULL,
  remarks VARCHAR(255) NULL,
  grade_from VARCHAR(10) NULL,
  grade_to VARCHAR(10) NULL,
  new_batch_id INT NULL,
  status VARCHAR(20) NOT NULL DEFAULT 'Pending',
  approved_by INT NULL,
  date_approved DATETIME NULL,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_rr_sag (subject_attended_grading_approval_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Payments (bill items), Accounting, Cashiering. parent_id is the bill item a sub-item belongs to
-- (the DAL's _mother_payment_id; NULL or 0 = a top-level item).
CREATE TABLE bills (
  id INT AUTO_INCREMENT PRIMARY KEY,
  code VARCHAR(30) NOT NULL DEFAULT '',
  name VARCHAR(150) NOT NULL DEFAULT '',
  amount DECIMAL(12,2) NOT NULL DEFAULT 0,
  parent_id INT NULL,
  is_active TINYINT(1) NOT NULL DEFAULT 1,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_bill_parent (parent_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Accounting (settings), Cashiering (balances): bill items charged per program/year level/semester.
CREATE TABLE accounting_settings (
  id INT AUTO_INCREMENT PRIMARY KEY,
  course_id INT NOT NULL,
  year_level TINYINT NOT NULL,
  semester TINYINT NOT NULL,
  bill_id INT NOT NULL,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY uq_as (course_id, year_level, semester, bill_id),
  CONSTRAINT fk_as_bill FOREIGN KEY (bill_id) REFERENCES bills (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Accounting (AddStudentAccounting), Cashiering: special bill items charged to one student.
CREATE TABLE special_accounting_settings (
  id INT AUTO_INCREMENT PRIMARY KEY,
  student_id INT NOT NULL,
  bill_id INT NOT NULL,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY uq_sas (student_id, bill_id),
  CONSTRAINT fk_sas_student FOREIGN KEY (student_id) REFERENCES students (id),
  CONSTRAINT fk_sas_bill FOREIGN KEY (bill_id) REFERENCES bills (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- CashieringPayments: a student's payments; the procedure stamps the student's current school
-- year and semester so balances can be told per term.
CREATE TABLE payments (
  id INT AUTO_INCREMENT PRIMARY KEY,
  student_id INT NOT NULL,
  payment_amount DECIMAL(12,2) NOT NULL DEFAULT 0,
  remaining_balance DECIMAL(12,2) NOT NULL DEFAULT 0,
  academic_year_id INT NULL,
  semester TINYINT NULL,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_payment_student (student_id),
  CONSTRAINT fk_payment_student FOREIGN KEY (student_id) REFERENCES students (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Evaluate (AddStudentEvaluatedSubj): curriculum subjects credited to a student (insert with
-- INSERT IGNORE: one row per student and subject).
CREATE TABLE evaluated_subjects (
  id INT AUTO_INCREMENT PRIMARY KEY,
  student_id INT NOT NULL,
  course_subject_id INT NOT NULL,
  added_by INT NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY uq_eval (student_id, course_subject_id),
  CONSTRAINT fk_eval_student FOREIGN KEY (student_id) REFERENCES students (id),
  CONSTRAINT fk_eval_cs FOREIGN KEY (course_subject_id) REFERENCES course_subjects (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Audit (GetAuditLogs by date range and student); written by the procedures that change records.
CREATE TABLE audit_logs (
  id INT AUTO_INCREMENT PRIMARY KEY,
  user_id INT NULL,
  student_id INT NULL,
  action VARCHAR(100) NOT NULL DEFAULT '',
  description VARCHAR(1000) NULL,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_audit_date (date_added),
  KEY ix_audit_student (student_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Supervisory (GetSupervisoryControls / UpdateSupervisoryControls(_id, _control)): named switches.
CREATE TABLE supervisory_controls (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100) NOT NULL,
  description VARCHAR(255) NULL,
  control TINYINT(1) NOT NULL DEFAULT 0,
  date_updated DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- SoftwareRevisions (sp_software_get_is_latest: version, core, dal, app, sop download addresses).
CREATE TABLE software_revisions (
  id INT AUTO_INCREMENT PRIMARY KEY,
  version VARCHAR(30) NOT NULL,
  core_url VARCHAR(500) NOT NULL DEFAULT '',
  dal_url VARCHAR(500) NOT NULL DEFAULT '',
  app_url VARCHAR(500) NOT NULL DEFAULT '',
  sop_url VARCHAR(500) NOT NULL DEFAULT '',
  is_latest TINYINT(1) NOT NULL DEFAULT 0,
  date_added DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Login (JalbeZo.Core SQL): at most one row, for an active user whose password matches.
DELIMITER $$
CREATE PROCEDURE sp_users_login(IN _username VARCHAR(50), IN _password VARCHAR(255))
BEGIN
  SELECT u.id, u.faculty_id, u.fullname, u.username, p.privilege_name AS privilege_type,
         u.is_registrar, u.is_academe, u.is_accounting, u.is_cashiering, u.academe_admin_course
    FROM users u
    JOIN user_privileges p ON p.id = u.privilege_id
   WHERE u.username = _username
     AND u.password = SHA2(_password, 256)
     AND u.is_active = 1
   LIMIT 1;
END$$
DELIMITER ;

-- Seed: the four privilege types and the developer account (password 'developer').
INSERT INTO user_privileges (privilege_name, can_view_student_list, can_access_grading,
  can_approve_grading, can_manage_student_request, can_manage_schedules, can_manage_pre_registration,
  can_manage_registrar_reports, can_receive_grading, can_manage_faculties, can_manage_strands,
  can_audit, can_manage_accounting, can_manage_accounting_settings, can_manage_payments,
  can_manage_backend_settings, can_manage_id_printing, can_manage_monitoring, is_program_chair,
  is_developer, is_administrator, is_guidance, can_evaluate_enrollees) VALUES
  ('Developer', 1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1, 1,1,1,1,1),
  ('Global',    1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1, 1,0,1,0,1),
  ('Admin',     1,1,1,1,1,1,1,1,0,0,0,0,0,0,0,0,1, 1,0,0,0,1),
  ('Staff',     1,1,0,1,0,0,0,0,0,0,0,0,0,0,0,0,0, 0,0,0,0,0);

INSERT INTO users (fullname, username, password, privilege_id,
                   is_registrar, is_academe, is_accounting, is_cashiering)
SELECT 'System Developer', 'developer', SHA2('developer', 256), id, 1, 1, 1, 1
  FROM user_privileges WHERE privilege_name = 'Developer';

-- ===== Accounting procedures =====
-- AccountingDal, Payments (bill items) and CashieringPayments. _mode 0 is the plain add; 1 is the
-- other action: sp_bills_add edits _bill_id, sp_special_accounting_settings_add removes,
-- sp_accounting_settings_add replaces the settings of each program/year level/semester it names.
-- A student's bill: the active items set for the student's program, year level and semester, and
-- the student's special items. What a student owes: that bill less the payments of the student's
-- current school year and semester.
DELIMITER $$
CREATE PROCEDURE sp_year_course_get()
BEGIN
  SELECT id, acad_year FROM academic_years WHERE is_active = 1 ORDER BY acad_year;
  SELECT id, course_code, course_description FROM courses WHERE is_active = 1 ORDER BY course_code;
END$$

CREATE PROCEDURE sp_accounting_students_get()
BEGIN
  SELECT s.id, CONCAT(s.family_name, ', ', s.first_name, IFNULL(CONCAT(' ', NULLIF(s.middle_name, '')), '')) AS student_name,
         c.course_code, ay.acad_year AS school_year, s.student_id, s.year_level, s.semester
    FROM students s
    LEFT JOIN courses c ON c.id = s.course_id
    LEFT JOIN academic_years ay ON ay.id = s.academic_year_id
   WHERE s.is_finalized = 1 AND s.is_active = 1
   ORDER BY student_name;
END$$

-- The student's bill (empty filters: the student's own program, year level, semester), then the
-- active items not on it, which can be added as special items.
CREATE PROCEDURE sp_bill_students_accounting_get(IN _student_id VARCHAR(20), IN _course_code VARCHAR(30),
  IN _year_level VARCHAR(10), IN _sem VARCHAR(10))
BEGIN
  DECLARE sid, c, y, sm INT;
  SET sid = (SELECT id FROM students WHERE id = NULLIF(_student_id, ''));
  SET c = IF(NULLIF(_course_code, '') IS NULL, (SELECT course_id FROM students WHERE id = sid),
             (SELECT id FROM courses WHERE course_code = _course_code LIMIT 1));
  SET y = IFNULL(NULLIF(_year_level, ''), (SELECT year_level FROM students WHERE id = sid));
  SET sm = IFNULL(NULLIF(_sem, ''), (SELECT semester FROM students WHERE id = sid));
  SELECT b.id, b.code, b.name, p.name AS parent_name, b.amount,
         IF(MAX(x.special) = 1, 'Special', 'Program') AS charged_as
    FROM bills b
    JOIN (SELECT bill_id, 0 AS special FROM accounting_settings WHERE course_id = c AND year_level = y AND semester = sm
          UNION ALL SELECT bill_id, 1 FROM special_accounting_settings WHERE student_id = sid) x ON x.bill_id = b.id
    LEFT JOIN bills p ON p.id = b.parent_id
   WHERE b.is_active = 1
   GROUP BY b.id, b.code, b.name, p.name, b.amount, p.code, b.parent_id
   ORDER BY COALESCE(p.code, b.code), b.parent_id IS NOT NULL, b.code;
  SELECT b.id, CONCAT(b.code, ' - ', b.name) AS bill_name, b.amount
    FROM bills b
   WHERE b.is_active = 1
     AND b.id NOT IN (SELECT bill_id FROM accounting_settings WHERE course_id = c AND year_level = y AND semester = sm)
     AND b.id NOT IN (SELECT bill_id FROM special_accounting_settings WHERE student_id = sid)
   ORDER BY b.code;
END$$

-- Every active bill item; is_set tells those set for the program, semester and year level.
CREATE PROCEDURE sp_accounting_settings_get(IN _course_id VARCHAR(20), IN _sem VARCHAR(10), IN _year_level VARCHAR(10))
BEGIN
  SELECT b.id, b.code, b.name, p.name AS parent_name, b.amount, a.id IS NOT NULL AS is_set
    FROM bills b
    LEFT JOIN bills p ON p.id = b.parent_id
    LEFT JOIN accounting_settings a ON a.bill_id = b.id AND a.course_id = NULLIF(_course_id, '')
         AND a.semester = NULLIF(_sem, '') AND a.year_level = NULLIF(_year_level, '')
   WHERE b.is_active = 1
   ORDER BY COALESCE(p.code, b.code), b.parent_id IS NOT NULL, b.code;
END$$

-- text_value: course,year,sem,bill groups, one setting each.
CREATE PROCEDURE sp_accounting_settings_add(IN text_value TEXT, IN _mode INT)
BEGIN
  DECLARE rest, g TEXT;
  DECLARE pass INT DEFAULT IF(_mode = 1, 0, 1);
  WHILE pass < 2 DO
    SET rest = text_value;
    WHILE IFNULL(rest, '') <> '' DO
      SET g = SUBSTRING_INDEX(rest, ',', 4);
      SET rest = SUBSTRING(rest, CHAR_LENGTH(g) + 2);
      IF pass = 0 THEN
        DELETE FROM accounting_settings WHERE course_id = TRIM(SUBSTRING_INDEX(g, ',', 1))
           AND year_level = TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(g, ',', 2), ',', -1))
           AND semester = TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(g, ',', 3), ',', -1));
      ELSE
        INSERT IGNORE INTO accounting_settings (course_id, year_level, semester, bill_id)
        VALUES (TRIM(SUBSTRING_INDEX(g, ',', 1)), TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(g, ',', 2), ',', -1)),
                TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(g, ',', 3), ',', -1)), TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(g, ',', 4), ',', -1)));
      END IF;
    END WHILE;
    SET pass = pass + 1;
  END WHILE;
END$$

-- _bills_id: one bill id or several joined by commas.
CREATE PROCEDURE sp_special_accounting_settings_add(IN _student_id VARCHAR(20), IN _bills_id TEXT, IN _mode INT)
BEGIN
  DECLARE rest, b TEXT;
  SET rest = _bills_id;
  WHILE IFNULL(rest, '') <> '' DO
    SET b = TRIM(SUBSTRING_INDEX(rest, ',', 1));
    SET rest = SUBSTRING(rest, LOCATE(',', CONCAT(rest, ',')) + 1);
    IF _mode = 1 THEN
      DELETE FROM special_accounting_settings WHERE student_id = NULLIF(_student_id, '') AND bill_id = b;
    ELSEIF b <> '' THEN
      INSERT IGNORE INTO special_accounting_settings (student_id, bill_id) VALUES (NULLIF(_student_id, ''), b);
    END IF;
  END WHILE;
END$$

-- Every bill item, active or not, each sub-item after its parent item.
CREATE PROCEDURE sp_bills_get()
BEGIN
  SELECT b.id, b.code, b.name, b.amount, b.parent_id, p.name AS parent_name, b.is_active
    FROM bills b
    LEFT JOIN bills p ON p.id = b.parent_id
   ORDER BY COALESCE(p.code, b.code), b.parent_id IS NOT NULL, b.code;
END$$

CREATE PROCEDURE sp_bills_add(IN _mode INT, IN _code VARCHAR(30), IN _name VARCHAR(150), IN _amount DECIMAL(12,2),
  IN _mother_payment_id INT, IN _added_by VARCHAR(20), IN _bill_id INT)
BEGIN
  IF _mode = 1 THEN
    UPDATE bills SET code = _code, name = _name, amount = _amount, parent_id = NULLIF(_mother_payment_id, 0)
     WHERE id = _bill_id;
  ELSE
    INSERT INTO bills (code, name, amount, parent_id, added_by)
    VALUES (_code, _name, _amount, NULLIF(_mother_payment_id, 0), NULLIF(_added_by, ''));
  END IF;
END$$

-- Deactivates the item and its sub-items.
CREATE PROCEDURE sp_bills_deactivate(IN _payment_id INT)
BEGIN
  UPDATE bills SET is_active = 0 WHERE id = _payment_id OR parent_id = _payment_id;
END$$

-- The enrolled students of a program, semester and year level with their bill, payments and balance.
CREATE PROCEDURE sp_cashiering_get(IN _course_id VARCHAR(20), IN _semester VARCHAR(10), IN _year_level VARCHAR(10))
BEGIN
  SELECT t.*, t.total_fees - t.total_paid AS balance
    FROM (SELECT s.id, s.student_id,
                 CONCAT(s.family_name, ', ', s.first_name, IFNULL(CONCAT(' ', NULLIF(s.middle_name, '')), '')) AS student_name,
                 c.course_code, s.year_level, s.semester,
                 (SELECT IFNULL(SUM(b.amount), 0) FROM bills b WHERE b.is_active = 1
                     AND (b.id IN (SELECT bill_id FROM accounting_settings a WHERE a.course_id = s.course_id
                                    AND a.year_level = s.year_level AND a.semester = s.semester)
                          OR b.id IN (SELECT bill_id FROM special_accounting_settings x WHERE x.student_id = s.id))) AS total_fees,
                 (SELECT IFNULL(SUM(p.payment_amount), 0) FROM payments p WHERE p.student_id = s.id
                     AND p.academic_year_id <=> s.academic_year_id AND p.semester <=> s.semester) AS total_paid
            FROM students s
            LEFT JOIN courses c ON c.id = s.course_id
           WHERE s.is_finalized = 1 AND s.is_active = 1
             AND s.course_id = NULLIF(_course_id, '') AND s.semester = NULLIF(_semester, '')
             AND s.year_level = NULLIF(_year_level, '')) t
   ORDER BY t.student_name;
END$$

CREATE PROCEDURE sp_student_payment_get(IN _id VARCHAR(20))
BEGIN
  SELECT p.id, p.date_added AS payment_date, p.payment_amount, p.remaining_balance,
         ay.acad_year AS school_year, p.semester, u.fullname AS received_by
    FROM payments p
    LEFT JOIN academic_years ay ON ay.id = p.academic_year_id
    LEFT JOIN users u ON u.id = p.added_by
   WHERE p.student_id = NULLIF(_id, '')
   ORDER BY p.date_added, p.id;
END$$

-- Stamps the student's current school year and semester; the balance is the caller's.
CREATE PROCEDURE sp_cashiering_payments_add(IN _student_id VARCHAR(20), IN _payment_amount VARCHAR(30),
  IN _remaining_balance VARCHAR(30), IN _added_by VARCHAR(20))
BEGIN
  INSERT INTO payments (student_id, payment_amount, remaining_balance, academic_year_id, semester, added_by)
  VALUES (NULLIF(_student_id, ''), _payment_amount, _remaining_balance,
          (SELECT academic_year_id FROM students WHERE id = _student_id),
          (SELECT semester FROM students WHERE id = _student_id), NULLIF(_added_by, ''));
END$$
DELIMITER ;
