CREATE TABLE IF NOT EXISTS employee (Id INT PRIMARY KEY, Emp_Name VARCHAR(50));
INSERT IGNORE INTO employee VALUES (1, 'Alice'), (2, 'Bob'), (3, 'Carol');
DROP PROCEDURE IF EXISTS EmployeeDetails;
CREATE PROCEDURE EmployeeDetails() SELECT * FROM employee;
