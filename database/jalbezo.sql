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
-- 0 prelim_grade, 1 midterm_grade, 2 prefinal_grade, 3 final_grade, 4 final_rating; grades are
-- text ('1.25', 'INC', 'DRP'). remarks e.g. 'Passed'/'Failed'.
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
  final_rating VARCHAR(10) NULL,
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

-- A first school year and program, so that every screen opens on a new database.
INSERT INTO academic_years (acad_year) VALUES ('2026-2027');
INSERT INTO courses (course_code, course_description) VALUES ('BSIT', 'Bachelor of Science in Information Technology');

-- ===== Grading procedures =====
-- An instructor's classes (sp_grading_get_parent) and their enrolled students (sp_grading_get: column
-- 0 is subjects_attended.id, 6..10 the grades, as RequestGrading reads them). A batch holds the grades
-- requested (status Pending); approval (a batch, or one grade) copies them into subjects_attended,
-- and once no grade of it is Pending the registrar receives the batch. An approved grade changes
-- through a rectification request, approved, then applied. Grade types: 0 Prelim, 1 Midterm,
-- 2 Semi-Final, 3 Final, 4 Final Rating (to final_rating). Status modes: 0 Pending,
-- 1 Approved, 2 Disapproved.
DELIMITER $$
CREATE PROCEDURE sp_grading_get_parent(IN _instructor_id VARCHAR(30))
BEGIN
  SELECT cs.id, cs.course_subject_id, c.course_code, sp.year_level, sp.semester, cs.section,
         sub.code, sub.description, cs.schedule,
         (SELECT COUNT(*) FROM subjects_attended sa
           WHERE sa.class_schedule_id = cs.id AND sa.status = 'Enrolled') AS students
    FROM class_schedules cs
    JOIN schedule_parents sp ON sp.id = cs.schedule_parent_id
    JOIN courses c ON c.id = sp.course_id
    JOIN course_subjects csu ON csu.id = cs.course_subject_id
    JOIN subjects sub ON sub.id = csu.subject_id
   WHERE cs.instructor_id = NULLIF(_instructor_id, '') AND cs.is_active = 1 AND sp.is_active = 1
   ORDER BY sp.year_level, sub.code, cs.section;
END$$

CREATE PROCEDURE sp_grading_get(IN _instructor_id VARCHAR(30), IN _year_level INT, IN _section INT,
  IN _course_subject_id INT)
BEGIN
  SELECT sa.id, s.student_id,
         CONCAT(s.family_name, ', ', s.first_name, IFNULL(CONCAT(' ', NULLIF(s.middle_name, '')), '')) AS student_name,
         c.course_code, sp.year_level, cs.section, sa.prelim_grade, sa.midterm_grade, sa.prefinal_grade,
         sa.final_grade, sa.final_rating, sa.remarks, cs.id AS class_schedule_id
    FROM class_schedules cs
    JOIN schedule_parents sp ON sp.id = cs.schedule_parent_id
    JOIN subjects_attended sa ON sa.class_schedule_id = cs.id AND sa.status = 'Enrolled'
    JOIN students s ON s.id = sa.student_id
    LEFT JOIN courses c ON c.id = s.course_id
   WHERE cs.instructor_id = NULLIF(_instructor_id, '') AND sp.year_level = _year_level
     AND cs.section = _section AND cs.course_subject_id = _course_subject_id AND cs.is_active = 1
   ORDER BY student_name;
END$$

CREATE PROCEDURE sp_grading_batch_insert(IN _control_number VARCHAR(50), IN _faculty_id INT,
  IN _class_schedule_id INT, IN _is_submitted INT, OUT last_id INT)
BEGIN
  INSERT INTO grading_batches (control_number, faculty_id, class_schedule_id, is_submitted)
  VALUES (_control_number, NULLIF(_faculty_id, 0), _class_schedule_id, _is_submitted <> 0);
  SET last_id = LAST_INSERT_ID();
END$$

-- The batches of the classes of one section and year level, newest first.
CREATE PROCEDURE sp_grading_batch_get(IN _section INT, IN _year_level INT)
BEGIN
  SELECT b.id, b.control_number, CONCAT(f.last_name, ', ', f.first_name) AS instructor, sub.code,
         sub.description, b.is_submitted, b.is_approved, b.is_received, b.date_added
    FROM grading_batches b
    JOIN class_schedules cs ON cs.id = b.class_schedule_id
    JOIN schedule_parents sp ON sp.id = cs.schedule_parent_id
    JOIN course_subjects csu ON csu.id = cs.course_subject_id
    JOIN subjects sub ON sub.id = csu.subject_id
    LEFT JOIN faculty f ON f.id = b.faculty_id
   WHERE cs.section = _section AND sp.year_level = _year_level
   ORDER BY b.id DESC;
END$$

-- 0: submitted batches awaiting approval (with a grade still Pending); 1: approved batches.
CREATE PROCEDURE sp_grading_batch_approval_get(IN _is_approved INT)
BEGIN
  SELECT b.id, b.control_number, CONCAT(f.last_name, ', ', f.first_name) AS instructor, sub.code,
         sub.description, sp.year_level, cs.section, b.date_added, b.date_approved,
         (SELECT COUNT(*) FROM subject_attended_grading_approvals g WHERE g.batch_control_id = b.id) AS grades
    FROM grading_batches b
    LEFT JOIN faculty f ON f.id = b.faculty_id
    LEFT JOIN class_schedules cs ON cs.id = b.class_schedule_id
    LEFT JOIN schedule_parents sp ON sp.id = cs.schedule_parent_id
    LEFT JOIN course_subjects csu ON csu.id = cs.course_subject_id
    LEFT JOIN subjects sub ON sub.id = csu.subject_id
   WHERE b.is_submitted = 1 AND b.is_approved = (_is_approved <> 0)
     AND (_is_approved <> 0 OR EXISTS (SELECT 1 FROM subject_attended_grading_approvals g
           WHERE g.batch_control_id = b.id AND g.status = 'Pending'))
   ORDER BY b.id;
END$$

-- Approved batches, received or not, approved within the two dates (whole days).
CREATE PROCEDURE sp_grading_batch_receiving_get(IN _date_from DATETIME, IN _date_to DATETIME)
BEGIN
  SELECT b.id, b.control_number, CONCAT(f.last_name, ', ', f.first_name) AS instructor, sub.code,
         sub.description, sp.year_level, cs.section, b.date_approved, b.is_received, b.date_received
    FROM grading_batches b
    LEFT JOIN faculty f ON f.id = b.faculty_id
    LEFT JOIN class_schedules cs ON cs.id = b.class_schedule_id
    LEFT JOIN schedule_parents sp ON sp.id = cs.schedule_parent_id
    LEFT JOIN course_subjects csu ON csu.id = cs.course_subject_id
    LEFT JOIN subjects sub ON sub.id = csu.subject_id
   WHERE b.is_approved = 1 AND b.date_approved >= DATE(_date_from)
     AND b.date_approved < DATE(_date_to) + INTERVAL 1 DAY
   ORDER BY b.date_approved;
END$$

-- One row per grade requested in the batch (id = the grade request, for sp_grading_status_update).
CREATE PROCEDURE sp_grading_batch_approval_breakdown_get(IN _grading_batch_id INT)
BEGIN
  SELECT g.id, g.subject_attended_id, s.student_id,
         CONCAT(s.family_name, ', ', s.first_name, IFNULL(CONCAT(' ', NULLIF(s.middle_name, '')), '')) AS student_name,
         g.grade_type, ELT(g.grade_type + 1, 'Prelim', 'Midterm', 'Semi-Final', 'Final', 'Final Rating') AS term,
         g.grade, g.status
    FROM subject_attended_grading_approvals g
    JOIN subjects_attended sa ON sa.id = g.subject_attended_id
    JOIN students s ON s.id = sa.student_id
   WHERE g.batch_control_id = _grading_batch_id AND g.is_active = 1
   ORDER BY student_name, g.grade_type;
END$$

CREATE PROCEDURE sp_grading_batch_approve(IN _batch_id INT, IN _user_id VARCHAR(20))
BEGIN
  UPDATE grading_batches SET is_approved = 1, approved_by = NULLIF(_user_id, ''), date_approved = NOW()
   WHERE id = _batch_id AND is_submitted = 1 AND is_approved = 0;
  IF ROW_COUNT() = 0 THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Only a submitted batch not yet approved can be approved.';
  END IF;
  UPDATE subjects_attended sa
    JOIN (SELECT subject_attended_id, MAX(IF(grade_type = 0, grade, NULL)) g0,
                 MAX(IF(grade_type = 1, grade, NULL)) g1, MAX(IF(grade_type = 2, grade, NULL)) g2,
                 MAX(IF(grade_type = 3, grade, NULL)) g3, MAX(IF(grade_type = 4, grade, NULL)) g4
            FROM subject_attended_grading_approvals
           WHERE batch_control_id = _batch_id AND status = 'Pending' AND is_active = 1
           GROUP BY subject_attended_id) x ON x.subject_attended_id = sa.id
     SET sa.prelim_grade = IFNULL(x.g0, sa.prelim_grade), sa.midterm_grade = IFNULL(x.g1, sa.midterm_grade),
         sa.prefinal_grade = IFNULL(x.g2, sa.prefinal_grade), sa.final_grade = IFNULL(x.g3, sa.final_grade),
         sa.final_rating = IFNULL(x.g4, sa.final_rating),
         sa.updated_by = NULLIF(_user_id, '');
  UPDATE subject_attended_grading_approvals
     SET status = 'Approved', updated_by = NULLIF(_user_id, ''), date_updated = NOW()
   WHERE batch_control_id = _batch_id AND status = 'Pending' AND is_active = 1;
END$$

CREATE PROCEDURE sp_grading_batch_receive(IN _batch_id INT, IN _user_id VARCHAR(20))
BEGIN
  UPDATE grading_batches SET is_received = 1, received_by = NULLIF(_user_id, ''), date_received = NOW()
   WHERE id = _batch_id AND is_approved = 1 AND is_received = 0;
  IF ROW_COUNT() = 0 THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Only an approved batch not yet received can be received.';
  END IF;
END$$

-- Per student, the grades requested in the batch, one column per grade type.
CREATE PROCEDURE sp_subject_attended_grading_approval_get(IN _grade_batch_id INT)
BEGIN
  SELECT g.subject_attended_id AS id, s.student_id,
         CONCAT(s.family_name, ', ', s.first_name, IFNULL(CONCAT(' ', NULLIF(s.middle_name, '')), '')) AS student_name,
         MAX(IF(g.grade_type = 0, g.grade, NULL)) AS prelim_grade,
         MAX(IF(g.grade_type = 1, g.grade, NULL)) AS midterm_grade,
         MAX(IF(g.grade_type = 2, g.grade, NULL)) AS prefinal_grade,
         MAX(IF(g.grade_type = 3, g.grade, NULL)) AS final_grade,
         MAX(IF(g.grade_type = 4, g.grade, NULL)) AS final_rating,
         GROUP_CONCAT(DISTINCT g.status ORDER BY g.status) AS status
    FROM subject_attended_grading_approvals g
    JOIN subjects_attended sa ON sa.id = g.subject_attended_id
    JOIN students s ON s.id = sa.student_id
   WHERE g.batch_control_id = _grade_batch_id AND g.is_active = 1
   GROUP BY g.subject_attended_id, s.student_id, student_name
   ORDER BY student_name;
END$$

-- A grade equal to the one already approved for that type is not requested again.
CREATE PROCEDURE sp_subject_attended_grading_approval_request(IN _subject_attended_id VARCHAR(20),
  IN _grade VARCHAR(10), IN _grade_type INT, IN _batch_control_id INT, IN _faculty_id VARCHAR(30))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM subjects_attended WHERE id = NULLIF(_subject_attended_id, '')
       AND ELT(_grade_type + 1, prelim_grade, midterm_grade, prefinal_grade, final_grade, final_rating) <=> _grade) THEN
    INSERT INTO subject_attended_grading_approvals (subject_attended_id, grade_type, grade, batch_control_id, faculty_id)
    VALUES (NULLIF(_subject_attended_id, ''), _grade_type, _grade, NULLIF(_batch_control_id, 0), NULLIF(_faculty_id, ''));
  END IF;
