-- Schema of the SQL Server database clsDB that classWindow reads through DataClasses1DataContext.
-- Create it on Windows with: sqlcmd -S "(LocalDB)\MSSQLLocalDB" -E -i src\Database\clsDB.sql
IF DB_ID(N'clsDB') IS NULL
    CREATE DATABASE clsDB;
GO
USE clsDB;
GO

IF OBJECT_ID(N'dbo.teacher', N'U') IS NULL
CREATE TABLE dbo.teacher (
    pname varchar(50) NOT NULL PRIMARY KEY,
    cellPhone nchar(11),
    taxNum nchar(50)
);
GO
IF OBJECT_ID(N'dbo.classMan', N'U') IS NULL
CREATE TABLE dbo.classMan (
    Id int NOT NULL PRIMARY KEY,
    name nchar(30) NOT NULL,
    dayandtime nchar(100) NOT NULL,
    pname nvarchar(50),
    cost float
);
GO
IF OBJECT_ID(N'dbo.std', N'U') IS NULL
CREATE TABLE dbo.std (
    stdnum nchar(10) NOT NULL PRIMARY KEY,
    stdname nchar(20) NOT NULL,
    phone nchar(11) NOT NULL,
    major nchar(25)
);
GO

CREATE OR ALTER PROCEDURE dbo.teachAdd @pname varchar(50), @cell nchar(11), @taxnum nchar(50)
AS
    INSERT INTO dbo.teacher (pname, cellPhone, taxNum) VALUES (@pname, @cell, @taxnum);
GO
CREATE OR ALTER PROCEDURE dbo.teachSelectAll
AS
    SELECT pname, cellPhone, taxNum FROM dbo.teacher;
GO
CREATE OR ALTER PROCEDURE dbo.teacherSearch @pname varchar(50)
AS
    SELECT pname, cellPhone, taxNum FROM dbo.teacher WHERE pname = @pname;
GO
CREATE OR ALTER PROCEDURE dbo.teacherDel @pname varchar(50)
AS
    DELETE FROM dbo.teacher WHERE pname = @pname;
GO
CREATE OR ALTER PROCEDURE dbo.calssDel @param1 int
AS
    DELETE FROM dbo.classMan WHERE Id = @param1;
GO
CREATE OR ALTER PROCEDURE dbo.classAdd @id int, @name nchar(30), @daysAndTime nchar(100), @pname nvarchar(50), @cost float
AS
    INSERT INTO dbo.classMan (Id, name, dayandtime, pname, cost) VALUES (@id, @name, @daysAndTime, @pname, @cost);
GO
CREATE OR ALTER PROCEDURE dbo.classSearch @param1 int
AS
    SELECT Id, name, dayandtime, pname, cost FROM dbo.classMan WHERE Id = @param1;
GO
CREATE OR ALTER PROCEDURE dbo.studADD @stdNum nchar(10), @stdname nchar(20), @phone nchar(11), @major nchar(25)
AS
    INSERT INTO dbo.std (stdnum, stdname, phone, major) VALUES (@stdNum, @stdname, @phone, @major);
GO
CREATE OR ALTER PROCEDURE dbo.studDel @studNum nchar(10)
AS
    DELETE FROM dbo.std WHERE stdnum = @studNum;
GO
CREATE OR ALTER PROCEDURE dbo.studSearch @studNum nchar(10)
AS
    SELECT stdnum, stdname, phone, major FROM dbo.std WHERE stdnum = @studNum;
GO
