CREATE TABLE Teacher (User_Name nvarchar(50) PRIMARY KEY, Name nvarchar(50), password nvarchar(100), Email nvarchar(50), Pic nvarchar(100));
CREATE TABLE Student (Sid nvarchar(50) PRIMARY KEY, Name nvarchar(50), password nvarchar(50), Email nvarchar(50));
CREATE TABLE TeachingCourse (Id int, ClassID nvarchar(50), Tname nvarchar(50), Cid nvarchar(50), PRIMARY KEY (ClassID, Tname, Cid));
CREATE TABLE ExamMark (Class_Name nvarchar(50), Cid nvarchar(50), Sid nvarchar(50), MidMarks float, FinalMarks float, PRIMARY KEY (Cid, Sid));
CREATE TABLE Attendance (Class_Name nvarchar(50), Cid nvarchar(50), Sid nvarchar(50), Date datetime, PRIMARY KEY (Cid, Sid, Date));

INSERT INTO Teacher VALUES ('Prilanor', 'Ayla Prilanor', 'CvTWEMKPMqVbyWb1SiQ/1l3nCkjbIvk9rzoePgvEry2uCET+VbT40FZkorBnKOJi', 'prilanor@fyp.example', '\Images\Prilanor.png'),
  ('Marlow', 'Idris Marlow', 'ebG62G749fRkAwZUM2YGgdlOVbH4s8Pk4vtVueM3F3ULL4/WHSb7xQBZQiqneiIb', 'marlow@fyp.example', '\Images\Marlow.png');
INSERT INTO Student VALUES ('S101', 'Nadia Kell', 'nk1', 'nadia@fyp.example'), ('S102', 'Omar Fenn', 'of2', 'omar@fyp.example'),
  ('S103', 'Nadia Kell', 'nk3', 'nadia.k@fyp.example'), ('S104', 'Lena Varga', 'lv4', 'lena@fyp.example');
INSERT INTO TeachingCourse VALUES (1, 'BCS-6A', 'Marlow', 'Ead'), (2, 'BCS-6B', 'Marlow', 'Ead'),
  (3, 'BCS-4A', 'Prilanor', 'Dbs'), (4, 'BCS-4B', 'Prilanor', 'Ead');
INSERT INTO ExamMark VALUES ('BCS-6A', 'Ead', 'S101', 21, 28), ('BCS-6A', 'Ead', 'S102', 17, 30), ('BCS-6A', 'Ead', 'S103', 25, 19),
  ('BCS-4A', 'Dbs', 'S101', 23, 26), ('BCS-4A', 'Dbs', 'S104', 18, 24);