END$$

-- The grades of one instructor still Pending (outside unsubmitted batches).
CREATE PROCEDURE sp_grading_approve(IN _instructor_id INT)
BEGIN
  SELECT g.id, b.control_number, s.student_id,
         CONCAT(s.family_name, ', ', s.first_name, IFNULL(CONCAT(' ', NULLIF(s.middle_name, '')), '')) AS student_name,
         sub.code, sub.description, cs.section, g.grade_type,
         ELT(g.grade_type + 1, 'Prelim', 'Midterm', 'Semi-Final', 'Final', 'Final Rating') AS term,
         g.grade, g.date_added
    FROM subject_attended_grading_approvals g
    JOIN subjects_attended sa ON sa.id = g.subject_attended_id
    JOIN students s ON s.id = sa.student_id
    LEFT JOIN grading_batches b ON b.id = g.batch_control_id
    LEFT JOIN class_schedules cs ON cs.id = sa.class_schedule_id
    LEFT JOIN course_subjects csu ON csu.id = IFNULL(sa.course_subject_id, cs.course_subject_id)
    LEFT JOIN subjects sub ON sub.id = csu.subject_id
   WHERE g.faculty_id = _instructor_id AND g.status = 'Pending' AND g.is_active = 1
     AND IFNULL(b.is_submitted, 1) = 1
   ORDER BY g.id;
END$$

-- One grade request: mode 1 approves it (and copies the grade into subjects_attended), 2 disapproves.
-- Deciding the last Pending grade of a submitted batch marks the batch approved, as
-- sp_grading_batch_approve does.
CREATE PROCEDURE sp_grading_status_update(IN _id VARCHAR(20), IN _mode INT, IN _instructor_id VARCHAR(30))
BEGIN
  IF _mode NOT IN (1, 2) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Unknown grading status mode.';
  END IF;
  UPDATE subject_attended_grading_approvals
     SET status = IF(_mode = 1, 'Approved', 'Disapproved'), updated_by = NULLIF(_instructor_id, ''),
         date_updated = NOW()
   WHERE id = NULLIF(_id, '') AND status = 'Pending';
  IF ROW_COUNT() > 0 AND _mode = 1 THEN
    UPDATE subjects_attended sa JOIN subject_attended_grading_approvals g ON g.subject_attended_id = sa.id
       SET sa.prelim_grade = IF(g.grade_type = 0, g.grade, sa.prelim_grade),
           sa.midterm_grade = IF(g.grade_type = 1, g.grade, sa.midterm_grade),
           sa.prefinal_grade = IF(g.grade_type = 2, g.grade, sa.prefinal_grade),
           sa.final_grade = IF(g.grade_type = 3, g.grade, sa.final_grade),
           sa.final_rating = IF(g.grade_type = 4, g.grade, sa.final_rating)
     WHERE g.id = _id;
  END IF;
  UPDATE grading_batches b
     SET b.is_approved = 1, b.approved_by = NULLIF(_instructor_id, ''), b.date_approved = NOW()
   WHERE b.id = (SELECT batch_control_id FROM subject_attended_grading_approvals WHERE id = NULLIF(_id, ''))
     AND b.is_submitted = 1 AND b.is_approved = 0
     AND NOT EXISTS (SELECT 1 FROM subject_attended_grading_approvals p
                      WHERE p.batch_control_id = b.id AND p.status = 'Pending' AND p.is_active = 1);
END$$

CREATE PROCEDURE sp_grading_control_get()
BEGIN
  SELECT id, term, is_open, date_updated FROM grading_controls ORDER BY id;
END$$

-- Opens (1) or closes (0) encoding for a term; a new term is added.
CREATE PROCEDURE sp_grading_batch_update(IN _status INT, IN _term VARCHAR(30))
BEGIN
  INSERT INTO grading_controls (term, is_open) VALUES (_term, _status <> 0)
  ON DUPLICATE KEY UPDATE is_open = VALUES(is_open);
END$$

CREATE PROCEDURE sp_rectification_request_insert(IN _subject_attended_grading_approval_id INT,
  IN _remarks VARCHAR(255), IN _grade_from VARCHAR(10), IN _grade_to VARCHAR(10), IN _added_by INT,
  IN _new_batch_id INT)
BEGIN
  INSERT INTO rectification_requests (subject_attended_grading_approval_id, remarks, grade_from, grade_to,
                                      new_batch_id, added_by)
  VALUES (_subject_attended_grading_approval_id, _remarks, _grade_from, _grade_to, NULLIF(_new_batch_id, 0),
          NULLIF(_added_by, 0));
END$$

-- Requests of one status (mode 0, 1, 2) on the grades of one faculty (0: every faculty).
CREATE PROCEDURE sp_rectification_requests_get(IN _faculty_id INT, IN _mode INT)
BEGIN
  SELECT r.id, r.subject_attended_grading_approval_id AS sag_id, s.student_id,
         CONCAT(s.family_name, ', ', s.first_name, IFNULL(CONCAT(' ', NULLIF(s.middle_name, '')), '')) AS student_name,
         sub.code, sub.description,
         ELT(g.grade_type + 1, 'Prelim', 'Midterm', 'Semi-Final', 'Final', 'Final Rating') AS term,
         r.grade_from, r.grade_to, r.remarks, r.status, r.new_batch_id, u.fullname AS requested_by,
         r.date_added, r.date_approved
    FROM rectification_requests r
    JOIN subject_attended_grading_approvals g ON g.id = r.subject_attended_grading_approval_id
    JOIN subjects_attended sa ON sa.id = g.subject_attended_id
    JOIN students s ON s.id = sa.student_id
    LEFT JOIN class_schedules cs ON cs.id = sa.class_schedule_id
    LEFT JOIN course_subjects csu ON csu.id = IFNULL(sa.course_subject_id, cs.course_subject_id)
    LEFT JOIN subjects sub ON sub.id = csu.subject_id
    LEFT JOIN users u ON u.id = r.added_by
   WHERE r.status = ELT(_mode + 1, 'Pending', 'Approved', 'Disapproved')
     AND (_faculty_id = 0 OR g.faculty_id = _faculty_id)
   ORDER BY r.id;
END$$

-- _mode: '1' / 'Approve' / 'Approved', or '2' / 'Disapprove' / 'Disapproved'; only a Pending request.
CREATE PROCEDURE sp_rectification_requests_approve(IN _mode VARCHAR(20), IN _rectification_id INT,
  IN _user_id VARCHAR(20))
BEGIN
  DECLARE _status VARCHAR(20) DEFAULT CASE WHEN _mode IN ('1', 'Approve', 'Approved') THEN 'Approved'
    WHEN _mode IN ('2', 'Disapprove', 'Disapproved') THEN 'Disapproved' END;
  IF _status IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Unknown rectification mode.';
  END IF;
  UPDATE rectification_requests SET status = _status, approved_by = NULLIF(_user_id, ''), date_approved = NOW()
   WHERE id = _rectification_id AND status = 'Pending';
  IF ROW_COUNT() = 0 THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The rectification request is not pending.';
  END IF;
END$$

-- Applies an approved rectification: the grade request _sag_id gets _grade, and so does
-- subjects_attended when that request is approved.
CREATE PROCEDURE sp_rectification_of_grades_update(IN _id INT, IN _grade VARCHAR(10), IN _sag_id INT)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM rectification_requests WHERE id = _id
                  AND subject_attended_grading_approval_id = _sag_id AND status = 'Approved') THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The rectification request is not approved.';
  END IF;
  UPDATE rectification_requests SET grade_to = _grade WHERE id = _id;
  UPDATE subject_attended_grading_approvals SET grade = _grade, date_updated = NOW() WHERE id = _sag_id;
  UPDATE subjects_attended sa
    JOIN subject_attended_grading_approvals g ON g.subject_attended_id = sa.id AND g.status = 'Approved'
     SET sa.prelim_grade = IF(g.grade_type = 0, g.grade, sa.prelim_grade),
         sa.midterm_grade = IF(g.grade_type = 1, g.grade, sa.midterm_grade),
         sa.prefinal_grade = IF(g.grade_type = 2, g.grade, sa.prefinal_grade),
         sa.final_grade = IF(g.grade_type = 3, g.grade, sa.final_grade),
         sa.final_rating = IF(g.grade_type = 4, g.grade, sa.final_rating)
   WHERE g.id = _sag_id;
END$$

-- A student's (students.id) enrolled subjects of one school year, semester and year level.
CREATE PROCEDURE sp_sem_grade_get(IN _student_id VARCHAR(20), IN _semester INT, IN _acad_id INT,
  IN _year_level VARCHAR(10))
BEGIN
  SELECT sa.id, sub.code, sub.description, csu.lec_units, csu.lab_units, csu.total_units, cs.section,
         CONCAT(f.last_name, ', ', f.first_name) AS instructor, sa.prelim_grade, sa.midterm_grade,
         sa.prefinal_grade, sa.final_grade, sa.remarks
    FROM subjects_attended sa
    LEFT JOIN class_schedules cs ON cs.id = sa.class_schedule_id
    LEFT JOIN course_subjects csu ON csu.id = IFNULL(sa.course_subject_id, cs.course_subject_id)
    LEFT JOIN subjects sub ON sub.id = csu.subject_id
    LEFT JOIN faculty f ON f.id = cs.instructor_id
   WHERE sa.student_id = NULLIF(_student_id, '') AND sa.semester = _semester
     AND sa.academic_year_id = _acad_id AND sa.year_level = NULLIF(_year_level, '') AND sa.status = 'Enrolled'
   ORDER BY sub.code;
END$$
DELIMITER ;

-- The four terms whose encoding sp_grading_batch_update opens or closes; closed at first.
INSERT INTO grading_controls (term) VALUES ('Prelim'), ('Midterm'), ('Semi-Final'), ('Final');

-- ===== Students procedures =====
-- Students, Evaluate and Audit. A student's "string student id" is the student number
-- (students.student_id); the int ids and _stud_id are students.id. Empty filters mean "all".
-- Enroll, update, deactivate, AddNewStudent and bulk enrollment write audit_logs rows.
DELIMITER $$
CREATE PROCEDURE sp_students_get(IN _course_id VARCHAR(20), IN _academic_year_id VARCHAR(20),
  IN _year_lvl VARCHAR(10), IN _is_free_tuition INT)
BEGIN
  -- Finalized active students; _is_free_tuition 1 keeps only free-tuition students, 0 keeps all.
  SELECT s.id, s.student_id, CONCAT_WS(' ', CONCAT(s.family_name, ','), s.first_name, NULLIF(s.middle_name, '')) AS name,
         c.course_code, ay.acad_year, s.year_level, s.semester, s.enrollment_type, s.sex, s.contact_no, s.is_free_tuition
    FROM students s
    LEFT JOIN courses c ON c.id = s.course_id
    LEFT JOIN academic_years ay ON ay.id = s.academic_year_id
   WHERE s.is_active = 1 AND s.is_finalized = 1 AND s.is_pre_registration = 0
     AND (NULLIF(_course_id, '') IS NULL OR s.course_id = _course_id)
     AND (NULLIF(_academic_year_id, '') IS NULL OR s.academic_year_id = _academic_year_id)
     AND (NULLIF(_year_lvl, '') IS NULL OR s.year_level = _year_lvl)
     AND (IFNULL(_is_free_tuition, 0) = 0 OR s.is_free_tuition = 1)
   ORDER BY name;
END$$

CREATE PROCEDURE sp_students_drafts_get()
BEGIN
  SELECT s.id, s.student_id, CONCAT_WS(' ', CONCAT(s.family_name, ','), s.first_name, NULLIF(s.middle_name, '')) AS name,
         c.course_code, ay.acad_year, s.year_level, s.semester, s.enrollment_type, s.sex, s.contact_no, s.is_free_tuition
    FROM students s
    LEFT JOIN courses c ON c.id = s.course_id
    LEFT JOIN academic_years ay ON ay.id = s.academic_year_id
   WHERE s.is_active = 1 AND s.is_finalized = 0 AND s.is_pre_registration = 0
   ORDER BY s.date_added DESC, s.id DESC;
END$$

-- Result sets in the order the Students window reads them: programs, school years, barangays.
CREATE PROCEDURE sp_dropdown_get()
BEGIN
  SELECT id, course_code, course_description FROM courses WHERE is_active = 1 ORDER BY course_code;
  SELECT id, acad_year FROM academic_years WHERE is_active = 1 ORDER BY acad_year DESC;
  SELECT b.id, CONCAT_WS(', ', b.name, m.name, p.name) AS address
    FROM barangays b
    LEFT JOIN municipalities m ON m.id = b.municipality_id
    LEFT JOIN provinces p ON p.id = m.province_id
   ORDER BY address;
END$$

-- Enrolled (finalized, active) students counted per program, per year level and per sex.
CREATE PROCEDURE sp_for_monitoring_get(IN _course_id VARCHAR(20), IN _academic_year_id VARCHAR(20))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_monitoring;
  CREATE TEMPORARY TABLE tmp_monitoring AS
  SELECT s.course_id, s.year_level, s.sex FROM students s
   WHERE s.is_active = 1 AND s.is_finalized = 1 AND s.is_pre_registration = 0
     AND (NULLIF(_course_id, '') IS NULL OR s.course_id = _course_id)
     AND (NULLIF(_academic_year_id, '') IS NULL OR s.academic_year_id = _academic_year_id);
  SELECT c.course_code, COUNT(*) AS total FROM tmp_monitoring t LEFT JOIN courses c ON c.id = t.course_id
   GROUP BY c.course_code ORDER BY c.course_code;
  SELECT year_level, COUNT(*) AS total FROM tmp_monitoring GROUP BY year_level ORDER BY year_level;
  SELECT sex, COUNT(*) AS total FROM tmp_monitoring GROUP BY sex ORDER BY sex;
  DROP TEMPORARY TABLE tmp_monitoring;
END$$

-- _mode 0 adds a (finalized) student under the given number; any other mode updates the student
-- who has that number. _age is not stored: it follows from _birth_date.
CREATE PROCEDURE sp_students_add(IN _student_id VARCHAR(30), IN _last_name VARCHAR(60), IN _first_name VARCHAR(60),
  IN _middle_name VARCHAR(60), IN _birth_date DATETIME, IN _age INT, IN _gender VARCHAR(10), IN _mobile_no VARCHAR(30),
  IN _address VARCHAR(255), IN _email VARCHAR(150), IN _house_no VARCHAR(30), IN _street VARCHAR(100),
  IN _brgy_id VARCHAR(20), IN _parent_name VARCHAR(150), IN _parent_mobile_no VARCHAR(30),
  IN _last_school_attended VARCHAR(200), IN _year_graduated VARCHAR(20), IN _mode INT)
BEGIN
  IF _mode = 0 THEN
    INSERT INTO students (student_id, family_name, first_name, middle_name, date_of_birth, sex, contact_no, address,
                          email_address, house_no, street, present_address_brgy_id, contact_person_name,
                          contact_person_no, last_school_attended, last_school_attended_year, is_finalized)
    VALUES (_student_id, _last_name, _first_name, _middle_name, _birth_date, _gender, _mobile_no, _address,
            _email, _house_no, _street, NULLIF(_brgy_id, ''), _parent_name,
            _parent_mobile_no, _last_school_attended, _year_graduated, 1);
    INSERT INTO audit_logs (student_id, action, description)
    VALUES (LAST_INSERT_ID(), 'Add', CONCAT('Added ', _last_name, ', ', _first_name, ' (', _student_id, ')'));
  ELSE
    UPDATE students
       SET family_name = _last_name, first_name = _first_name, middle_name = _middle_name, date_of_birth = _birth_date,
           sex = _gender, contact_no = _mobile_no, address = _address, email_address = _email, house_no = _house_no,
           street = _street, present_address_brgy_id = NULLIF(_brgy_id, ''), contact_person_name = _parent_name,
           contact_person_no = _parent_mobile_no, last_school_attended = _last_school_attended,
           last_school_attended_year = _year_graduated
     WHERE student_id = _student_id;
    INSERT INTO audit_logs (student_id, action, description)
    SELECT id, 'Update', CONCAT('Updated ', _last_name, ', ', _first_name, ' (', _student_id, ')')
      FROM students WHERE student_id = _student_id;
  END IF;
END$$

-- Saves a draft (_is_finalized 0) or a finalized student, gives the record its student number
-- (the school year's first four characters and the row id) and returns the row id as last_id.
CREATE PROCEDURE sp_students_enrollment(IN _academic_year_id INT, IN _year_level INT, IN _semester VARCHAR(10),
  IN _course_id INT, IN _enrollment_type VARCHAR(50), IN _previous_course VARCHAR(200), IN _family_name VARCHAR(60),
  IN _first_name VARCHAR(60), IN _middle_name VARCHAR(60), IN _date_of_birth DATETIME, IN _place_of_birth VARCHAR(200),
  IN _sex VARCHAR(10), IN _height DOUBLE, IN _weight DOUBLE, IN _citizenship VARCHAR(50), IN _religion VARCHAR(80),
  IN _contact_no VARCHAR(30), IN _email_address VARCHAR(150), IN _father_name VARCHAR(150), IN _mother_name VARCHAR(150),
  IN _civil_status VARCHAR(20), IN _name_of_spouse VARCHAR(150), IN _present_address_brgy_id INT,
  IN _permanent_address_brgy_id INT, IN _scholarship_applied VARCHAR(150), IN _is_free_tuition INT,
  IN _contact_person_name VARCHAR(150), IN _contact_person_no VARCHAR(30), IN _contact_person_address_brgy_id INT,
  IN _primary_school_graduated VARCHAR(200), IN _primary_school_year VARCHAR(20),
  IN _secondary_school_graduated VARCHAR(200), IN _secondary_school_year VARCHAR(20),
  IN _last_school_attended VARCHAR(200), IN _last_school_attended_year VARCHAR(20), IN _added_by VARCHAR(20),
  IN _is_finalized VARCHAR(10), OUT last_id INT)
BEGIN
  DECLARE v_final TINYINT DEFAULT IF(_is_finalized IN ('1', 'True'), 1, 0);
  INSERT INTO students (academic_year_id, year_level, semester, course_id, enrollment_type, previous_course,
    family_name, first_name, middle_name, date_of_birth, place_of_birth, sex, height, weight, citizenship, religion,
    contact_no, email_address, father_name, mother_name, civil_status, name_of_spouse, present_address_brgy_id,
    permanent_address_brgy_id, scholarship_applied, is_free_tuition, contact_person_name, contact_person_no,
    contact_person_address_brgy_id, primary_school_graduated, primary_school_year, secondary_school_graduated,
    secondary_school_year, last_school_attended, last_school_attended_year, is_finalized, added_by)
  VALUES (_academic_year_id, _year_level, NULLIF(_semester, ''), _course_id, _enrollment_type, _previous_course,
    _family_name, _first_name, _middle_name, _date_of_birth, _place_of_birth, _sex, NULLIF(_height, 0),
    NULLIF(_weight, 0), _citizenship, _religion, _contact_no, _email_address, _father_name, _mother_name,
    _civil_status, _name_of_spouse, NULLIF(_present_address_brgy_id, 0), NULLIF(_permanent_address_brgy_id, 0),
    _scholarship_applied, IFNULL(_is_free_tuition, 0), _contact_person_name, _contact_person_no,
    NULLIF(_contact_person_address_brgy_id, 0), _primary_school_graduated, _primary_school_year,
    _secondary_school_graduated, _secondary_school_year, _last_school_attended, _last_school_attended_year,
    v_final, NULLIF(_added_by, ''));
  SET last_id = LAST_INSERT_ID();
  UPDATE students s LEFT JOIN academic_years ay ON ay.id = s.academic_year_id
     SET s.student_id = CONCAT(IFNULL(LEFT(ay.acad_year, 4), YEAR(NOW())), '-', LPAD(s.id, 5, '0'))
   WHERE s.id = last_id;
  INSERT INTO audit_logs (user_id, student_id, action, description)
  SELECT NULLIF(_added_by, ''), id, IF(v_final = 1, 'Enroll', 'Enroll (draft)'),
         CONCAT(IF(v_final = 1, 'Enrolled ', 'Saved the draft of '), family_name, ', ', first_name, ' (', student_id, ')')
    FROM students WHERE id = last_id;
END$$

-- Updates the profile of student row _id (and its number); a draft given _is_finalized 1 is finalized.
CREATE PROCEDURE sp_students_update(IN _id INT, IN _student_id VARCHAR(30), IN _family_name VARCHAR(60),
  IN _first_name VARCHAR(60), IN _middle_name VARCHAR(60), IN _date_of_birth DATETIME, IN _place_of_birth VARCHAR(200),
  IN _sex VARCHAR(10), IN _height DOUBLE, IN _weight DOUBLE, IN _citizenship VARCHAR(50), IN _religion VARCHAR(80),
  IN _contact_no VARCHAR(30), IN _email_address VARCHAR(150), IN _father_name VARCHAR(150), IN _mother_name VARCHAR(150),
  IN _civil_status VARCHAR(20), IN _name_of_spouse VARCHAR(150), IN _present_address_brgy_id INT,
  IN _permanent_address_brgy_id INT, IN _scholarship_applied VARCHAR(150), IN _contact_person_name VARCHAR(150),
  IN _contact_person_no VARCHAR(30), IN _contact_person_address_brgy_id INT, IN _primary_school_graduated VARCHAR(200),
  IN _primary_school_year VARCHAR(20), IN _secondary_school_graduated VARCHAR(200), IN _secondary_school_year VARCHAR(20),
  IN _last_school_attended VARCHAR(200), IN _last_school_attended_year VARCHAR(20), IN _is_finalized VARCHAR(10))
BEGIN
  DECLARE v_was TINYINT;
  DECLARE v_final TINYINT DEFAULT IF(_is_finalized IN ('1', 'True'), 1, 0);
  SELECT is_finalized INTO v_was FROM students WHERE id = _id;
  UPDATE students
     SET student_id = _student_id, family_name = _family_name, first_name = _first_name, middle_name = _middle_name,
         date_of_birth = _date_of_birth, place_of_birth = _place_of_birth, sex = _sex, height = NULLIF(_height, 0),
         weight = NULLIF(_weight, 0), citizenship = _citizenship, religion = _religion, contact_no = _contact_no,
         email_address = _email_address, father_name = _father_name, mother_name = _mother_name,
         civil_status = _civil_status, name_of_spouse = _name_of_spouse,
         present_address_brgy_id = NULLIF(_present_address_brgy_id, 0),
         permanent_address_brgy_id = NULLIF(_permanent_address_brgy_id, 0), scholarship_applied = _scholarship_applied,
         contact_person_name = _contact_person_name, contact_person_no = _contact_person_no,
         contact_person_address_brgy_id = NULLIF(_contact_person_address_brgy_id, 0),
         primary_school_graduated = _primary_school_graduated, primary_school_year = _primary_school_year,
         secondary_school_graduated = _secondary_school_graduated, secondary_school_year = _secondary_school_year,
         last_school_attended = _last_school_attended, last_school_attended_year = _last_school_attended_year,
         is_finalized = v_final
   WHERE id = _id;
  INSERT INTO audit_logs (student_id, action, description)
  SELECT id, IF(v_was = 0 AND v_final = 1, 'Finalize', 'Update'),
         CONCAT(IF(v_was = 0 AND v_final = 1, 'Finalized ', 'Updated '), family_name, ', ', first_name, ' (', student_id, ')')
    FROM students WHERE id = _id;
END$$

CREATE PROCEDURE sp_students_deactivate(IN _student_id VARCHAR(30))
BEGIN
  INSERT INTO audit_logs (student_id, action, description)
  SELECT id, 'Deactivate', CONCAT('Deactivated ', family_name, ', ', first_name, ' (', student_id, ')')
    FROM students WHERE student_id = _student_id AND is_active = 1;
  UPDATE students SET is_active = 0 WHERE student_id = _student_id AND is_active = 1;
END$$

CREATE PROCEDURE sp_students_info_get(IN _student_id VARCHAR(30))
BEGIN
  SELECT s.*, c.course_code, ay.acad_year
    FROM students s
    LEFT JOIN courses c ON c.id = s.course_id
    LEFT JOIN academic_years ay ON ay.id = s.academic_year_id
   WHERE s.student_id = _student_id
   ORDER BY s.is_active DESC, s.id DESC;
END$$

-- Enrollment requirements: _id 0 adds one, another _id renames it and sets whether it is required.
CREATE PROCEDURE sp_enrollment_checklist_get()
BEGIN
  SELECT id, name, is_required FROM enrollment_checklists WHERE is_active = 1 ORDER BY name;
END$$

CREATE PROCEDURE sp_enrollment_checklist_save(IN _id INT, IN _name VARCHAR(150), IN _is_required INT, IN _added_by VARCHAR(20))
BEGIN
  IF IFNULL(_id, 0) = 0 THEN
    INSERT INTO enrollment_checklists (name, is_required, added_by) VALUES (_name, _is_required, NULLIF(_added_by, ''));
  ELSE
    UPDATE enrollment_checklists SET name = _name, is_required = _is_required WHERE id = _id;
  END IF;
END$$

CREATE PROCEDURE sp_enrollment_checklist_deactivate(IN _id INT)
BEGIN
  UPDATE enrollment_checklists SET is_active = 0 WHERE id = _id;
END$$

-- Pre-registration (examinees): rows of students with is_pre_registration = 1.
-- _id '' or 0 adds an examinee; another _id updates that examinee.
CREATE PROCEDURE sp_pre_registration_save(IN _id VARCHAR(20), IN _first_name VARCHAR(60), IN _middle_name VARCHAR(60),
  IN _family_name VARCHAR(60), IN _bdate DATETIME, IN _sex VARCHAR(10), IN _brgy_id INT, IN _mobile_no VARCHAR(30),
  IN _email_address VARCHAR(150), IN _course_id INT, IN _type VARCHAR(50), IN _status VARCHAR(50),
  IN _exam_status VARCHAR(50), IN _exam_score VARCHAR(20))
BEGIN
  IF IFNULL(NULLIF(_id, ''), '0') = '0' THEN
    INSERT INTO students (first_name, middle_name, family_name, date_of_birth, sex, present_address_brgy_id, contact_no,
                          email_address, course_id, examinee_type, examinee_status, exam_status, exam_score, is_pre_registration)
    VALUES (_first_name, _middle_name, _family_name, _bdate, _sex, NULLIF(_brgy_id, 0), _mobile_no,
            _email_address, NULLIF(_course_id, 0), _type, _status, _exam_status, NULLIF(_exam_score, ''), 1);
  ELSE
    UPDATE students
       SET first_name = _first_name, middle_name = _middle_name, family_name = _family_name, date_of_birth = _bdate,
           sex = _sex, present_address_brgy_id = NULLIF(_brgy_id, 0), contact_no = _mobile_no,
           email_address = _email_address, course_id = NULLIF(_course_id, 0), examinee_type = _type,
           examinee_status = _status, exam_status = _exam_status, exam_score = NULLIF(_exam_score, '')
     WHERE id = _id AND is_pre_registration = 1;
  END IF;
END$$

CREATE PROCEDURE sp_pre_registration_evaluate(IN _id INT, IN _added_by VARCHAR(20))
BEGIN
  UPDATE students SET is_evaluated = 1, evaluated_by = NULLIF(_added_by, ''), date_evaluated = NOW()
   WHERE id = _id AND is_pre_registration = 1;
END$$

CREATE PROCEDURE sp_pre_registration_update_id(IN _id INT, IN _enrollee_id INT)
BEGIN
  UPDATE students SET enrollee_id = NULLIF(_enrollee_id, 0) WHERE id = _id AND is_pre_registration = 1;
END$$

CREATE PROCEDURE sp_preregistration_update_scores(IN _id VARCHAR(20), IN _score VARCHAR(20))
BEGIN
  UPDATE students SET exam_score = NULLIF(_score, '') WHERE id = NULLIF(_id, '') AND is_pre_registration = 1;
END$$

-- Four result sets: the examinees, then their counts per examinee type, per program and per sex.
CREATE PROCEDURE sp_pre_registration_get_students()
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_examinees;
  CREATE TEMPORARY TABLE tmp_examinees AS
  SELECT s.id, CONCAT_WS(' ', CONCAT(s.family_name, ','), s.first_name, NULLIF(s.middle_name, '')) AS name,
         s.family_name, s.first_name, s.middle_name, s.date_of_birth, s.sex, s.present_address_brgy_id AS brgy_id,
         s.contact_no AS mobile_no, s.email_address, s.course_id, c.course_code, s.examinee_type, s.examinee_status,
         s.exam_status, s.exam_score, s.is_evaluated, s.enrollee_id, s.date_added
    FROM students s LEFT JOIN courses c ON c.id = s.course_id
   WHERE s.is_pre_registration = 1 AND s.is_active = 1;
  SELECT * FROM tmp_examinees ORDER BY name;
  SELECT examinee_type, COUNT(*) AS total FROM tmp_examinees GROUP BY examinee_type ORDER BY examinee_type;
  SELECT course_code, COUNT(*) AS total FROM tmp_examinees GROUP BY course_code ORDER BY course_code;
  SELECT sex, COUNT(*) AS total FROM tmp_examinees GROUP BY sex ORDER BY sex;
  DROP TEMPORARY TABLE tmp_examinees;
END$$

-- Other reports: the examinees' results by program and score, then the count per program and exam status.
CREATE PROCEDURE sp_pre_registration_get_students2()
BEGIN
  SELECT s.id, CONCAT_WS(' ', CONCAT(s.family_name, ','), s.first_name, NULLIF(s.middle_name, '')) AS name,
         c.course_code, s.examinee_type, s.examinee_status, s.exam_status, s.exam_score, s.is_evaluated
    FROM students s LEFT JOIN courses c ON c.id = s.course_id
   WHERE s.is_pre_registration = 1 AND s.is_active = 1
   ORDER BY c.course_code, s.exam_score DESC, name;
  SELECT c.course_code, s.exam_status, COUNT(*) AS total
    FROM students s LEFT JOIN courses c ON c.id = s.course_id
   WHERE s.is_pre_registration = 1 AND s.is_active = 1
   GROUP BY c.course_code, s.exam_status ORDER BY c.course_code, s.exam_status;
END$$

-- Graduating: enrolled students at or past the last year level of their program's curriculum.
CREATE PROCEDURE sp_pre_registration_reports2()
BEGIN
  SELECT s.id, s.student_id, CONCAT_WS(' ', CONCAT(s.family_name, ','), s.first_name, NULLIF(s.middle_name, '')) AS name,
         c.course_code, c.course_description, ay.acad_year, s.year_level, s.semester
    FROM students s
    JOIN courses c ON c.id = s.course_id
    LEFT JOIN academic_years ay ON ay.id = s.academic_year_id
   WHERE s.is_active = 1 AND s.is_finalized = 1 AND s.is_pre_registration = 0
     AND s.year_level >= (SELECT MAX(cs.year_level) FROM course_subjects cs WHERE cs.course_id = s.course_id AND cs.is_active = 1)
   ORDER BY c.course_code, name;
END$$

-- Class lists: every enrolled student of each class, class by class.
CREATE PROCEDURE sp_class_list_report()
BEGIN
  SELECT cls.id AS class_schedule_id, c.course_code, sp.title, cls.section, sub.code, sub.description,
         CONCAT_WS(' ', f.first_name, f.last_name) AS instructor, cls.schedule, s.student_id,
         CONCAT_WS(' ', CONCAT(s.family_name, ','), s.first_name, NULLIF(s.middle_name, '')) AS student_name, s.sex
    FROM subjects_attended sa
    JOIN class_schedules cls ON cls.id = sa.class_schedule_id
    JOIN schedule_parents sp ON sp.id = cls.schedule_parent_id
    JOIN course_subjects cs ON cs.id = cls.course_subject_id
    JOIN subjects sub ON sub.id = cs.subject_id
    JOIN students s ON s.id = sa.student_id
    LEFT JOIN courses c ON c.id = sp.course_id
    LEFT JOIN faculty f ON f.id = cls.instructor_id
   WHERE sa.status = 'Enrolled' AND s.is_active = 1 AND cls.is_active = 1
   ORDER BY c.course_code, sub.code, cls.section, student_name;
END$$

-- _mode 1 replaces the student's picture (earlier ones are deactivated); another _mode adds one.
CREATE PROCEDURE sp_student_pictures_add(IN _student_id INT, IN _image MEDIUMBLOB, IN _added_by VARCHAR(20), IN _mode INT)
BEGIN
  IF _mode = 1 THEN
    UPDATE student_pictures SET is_active = 0 WHERE student_id = _student_id;
  END IF;
  INSERT INTO student_pictures (student_id, image, added_by) VALUES (_student_id, _image, NULLIF(_added_by, ''));
END$$

CREATE PROCEDURE sp_student_pictures_get(IN _student_id INT)
BEGIN
  SELECT id, student_id, image, date_added FROM student_pictures
   WHERE student_id = _student_id AND is_active = 1 ORDER BY id DESC LIMIT 1;
END$$

-- Transcript: the student, the graded subjects term by term, then the credited (evaluated) subjects.
CREATE PROCEDURE sp_students_get_for_tor(IN _student_id INT)
BEGIN
  SELECT s.id, s.student_id, CONCAT_WS(' ', CONCAT(s.family_name, ','), s.first_name, NULLIF(s.middle_name, '')) AS name,
         c.course_code, c.course_description, s.date_of_birth, s.place_of_birth, s.sex, s.citizenship,
         CONCAT_WS(', ', NULLIF(s.house_no, ''), NULLIF(s.street, ''), NULLIF(s.address, ''), b.name, m.name, p.name) AS address,
         s.father_name, s.mother_name, s.primary_school_graduated, s.primary_school_year, s.secondary_school_graduated,
         s.secondary_school_year, s.last_school_attended, s.last_school_attended_year, s.enrollment_type
    FROM students s
    LEFT JOIN courses c ON c.id = s.course_id
    LEFT JOIN barangays b ON b.id = s.present_address_brgy_id
    LEFT JOIN municipalities m ON m.id = b.municipality_id
    LEFT JOIN provinces p ON p.id = m.province_id
   WHERE s.id = _student_id;
  SELECT ay.acad_year, sa.year_level, sa.semester, sub.code, sub.description, cs.lec_units, cs.lab_units,
         cs.total_units, sa.final_grade, sa.remarks, sa.status
    FROM subjects_attended sa
    LEFT JOIN class_schedules cls ON cls.id = sa.class_schedule_id
    JOIN course_subjects cs ON cs.id = IFNULL(sa.course_subject_id, cls.course_subject_id)
    JOIN subjects sub ON sub.id = cs.subject_id
    LEFT JOIN academic_years ay ON ay.id = sa.academic_year_id
   WHERE sa.student_id = _student_id AND sa.status <> 'Requesting'
   ORDER BY ay.acad_year, sa.semester, sub.code;
  SELECT sub.code, sub.description, cs.lec_units, cs.lab_units, cs.total_units, 'Credited' AS remarks
    FROM evaluated_subjects e
    JOIN course_subjects cs ON cs.id = e.course_subject_id
    JOIN subjects sub ON sub.id = cs.subject_id
   WHERE e.student_id = _student_id
   ORDER BY sub.code;
END$$

-- Certificate of registration: the student and term, the subjects enrolled in that term, the fees.
CREATE PROCEDURE sp_cor_get(IN _student_id VARCHAR(30))
BEGIN
  DECLARE v_id INT;
  SELECT id INTO v_id FROM students WHERE student_id = _student_id ORDER BY is_active DESC, id DESC LIMIT 1;
  SELECT s.id, s.student_id, CONCAT_WS(' ', CONCAT(s.family_name, ','), s.first_name, NULLIF(s.middle_name, '')) AS name,
         c.course_code, c.course_description, ay.acad_year, s.year_level, s.semester, s.sex, s.is_free_tuition
    FROM students s
    LEFT JOIN courses c ON c.id = s.course_id
    LEFT JOIN academic_years ay ON ay.id = s.academic_year_id
   WHERE s.id = v_id;
  SELECT sub.code, sub.description, cs.lec_units, cs.lab_units, cs.total_units, cls.section, cls.schedule,
         CONCAT_WS(' ', f.first_name, f.last_name) AS instructor
    FROM subjects_attended sa
    JOIN students s ON s.id = sa.student_id
    LEFT JOIN class_schedules cls ON cls.id = sa.class_schedule_id
    JOIN course_subjects cs ON cs.id = IFNULL(sa.course_subject_id, cls.course_subject_id)
    JOIN subjects sub ON sub.id = cs.subject_id
    LEFT JOIN faculty f ON f.id = cls.instructor_id
   WHERE sa.student_id = v_id AND sa.status = 'Enrolled'
     AND (sa.academic_year_id IS NULL OR sa.academic_year_id = s.academic_year_id)
     AND (sa.semester IS NULL OR sa.semester = s.semester)
   ORDER BY sub.code;
  SELECT b.code, b.name, b.amount
    FROM students s
    JOIN bills b ON b.is_active = 1
     AND (b.id IN (SELECT bill_id FROM accounting_settings a
                    WHERE a.course_id = s.course_id AND a.year_level = s.year_level AND a.semester = s.semester)
          OR b.id IN (SELECT bill_id FROM special_accounting_settings x WHERE x.student_id = s.id))
   WHERE s.id = v_id;
END$$

-- Enrolls the student with number _student_id in every class of section _section of the schedule
-- _schedule_parent_id (of program _course_id and type _schedule_type) for the student's school year,
-- and moves the student to that program, year level and semester. A student who already has enrolled
-- subjects in that school year and semester is skipped and named in student_already_enrolled.
CREATE PROCEDURE sp_students_enroll_bulk(IN _student_id VARCHAR(30), IN _course_id VARCHAR(20), IN _year_lvl VARCHAR(10),
  IN _schedule_parent_id INT, IN _section INT, IN _schedule_type VARCHAR(50), IN _added_by VARCHAR(20),
  OUT student_already_enrolled VARCHAR(255))
BEGIN
  DECLARE v_id, v_ay, v_sem INT;
  DECLARE v_name VARCHAR(255);
  SET student_already_enrolled = NULL;
  SELECT id, academic_year_id, CONCAT(student_id, ' ', family_name, ', ', first_name) INTO v_id, v_ay, v_name
    FROM students WHERE student_id = _student_id AND is_active = 1 ORDER BY id DESC LIMIT 1;
  SELECT semester INTO v_sem FROM schedule_parents
   WHERE id = _schedule_parent_id AND course_id = NULLIF(_course_id, '') AND schedule_type = _schedule_type;
  IF v_id IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Student not found.';
  ELSEIF v_sem IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Schedule not found for the program and type.';
  ELSEIF EXISTS (SELECT 1 FROM subjects_attended WHERE student_id = v_id AND status = 'Enrolled'
                    AND academic_year_id <=> v_ay AND semester = v_sem) THEN
    SET student_already_enrolled = v_name;
  ELSE
    INSERT INTO subjects_attended (student_id, class_schedule_id, course_subject_id, academic_year_id, year_level,
                                   semester, status, added_by)
    SELECT v_id, id, course_subject_id, v_ay, NULLIF(_year_lvl, ''), v_sem, 'Enrolled', NULLIF(_added_by, '')
      FROM class_schedules WHERE schedule_parent_id = _schedule_parent_id AND section = _section AND is_active = 1;
    UPDATE students SET course_id = NULLIF(_course_id, ''), year_level = NULLIF(_year_lvl, ''), semester = v_sem
     WHERE id = v_id;
    INSERT INTO audit_logs (user_id, student_id, action, description)
    VALUES (NULLIF(_added_by, ''), v_id, 'Bulk Enrollment',
            CONCAT('Enrolled ', v_name, ' in section ', _section, ' of schedule ', _schedule_parent_id));
  END IF;
END$$

-- Evaluate: the student by number, the student's attended subjects of a program (_stud_id = students.id),
-- the program's curriculum subjects, and a subject credited to the student.
CREATE PROCEDURE sp_students_evaluate_get(IN _student_id VARCHAR(30))
BEGIN
  SELECT s.id, s.student_id, CONCAT_WS(' ', CONCAT(s.family_name, ','), s.first_name, NULLIF(s.middle_name, '')) AS name,
         s.course_id, c.course_code, c.course_description, s.year_level, s.semester, ay.acad_year,
         s.enrollment_type, s.previous_course
    FROM students s
    LEFT JOIN courses c ON c.id = s.course_id
    LEFT JOIN academic_years ay ON ay.id = s.academic_year_id
   WHERE s.student_id = _student_id AND s.is_active = 1;
END$$

CREATE PROCEDURE sp_subject_attended_get(IN _stud_id VARCHAR(20), IN _course_code VARCHAR(30))
BEGIN
  SELECT sa.id, cs.id AS course_subject_id, sub.code, sub.description, cs.lec_units, cs.lab_units, cs.total_units,
         cs.year_level, cs.semester, ay.acad_year, sa.final_grade, sa.remarks, sa.status
    FROM subjects_attended sa
    LEFT JOIN class_schedules cls ON cls.id = sa.class_schedule_id
    JOIN course_subjects cs ON cs.id = IFNULL(sa.course_subject_id, cls.course_subject_id)
    JOIN courses c ON c.id = cs.course_id
    JOIN subjects sub ON sub.id = cs.subject_id
    LEFT JOIN academic_years ay ON ay.id = sa.academic_year_id
   WHERE sa.student_id = NULLIF(_stud_id, '') AND c.course_code = _course_code
   ORDER BY ay.acad_year, sa.semester, sub.code;
END$$

CREATE PROCEDURE sp_course_subject_toevaluate_get(IN _course_code VARCHAR(30))
BEGIN
  SELECT cs.id, ay.acad_year, cs.year_level, cs.semester, sub.code, sub.description, cs.lec_units, cs.lab_units,
         cs.total_units, cs.preq
    FROM course_subjects cs
    JOIN courses c ON c.id = cs.course_id
    JOIN subjects sub ON sub.id = cs.subject_id
    LEFT JOIN academic_years ay ON ay.id = cs.acad_year_id
   WHERE c.course_code = _course_code AND cs.is_active = 1
   ORDER BY ay.acad_year, cs.year_level, cs.semester, sub.code;
END$$

CREATE PROCEDURE sp_students_evaluated_add(IN _stud_id VARCHAR(20), IN _course_subj_id VARCHAR(20), IN _added_by VARCHAR(20))
BEGIN
  INSERT IGNORE INTO evaluated_subjects (student_id, course_subject_id, added_by)
  VALUES (NULLIF(_stud_id, ''), NULLIF(_course_subj_id, ''), NULLIF(_added_by, ''));
END$$

-- Audit rows between two dates (whole days, either end optional) for one student number ('' = all).
CREATE PROCEDURE sp_audit_logs_get(IN _date_from VARCHAR(30), IN _date_to VARCHAR(30), IN _student_id VARCHAR(30))
BEGIN
  SELECT a.id, a.date_added, u.fullname AS user_name, s.student_id,
         CONCAT_WS(' ', CONCAT(s.family_name, ','), s.first_name, NULLIF(s.middle_name, '')) AS student_name,
         a.action, a.description
    FROM audit_logs a
    LEFT JOIN users u ON u.id = a.user_id
    LEFT JOIN students s ON s.id = a.student_id
   WHERE (NULLIF(_date_from, '') IS NULL OR a.date_added >= DATE(_date_from))
     AND (NULLIF(_date_to, '') IS NULL OR a.date_added < DATE(_date_to) + INTERVAL 1 DAY)
     AND (NULLIF(_student_id, '') IS NULL OR s.student_id = _student_id)
   ORDER BY a.date_added DESC, a.id DESC;
END$$
DELIMITER ;

-- ===== Registrar procedures =====
-- Faculty, PublicData (addresses), Scheduling, and Academe's subject requests. Ids that the program
-- sends as text come in as VARCHAR and go through NULLIF(x, ''). In the subject-request calls
-- _student_id is the student NUMBER (students.student_id).
DELIMITER $$

-- Active faculty only (a deactivated one leaves the lists), columns in the order the form reads.
CREATE PROCEDURE sp_faculty_get()
BEGIN
  SELECT f.id, f.first_name, f.middle_name, f.last_name,
         CONCAT(f.last_name, ', ', CONCAT_WS(' ', f.first_name, NULLIF(f.middle_name, ''))) AS name,
         f.address, f.birth_date, f.mobile_no, f.emergency_contact, f.emergency_contact_no,
         f.faculty_type, f.is_active, f.house_no, f.street, f.faculty_id, f.brgy_id
    FROM faculty f WHERE f.is_active = 1 ORDER BY f.last_name, f.first_name;
END$$

CREATE PROCEDURE sp_faculty_add(IN _faculty_id VARCHAR(30), IN _last_name VARCHAR(60),
  IN _first_name VARCHAR(60), IN _middle_name VARCHAR(60), IN _address VARCHAR(255),
  IN _birth_date DATETIME, IN _mobile_no VARCHAR(30), IN _emergency_contact VARCHAR(150),
  IN _emergency_contact_no VARCHAR(30), IN _faculty_type VARCHAR(50), IN _brgy_id VARCHAR(20),
  IN _house_no VARCHAR(30), IN _street VARCHAR(100))
BEGIN
  INSERT INTO faculty (faculty_id, last_name, first_name, middle_name, address, birth_date, mobile_no,
                       emergency_contact, emergency_contact_no, faculty_type, brgy_id, house_no, street)
  VALUES (COALESCE(_faculty_id, ''), COALESCE(_last_name, ''), COALESCE(_first_name, ''), _middle_name,
          _address, DATE(_birth_date), _mobile_no, _emergency_contact, _emergency_contact_no,
          _faculty_type, NULLIF(_brgy_id, ''), _house_no, _street);
END$$

CREATE PROCEDURE sp_faculty_edit(IN _faculty_id VARCHAR(30), IN _last_name VARCHAR(60),
  IN _first_name VARCHAR(60), IN _middle_name VARCHAR(60), IN _address VARCHAR(255),
  IN _birth_date DATETIME, IN _mobile_no VARCHAR(30), IN _emergency_contact VARCHAR(150),
  IN _emergency_contact_no VARCHAR(30), IN _faculty_type VARCHAR(50), IN _brgy_id VARCHAR(20),
  IN _house_no VARCHAR(30), IN _street VARCHAR(100), IN _id INT)
BEGIN
  UPDATE faculty
     SET faculty_id = COALESCE(_faculty_id, ''), last_name = COALESCE(_last_name, ''),
         first_name = COALESCE(_first_name, ''), middle_name = _middle_name, address = _address,
         birth_date = DATE(_birth_date), mobile_no = _mobile_no, emergency_contact = _emergency_contact,
         emergency_contact_no = _emergency_contact_no, faculty_type = _faculty_type,
         brgy_id = NULLIF(_brgy_id, ''), house_no = _house_no, street = _street
   WHERE id = _id;
END$$

CREATE PROCEDURE sp_faculty_deactivate(IN _id INT)
BEGIN
  UPDATE faculty SET is_active = 0 WHERE id = _id;
END$$

-- Four result sets: provinces, districts, municipalities, barangays (with `address`, the barangay,
-- town and province in one line, for pick lists).
CREATE PROCEDURE sp_get_address()
BEGIN
  SELECT id, name FROM provinces ORDER BY name;
  SELECT d.id, d.province_id, d.name, p.name AS province
    FROM districts d LEFT JOIN provinces p ON p.id = d.province_id ORDER BY p.name, d.name;
  SELECT m.id, m.province_id, m.district_id, m.name, p.name AS province
    FROM municipalities m LEFT JOIN provinces p ON p.id = m.province_id ORDER BY p.name, m.name;
  SELECT b.id, b.municipality_id, b.district_id, b.name, m.name AS municipality, p.name AS province,
         CONCAT_WS(', ', b.name, m.name, p.name) AS address
    FROM barangays b LEFT JOIN municipalities m ON m.id = b.municipality_id
    LEFT JOIN provinces p ON p.id = m.province_id ORDER BY p.name, m.name, b.name;
END$$

-- _mode: Province, District (under _province_id), Municipality (under _province_id) or Barangay
-- (under _municipal_id); a district id of 0 means none.
CREATE PROCEDURE sp_address_add(IN _province_id INT, IN _municipal_id INT, IN _district_id INT,
  IN _addname VARCHAR(100), IN _mode VARCHAR(20))
BEGIN
  CASE
    WHEN _mode = 'Province' THEN INSERT INTO provinces (name) VALUES (_addname);
    WHEN _mode = 'District' THEN INSERT INTO districts (province_id, name) VALUES (_province_id, _addname);
    WHEN _mode IN ('Municipality', 'Municipal') THEN
      INSERT INTO municipalities (province_id, district_id, name) VALUES (_province_id, NULLIF(_district_id, 0), _addname);
    WHEN _mode = 'Barangay' THEN
      INSERT INTO barangays (municipality_id, district_id, name) VALUES (_municipal_id, NULLIF(_district_id, 0), _addname);
    ELSE SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Unknown address mode';
  END CASE;
END$$

-- Renames the entry of _mode; a parent id of 0 keeps the parent it has.
CREATE PROCEDURE sp_address_edit(IN _province_id INT, IN _municipal_id INT, IN _barangay_id INT,
  IN _district_id INT, IN _editname VARCHAR(100), IN _mode VARCHAR(20))
BEGIN
  CASE
    WHEN _mode = 'Province' THEN UPDATE provinces SET name = _editname WHERE id = _province_id;
    WHEN _mode = 'District' THEN
      UPDATE districts SET name = _editname, province_id = COALESCE(NULLIF(_province_id, 0), province_id)
       WHERE id = _district_id;
    WHEN _mode IN ('Municipality', 'Municipal') THEN
      UPDATE municipalities SET name = _editname, province_id = COALESCE(NULLIF(_province_id, 0), province_id),
             district_id = NULLIF(_district_id, 0) WHERE id = _municipal_id;
    WHEN _mode = 'Barangay' THEN
      UPDATE barangays SET name = _editname, municipality_id = COALESCE(NULLIF(_municipal_id, 0), municipality_id),
             district_id = NULLIF(_district_id, 0) WHERE id = _barangay_id;
    ELSE SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Unknown address mode';
  END CASE;
END$$

-- Deletes a province with its districts, towns and barangays, a town with its barangays, or a barangay.
CREATE PROCEDURE sp_address_delete(IN _province_id INT, IN _municipal_id INT, IN _barangay_id INT,
  IN _mode VARCHAR(20))
BEGIN
  CASE
    WHEN _mode = 'Province' THEN
      DELETE b FROM barangays b JOIN municipalities m ON m.id = b.municipality_id WHERE m.province_id = _province_id;
      DELETE FROM municipalities WHERE province_id = _province_id;
      DELETE FROM districts WHERE province_id = _province_id;
      DELETE FROM provinces WHERE id = _province_id;
    WHEN _mode IN ('Municipality', 'Municipal') THEN
      DELETE FROM barangays WHERE municipality_id = _municipal_id;
      DELETE FROM municipalities WHERE id = _municipal_id;
    WHEN _mode = 'Barangay' THEN DELETE FROM barangays WHERE id = _barangay_id;
    ELSE SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Unknown address mode';
  END CASE;
END$$

-- Active schedule titles; an empty filter matches every value.
CREATE PROCEDURE sp_schedule_parent_get(IN _course_id VARCHAR(20), IN _sem VARCHAR(10),
  IN _year_level VARCHAR(10), IN _type VARCHAR(50))
BEGIN
  SELECT id, title, course_id, semester, year_level, schedule_type
    FROM schedule_parents
   WHERE is_active = 1
     AND (NULLIF(_course_id, '') IS NULL OR course_id = _course_id)
     AND (NULLIF(_sem, '') IS NULL OR semester = _sem)
     AND (NULLIF(_year_level, '') IS NULL OR year_level = _year_level)
     AND (NULLIF(_type, '') IS NULL OR schedule_type = _type)
   ORDER BY title;
END$$

CREATE PROCEDURE sp_schedule_parent_add(IN _course_id VARCHAR(20), IN _title VARCHAR(150),
  IN _sem VARCHAR(10), IN _year_level VARCHAR(10), IN _type VARCHAR(50))
BEGIN
  INSERT INTO schedule_parents (course_id, title, semester, year_level, schedule_type)
  VALUES (NULLIF(_course_id, ''), TRIM(_title), NULLIF(_sem, ''), NULLIF(_year_level, ''), COALESCE(_type, ''));
END$$

-- _mode is the title's new active flag: 0 deactivates it (its classes are no longer offered), 1 restores it.
CREATE PROCEDURE sp_schedule_parent_deactivate(IN _mode INT, IN _id VARCHAR(20))
BEGIN
  UPDATE schedule_parents SET is_active = (_mode <> 0) WHERE id = NULLIF(_id, '');
END$$

-- The classes of one title, by section.
CREATE PROCEDURE sp_class_schedule_get(IN _schedule_parent_id VARCHAR(20))
BEGIN
  SELECT cs.id, cs.section, s.code, s.description, c.lec_units, c.lab_units, c.total_units,
         cs.instructor_id, CONCAT(f.last_name, ', ', CONCAT_WS(' ', f.first_name, NULLIF(f.middle_name, ''))) AS instructor,
         cs.schedule
    FROM class_schedules cs
    JOIN course_subjects c ON c.id = cs.course_subject_id
    JOIN subjects s ON s.id = c.subject_id
    LEFT JOIN faculty f ON f.id = cs.instructor_id
   WHERE cs.schedule_parent_id = NULLIF(_schedule_parent_id, '') AND cs.is_active = 1
   ORDER BY cs.section, s.code;
END$$

-- A new section (the next number) under title _id: one class per curriculum subject of the program,
-- year level and semester, from the program's latest curriculum year that has them.
CREATE PROCEDURE sp_class_schedule_add_section(IN _id VARCHAR(20), IN _course_id VARCHAR(20))
BEGIN
  DECLARE _parent, _course, _year, _sem, _acad, _section INT;
  SELECT id, COALESCE(NULLIF(_course_id, ''), course_id), year_level, semester
    INTO _parent, _course, _year, _sem
    FROM schedule_parents WHERE id = NULLIF(_id, '') AND is_active = 1;
  IF _parent IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'No such active schedule title';
  END IF;
  SELECT MAX(acad_year_id) INTO _acad FROM course_subjects
   WHERE course_id = _course AND year_level = _year AND semester = _sem AND is_active = 1;
  IF _acad IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The program has no subjects for this year level and semester';
  END IF;
  SELECT COALESCE(MAX(section), 0) + 1 INTO _section FROM class_schedules WHERE schedule_parent_id = _parent;
  INSERT INTO class_schedules (schedule_parent_id, section, course_subject_id)
  SELECT _parent, _section, id FROM course_subjects
   WHERE course_id = _course AND acad_year_id = _acad AND year_level = _year AND semester = _sem AND is_active = 1;
END$$

-- Sets a class's instructor (faculty.id, '' for none) and schedule text (carriage returns dropped).
CREATE PROCEDURE sp_class_schedule_update(IN _instructor VARCHAR(20), IN _schedule VARCHAR(255), IN _id VARCHAR(20))
BEGIN
  UPDATE class_schedules
     SET instructor_id = NULLIF(_instructor, ''), schedule = NULLIF(REPLACE(_schedule, '\r', ''), '')
   WHERE id = NULLIF(_id, '');
END$$

-- The classes of active titles offered to a program's year level, every semester.
CREATE PROCEDURE sp_class_schedule_selection_get(IN _course_id VARCHAR(20), IN _year_level VARCHAR(10))
BEGIN
  SELECT cs.id, p.id AS schedule_parent_id, p.title, p.schedule_type, p.semester, cs.section, s.code,
         s.description AS subject_name, c.lec_units, c.lab_units, c.total_units,
         CONCAT(f.last_name, ', ', CONCAT_WS(' ', f.first_name, NULLIF(f.middle_name, ''))) AS instructor, cs.schedule
    FROM class_schedules cs
    JOIN schedule_parents p ON p.id = cs.schedule_parent_id
    JOIN course_subjects c ON c.id = cs.course_subject_id
    JOIN subjects s ON s.id = c.subject_id
    LEFT JOIN faculty f ON f.id = cs.instructor_id
   WHERE p.is_active = 1 AND cs.is_active = 1
     AND p.course_id = NULLIF(_course_id, '') AND p.year_level = NULLIF(_year_level, '')
   ORDER BY p.semester, p.title, cs.section, s.code;
END$$

-- The classes offered to a program's year level in a semester, less the subjects the student already
-- has (requested, enrolled or passed; a dropped or failed one may be taken again).
CREATE PROCEDURE sp_subject_request_get(IN _student_id VARCHAR(30), IN _course_id VARCHAR(20),
  IN _year_level VARCHAR(10), IN _semester VARCHAR(10))
BEGIN
  SELECT cs.id, cs.section, p.semester, s.code, s.description AS subject_name, c.lec_units, c.lab_units,
         c.total_units, COALESCE(c.preq, s.preq) AS preq,
         CONCAT(f.last_name, ', ', CONCAT_WS(' ', f.first_name, NULLIF(f.middle_name, ''))) AS instructor, cs.schedule
    FROM class_schedules cs
    JOIN schedule_parents p ON p.id = cs.schedule_parent_id
    JOIN course_subjects c ON c.id = cs.course_subject_id
    JOIN subjects s ON s.id = c.subject_id
    LEFT JOIN faculty f ON f.id = cs.instructor_id
   WHERE p.is_active = 1 AND cs.is_active = 1 AND p.course_id = NULLIF(_course_id, '')
     AND p.year_level = NULLIF(_year_level, '') AND p.semester = NULLIF(_semester, '')
     AND NOT EXISTS (SELECT 1 FROM subjects_attended sa JOIN students st ON st.id = sa.student_id
                      WHERE st.student_id = _student_id AND sa.course_subject_id = cs.course_subject_id
                        AND sa.status <> 'Dropped' AND COALESCE(sa.remarks, '') <> 'Failed')
   ORDER BY cs.section, s.code;
END$$

-- Stores one subjects_attended row per id@code pair of _subject_requested (id = class_schedules.id),
-- with _status and _semester; each class must be the subject `code` offered to program _course_code.
-- All or nothing. _added_by is the requester's faculty id; the row keeps that faculty's user id.
CREATE PROCEDURE sp_subject_attended_request(IN _student_id VARCHAR(30), IN _course_code VARCHAR(30),
  IN _status VARCHAR(20), IN _added_by VARCHAR(20), IN _subject_requested TEXT, IN _semester VARCHAR(10))
BEGIN
  DECLARE _student, _class, _cs INT;
  DECLARE _rest TEXT DEFAULT COALESCE(_subject_requested, '');
  DECLARE _class_id, _code VARCHAR(60);
  DECLARE _msg VARCHAR(200);
  DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; RESIGNAL; END;
  SELECT id INTO _student FROM students WHERE student_id = _student_id AND is_active = 1 ORDER BY id DESC LIMIT 1;
  IF _student IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Student not found';
  END IF;
  START TRANSACTION;
  WHILE _rest <> '' DO
    SET _class_id = SUBSTRING_INDEX(_rest, '@', 1);
    SET _rest = IF(LOCATE('@', _rest) > 0, SUBSTRING(_rest, LOCATE('@', _rest) + 1), '');
    SET _code = SUBSTRING_INDEX(_rest, '@', 1);
    SET _rest = IF(LOCATE('@', _rest) > 0, SUBSTRING(_rest, LOCATE('@', _rest) + 1), '');
    SET _class = NULL;
    SELECT cs.id, cs.course_subject_id INTO _class, _cs
      FROM class_schedules cs
      JOIN schedule_parents p ON p.id = cs.schedule_parent_id
      JOIN courses co ON co.id = p.course_id
      JOIN course_subjects c ON c.id = cs.course_subject_id
      JOIN subjects s ON s.id = c.subject_id
     WHERE cs.id = _class_id AND s.code = _code AND co.course_code = _course_code;
    IF _class IS NULL THEN
      SET _msg = CONCAT('Subject ', _code, ' (', _class_id, ') is not offered to ', COALESCE(_course_code, ''));
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = _msg;
    END IF;
    INSERT INTO subjects_attended (student_id, class_schedule_id, course_subject_id, academic_year_id,
                                   year_level, semester, status, added_by)
    SELECT id, _class, _cs, academic_year_id, year_level, NULLIF(_semester, ''),
           COALESCE(NULLIF(_status, ''), 'Requesting'),
           (SELECT u.id FROM users u WHERE u.faculty_id = NULLIF(_added_by, '') ORDER BY u.id LIMIT 1)
      FROM students WHERE id = _student;
  END WHILE;
  COMMIT;
END$$

-- Adds a class to a student as Enrolled, in the class's semester; refused when the student already
-- has that subject requested or enrolled.
CREATE PROCEDURE sp_subjects_attended_additional_subject(IN _student_id VARCHAR(30), IN _schedule_id INT,
  IN _user_id VARCHAR(20))
BEGIN
  DECLARE _student, _cs, _sem INT;
  SELECT id INTO _student FROM students WHERE student_id = _student_id AND is_active = 1 ORDER BY id DESC LIMIT 1;
  SELECT cs.course_subject_id, p.semester INTO _cs, _sem
    FROM class_schedules cs JOIN schedule_parents p ON p.id = cs.schedule_parent_id
   WHERE cs.id = _schedule_id AND cs.is_active = 1 AND p.is_active = 1;
  IF _student IS NULL OR _cs IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'No such student or class';
  END IF;
  IF EXISTS (SELECT 1 FROM subjects_attended WHERE student_id = _student AND course_subject_id = _cs
                AND status IN ('Requesting', 'Enrolled')) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The student already has this subject';
  END IF;
  INSERT INTO subjects_attended (student_id, class_schedule_id, course_subject_id, academic_year_id,
                                 year_level, semester, status, added_by)
  SELECT id, _schedule_id, _cs, academic_year_id, year_level, _sem, 'Enrolled', NULLIF(_user_id, '')
    FROM students WHERE id = _student;
END$$

-- Removes one of the student's subjects_attended rows (_subject_id = its id); none matching: nothing.
CREATE PROCEDURE sp_subjects_attended_remove(IN _student_id VARCHAR(30), IN _subject_id INT)
BEGIN
  DELETE sa FROM subjects_attended sa JOIN students st ON st.id = sa.student_id
   WHERE sa.id = _subject_id AND st.student_id = _student_id;
END$$

-- The students who may request subjects: finalized, active, with a student number.
CREATE PROCEDURE sp_subjects_attended_students_get()
BEGIN
  SELECT st.id, st.student_id, st.family_name AS last_name, st.first_name, st.middle_name,
         CONCAT(st.family_name, ', ', CONCAT_WS(' ', st.first_name, NULLIF(st.middle_name, ''))) AS name,
         st.sex, st.course_id, c.course_code, st.year_level, st.semester
    FROM students st LEFT JOIN courses c ON c.id = st.course_id
   WHERE st.is_finalized = 1 AND st.is_active = 1 AND COALESCE(st.student_id, '') <> ''
   ORDER BY st.family_name, st.first_name;
END$$

-- A student's subjects with a status ('' = every status).
CREATE PROCEDURE sp_subject_attended_requesting_get(IN _student_id VARCHAR(30), IN _status VARCHAR(20))
BEGIN
  SELECT sa.id, sa.class_schedule_id, cs.section, sa.semester, s.code, s.description AS subject_name,
         c.lec_units, c.lab_units, c.total_units,
         CONCAT(f.last_name, ', ', CONCAT_WS(' ', f.first_name, NULLIF(f.middle_name, ''))) AS instructor,
         cs.schedule, sa.status, sa.date_added
    FROM subjects_attended sa
    JOIN students st ON st.id = sa.student_id
    LEFT JOIN class_schedules cs ON cs.id = sa.class_schedule_id
    LEFT JOIN course_subjects c ON c.id = sa.course_subject_id
    LEFT JOIN subjects s ON s.id = c.subject_id
    LEFT JOIN faculty f ON f.id = cs.instructor_id
   WHERE st.student_id = _student_id AND (NULLIF(_status, '') IS NULL OR sa.status = _status)
   ORDER BY sa.semester, s.code;
END$$
DELIMITER ;

-- Seed: a short address list, so that an address can be picked.
INSERT INTO provinces (id, name) VALUES (1, 'Bohol'), (2, 'Cebu');
INSERT INTO municipalities (id, province_id, name) VALUES
  (1, 1, 'Tagbilaran City'), (2, 1, 'Panglao'), (3, 2, 'Cebu City'), (4, 2, 'Mandaue City');
INSERT INTO barangays (municipality_id, name) VALUES
  (1, 'Cogon'), (1, 'Dao'), (1, 'Poblacion I'), (2, 'Bolod'), (2, 'Danao'), (2, 'Tawala'),
  (3, 'Lahug'), (3, 'Mabolo'), (4, 'Banilad'), (4, 'Subangdaku');

-- ===== Backend procedures =====
-- Users, UserPrivilege, Supervisory, SoftwareRevisions. Ids the program sends as text are VARCHAR
-- and converted with NULLIF(x, ''); flags sent as text count as set when '1' or 'True'.
DELIMITER $$
-- Users.GetUsers: every account with its privilege type, rights and program; _id is the logged-in
-- user, and Developer accounts are listed only to a Developer.
CREATE PROCEDURE sp_users_get(IN _id VARCHAR(20))
BEGIN
  SELECT u.id, u.faculty_id, u.fullname, u.username, p.privilege_name AS privilege_type,
         u.is_registrar, u.is_academe, u.is_accounting, u.is_cashiering,
         u.academe_admin_course, c.course_code, u.is_active
    FROM users u
    JOIN user_privileges p ON p.id = u.privilege_id
    LEFT JOIN courses c ON c.id = u.academe_admin_course
   WHERE p.privilege_name <> 'Developer'
      OR EXISTS (SELECT 1 FROM users me JOIN user_privileges mp ON mp.id = me.privilege_id
                  WHERE me.id = NULLIF(_id, '') AND mp.privilege_name = 'Developer')
   ORDER BY u.id;
END$$

-- Users.AddUser: _user_id is the faculty member (faculty.id) the account belongs to, '' for none;
-- _privilege_type is a privilege_name; _academe_admin_course a courses.id or ''.
CREATE PROCEDURE sp_users_add(IN _user_id VARCHAR(20), IN _fullname VARCHAR(150), IN _username VARCHAR(50),
  IN _password VARCHAR(255), IN _added_by VARCHAR(20), IN _academe_admin_course VARCHAR(20),
  IN _privilege_type VARCHAR(50), IN _is_registrar INT, IN _is_academe INT, IN _is_cashiering INT,
  IN _is_accounting INT)
BEGIN
  INSERT INTO users (faculty_id, fullname, username, password, privilege_id, is_registrar, is_academe,
                     is_accounting, is_cashiering, academe_admin_course, added_by)
  VALUES (NULLIF(_user_id, ''), _fullname, _username, SHA2(_password, 256),
          (SELECT id FROM user_privileges WHERE privilege_name = _privilege_type),
          _is_registrar, _is_academe, _is_accounting, _is_cashiering,
          NULLIF(_academe_admin_course, ''), NULLIF(_added_by, ''));
END$$

-- Users.EditUser: _id is the account (users.id), _user_id as in sp_users_add; the password changes
-- only when _passchange is set.
CREATE PROCEDURE sp_users_edit(IN _user_id VARCHAR(20), IN _fullname VARCHAR(150), IN _username VARCHAR(50),
  IN _password VARCHAR(255), IN _passchange VARCHAR(10), IN _id VARCHAR(20), IN _is_registrar INT,
  IN _privilege_type VARCHAR(50), IN _is_academe INT, IN _is_accounting INT, IN _is_cashiering INT,
  IN _academe_admin_course VARCHAR(20))
BEGIN
  UPDATE users
     SET faculty_id = NULLIF(_user_id, ''), fullname = _fullname, username = _username,
         password = IF(_passchange IN ('1', 'True'), SHA2(_password, 256), password),
         privilege_id = (SELECT id FROM user_privileges WHERE privilege_name = _privilege_type),
         is_registrar = _is_registrar, is_academe = _is_academe, is_accounting = _is_accounting,
         is_cashiering = _is_cashiering, academe_admin_course = NULLIF(_academe_admin_course, '')
   WHERE id = NULLIF(_id, '');
END$$

-- Users.SaveUser: adds the account when no user has _id (0 for a new one), else updates it; the full
-- name is built from the parts; an empty password keeps the stored one; _course_id 0 = no program.
CREATE PROCEDURE sp_users_save(IN _id INT, IN _faculty_id VARCHAR(20), IN _fname VARCHAR(60),
  IN _mname VARCHAR(60), IN _surname VARCHAR(60), IN _name_ext VARCHAR(10), IN _username VARCHAR(50),
  IN _password VARCHAR(255), IN _is_active INT, IN _privilege_id INT, IN _course_id INT,
  IN _added_by VARCHAR(20))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM users WHERE id = _id) THEN
    INSERT INTO users (username, password, privilege_id, added_by)
    VALUES (_username, SHA2(IFNULL(_password, ''), 256), _privilege_id, NULLIF(_added_by, ''));
    SET _id = LAST_INSERT_ID();
  END IF;
  UPDATE users
     SET faculty_id = NULLIF(_faculty_id, ''), fname = _fname, mname = NULLIF(_mname, ''),
         surname = _surname, name_ext = NULLIF(_name_ext, ''),
         fullname = CONCAT_WS(' ', NULLIF(_fname, ''), NULLIF(_mname, ''), NULLIF(_surname, ''), NULLIF(_name_ext, '')),
         username = _username, is_active = _is_active, privilege_id = _privilege_id,
         password = IF(IFNULL(_password, '') = '', password, SHA2(_password, 256)),
         academe_admin_course = NULLIF(_course_id, 0)
   WHERE id = _id;
END$$

-- Users.DeactivateUser: sets the account's is_active to the value given.
CREATE PROCEDURE sp_users_deactivate(IN _id INT, IN _is_active INT)
BEGIN
  UPDATE users SET is_active = _is_active WHERE id = _id;
END$$

-- Users.GetPrivilege: two result sets, the privilege types (privilege_name) and the programs an
-- account can administer.
CREATE PROCEDURE sp_user_privilege_get()
BEGIN
  SELECT id, privilege_name FROM user_privileges WHERE is_active = 1 ORDER BY id;
  SELECT id, course_code, course_description FROM courses WHERE is_active = 1 ORDER BY course_code;
END$$

-- UserPrivilege.GetUsers: the privilege profiles with all their flags.
CREATE PROCEDURE sp_users_privilege_get()
BEGIN
  SELECT * FROM user_privileges ORDER BY id;
END$$

-- UserPrivilege.SavePrivilege: adds the profile when none has _id (0 for a new one), else updates it.
CREATE PROCEDURE sp_users_privilege_save(IN _id INT, IN _privilege_name VARCHAR(50),
  IN _can_view_student_list VARCHAR(10), IN _can_access_grading VARCHAR(10), IN _can_approve_grading VARCHAR(10),
  IN _can_manage_student_request VARCHAR(10), IN _can_manage_schedules VARCHAR(10),
  IN _can_manage_pre_registration VARCHAR(10), IN _can_manage_registrar_reports VARCHAR(10),
  IN _can_receive_grading VARCHAR(10), IN _can_manage_faculties VARCHAR(10), IN _can_manage_strands VARCHAR(10),
  IN _can_audit VARCHAR(10), IN _can_manage_accounting VARCHAR(10), IN _can_manage_accounting_settings VARCHAR(10),
  IN _can_manage_payments VARCHAR(10), IN _can_manage_backend_settings VARCHAR(10),
  IN _can_manage_id_printing VARCHAR(10), IN _can_manage_monitoring VARCHAR(10), IN _is_program_chair VARCHAR(10),
  IN _is_developer VARCHAR(10), IN _is_administrator VARCHAR(10), IN _is_guidance VARCHAR(10),
  IN _can_evaluate_enrollees VARCHAR(10), IN _added_by VARCHAR(20))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM user_privileges WHERE id = _id) THEN
    INSERT INTO user_privileges (privilege_name, added_by) VALUES (_privilege_name, NULLIF(_added_by, ''));
    SET _id = LAST_INSERT_ID();
  END IF;
  UPDATE user_privileges
     SET privilege_name = _privilege_name,
         can_view_student_list = _can_view_student_list IN ('1', 'True'),
         can_access_grading = _can_access_grading IN ('1', 'True'),
         can_approve_grading = _can_approve_grading IN ('1', 'True'),
         can_manage_student_request = _can_manage_student_request IN ('1', 'True'),
         can_manage_schedules = _can_manage_schedules IN ('1', 'True'),
         can_manage_pre_registration = _can_manage_pre_registration IN ('1', 'True'),
         can_manage_registrar_reports = _can_manage_registrar_reports IN ('1', 'True'),
         can_receive_grading = _can_receive_grading IN ('1', 'True'),
         can_manage_faculties = _can_manage_faculties IN ('1', 'True'),
         can_manage_strands = _can_manage_strands IN ('1', 'True'),
         can_audit = _can_audit IN ('1', 'True'),
         can_manage_accounting = _can_manage_accounting IN ('1', 'True'),
         can_manage_accounting_settings = _can_manage_accounting_settings IN ('1', 'True'),
         can_manage_payments = _can_manage_payments IN ('1', 'True'),
         can_manage_backend_settings = _can_manage_backend_settings IN ('1', 'True'),
         can_manage_id_printing = _can_manage_id_printing IN ('1', 'True'),
         can_manage_monitoring = _can_manage_monitoring IN ('1', 'True'),
         is_program_chair = _is_program_chair IN ('1', 'True'),
         is_developer = _is_developer IN ('1', 'True'),
         is_administrator = _is_administrator IN ('1', 'True'),
         is_guidance = _is_guidance IN ('1', 'True'),
         can_evaluate_enrollees = _can_evaluate_enrollees IN ('1', 'True')
   WHERE id = _id;
END$$

-- Supervisory.GetSupervisoryControls / UpdateSupervisoryControls.
CREATE PROCEDURE sp_supervisory_get()
BEGIN
  SELECT id, name, description, control FROM supervisory_controls ORDER BY id;
END$$

CREATE PROCEDURE sp_supervisory_update(IN _id INT, IN _control INT)
BEGIN
  UPDATE supervisory_controls SET control = _control WHERE id = _id;
END$$

-- SoftwareRevisions.GetLatest: the newest release marked latest, by position: version, core, dal,
-- app, sop download addresses.
CREATE PROCEDURE sp_software_get_is_latest()
BEGIN
  SELECT version, core_url AS core, dal_url AS dal, app_url AS app, sop_url AS sop
    FROM software_revisions WHERE is_latest = 1 ORDER BY id DESC LIMIT 1;
END$$
DELIMITER ;

-- Seed: the release this build is (PublicVariables.ProjectVersion), so Check for Updates has a row.
INSERT INTO software_revisions (version, is_latest) VALUES ('1.0.0', 1);

-- ===== Academe procedures =====
-- Programs (courses), school years (academic_years), subjects and curriculum entries
-- (course_subjects). Duplicates are refused with a message; ids and numbers arrive as text.
DELIMITER $$
-- AcademeForm: one program's curriculum for one curriculum year (_acad_year = year id);
-- year_level as text (the form relabels summer rows), semester 3 = Summer.
CREATE PROCEDURE sp_course_subject_get(IN _course_code VARCHAR(30), IN _acad_year VARCHAR(20))
BEGIN
  SELECT CAST(cs.year_level AS CHAR) AS year_level, cs.semester, s.code, s.description,
         cs.lec_units, cs.lab_units, cs.total_units, cs.preq
    FROM course_subjects cs
    JOIN courses c ON c.id = cs.course_id
    JOIN subjects s ON s.id = cs.subject_id
   WHERE c.course_code = _course_code AND cs.acad_year_id = NULLIF(_acad_year, '') AND cs.is_active = 1
   ORDER BY cs.year_level, cs.semester, s.code;
END$$

-- GetProgramSubjects: the curriculum of every program and year.
CREATE PROCEDURE sp_course_subjects_get()
BEGIN
  SELECT cs.id, cs.course_id, c.course_code, c.course_description, cs.acad_year_id, a.acad_year,
         cs.year_level, cs.semester, cs.subject_id, s.code, s.description,
         cs.lec_units, cs.lab_units, cs.total_units, cs.preq
    FROM course_subjects cs
    JOIN courses c ON c.id = cs.course_id
    JOIN academic_years a ON a.id = cs.acad_year_id
    JOIN subjects s ON s.id = cs.subject_id
   WHERE cs.is_active = 1
   ORDER BY c.course_code, a.acad_year, cs.year_level, cs.semester, s.code;
END$$

CREATE PROCEDURE sp_subjects_get()
BEGIN
  SELECT id, code, description, lec_units, lab_units, total_units, preq
    FROM subjects WHERE is_active = 1 ORDER BY code;
END$$

-- _added_by is the user's faculty id (PublicVariables.FacultyID): stored as that user's users.id.
CREATE PROCEDURE sp_subjects_add(IN _code VARCHAR(30), IN _description VARCHAR(200), IN _lec VARCHAR(10),
  IN _lab VARCHAR(10), IN _total VARCHAR(10), IN _preq VARCHAR(255), IN _added_by VARCHAR(20))
BEGIN
  IF EXISTS (SELECT 1 FROM subjects WHERE code = _code) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The subject code already exists.';
  END IF;
  INSERT INTO subjects (code, description, lec_units, lab_units, total_units, preq, added_by)
  VALUES (_code, _description, _lec, _lab, _total, NULLIF(_preq, ''),
          (SELECT id FROM users WHERE faculty_id = NULLIF(_added_by, '') ORDER BY id LIMIT 1));
END$$

-- subjects keeps no editor, so _added_by is not stored.
CREATE PROCEDURE sp_subjects_edit(IN _code VARCHAR(30), IN _description VARCHAR(200), IN _lec VARCHAR(10),
  IN _lab VARCHAR(10), IN _total VARCHAR(10), IN _preq VARCHAR(255), IN _id VARCHAR(20), IN _added_by VARCHAR(20))
BEGIN
  IF EXISTS (SELECT 1 FROM subjects WHERE code = _code AND id <> NULLIF(_id, '')) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The subject code already exists.';
  END IF;
  UPDATE subjects SET code = _code, description = _description, lec_units = _lec, lab_units = _lab,
         total_units = _total, preq = NULLIF(_preq, '')
   WHERE id = NULLIF(_id, '');
END$$

-- AddAcademeForm: _course_subject = subjects.id, _subject_code = the program's course_code,
-- _acad_year = year id; a subject is once in a program's curriculum for a year.
CREATE PROCEDURE sp_course_subject_add(IN _course_subject VARCHAR(20), IN _subject_code VARCHAR(30),
  IN _acad_year VARCHAR(20), IN _year_level VARCHAR(10), IN _semester VARCHAR(10), IN _added_by VARCHAR(20),
  IN _lec_units VARCHAR(10), IN _lab_units VARCHAR(10), IN _total_units VARCHAR(10), IN _preq VARCHAR(255))
BEGIN
  DECLARE _course_id INT;
  SET _course_id = (SELECT id FROM courses WHERE course_code = _subject_code);
  IF _course_id IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The program does not exist.';
  END IF;
  IF EXISTS (SELECT 1 FROM course_subjects WHERE course_id = _course_id AND acad_year_id = NULLIF(_acad_year, '')
                AND subject_id = NULLIF(_course_subject, '') AND is_active = 1) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The subject is already in this curriculum.';
  END IF;
  INSERT INTO course_subjects (course_id, subject_id, acad_year_id, year_level, semester,
                               lec_units, lab_units, total_units, preq, added_by)
  VALUES (_course_id, NULLIF(_course_subject, ''), NULLIF(_acad_year, ''), _year_level, _semester,
          _lec_units, _lab_units, _total_units, NULLIF(_preq, ''), NULLIF(_added_by, ''));
END$$

CREATE PROCEDURE sp_course_get()
BEGIN
  SELECT id, course_code, course_description FROM courses WHERE is_active = 1 ORDER BY course_code;
END$$

CREATE PROCEDURE sp_course_add(IN _course_code VARCHAR(30), IN _course_description VARCHAR(200), IN _added_by VARCHAR(20))
BEGIN
  IF EXISTS (SELECT 1 FROM courses WHERE course_code = _course_code) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The program code already exists.';
  END IF;
  INSERT INTO courses (course_code, course_description, added_by)
  VALUES (_course_code, _course_description, NULLIF(_added_by, ''));
END$$

-- courses keeps no editor, so _added_by is not stored.
CREATE PROCEDURE sp_course_edit(IN _course_code VARCHAR(30), IN _course_description VARCHAR(200),
  IN _added_by VARCHAR(20), IN _id INT)
BEGIN
  IF EXISTS (SELECT 1 FROM courses WHERE course_code = _course_code AND id <> _id) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The program code already exists.';
  END IF;
  UPDATE courses SET course_code = _course_code, course_description = _course_description WHERE id = _id;
END$$

-- The latest school year first (AcademeForm starts on the first row).
CREATE PROCEDURE sp_academic_year_get()
BEGIN
  SELECT id, acad_year FROM academic_years WHERE is_active = 1 ORDER BY acad_year DESC;
END$$

CREATE PROCEDURE sp_academic_year_add(IN _acad_year VARCHAR(20), IN _added_by VARCHAR(20))
BEGIN
  IF EXISTS (SELECT 1 FROM academic_years WHERE acad_year = _acad_year) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The school year already exists.';
  END IF;
  INSERT INTO academic_years (acad_year, added_by) VALUES (_acad_year, NULLIF(_added_by, ''));
END$$

CREATE PROCEDURE sp_academic_year_edit(IN _acad_year VARCHAR(20), IN _id INT)
BEGIN
  IF EXISTS (SELECT 1 FROM academic_years WHERE acad_year = _acad_year AND id <> _id) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The school year already exists.';
  END IF;
  UPDATE academic_years SET acad_year = _acad_year WHERE id = _id;
END$$
DELIMITER ;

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
