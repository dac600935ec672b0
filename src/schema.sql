CREATE DATABASE IF NOT EXISTS program;
CREATE USER IF NOT EXISTS 'program'@'localhost' IDENTIFIED BY 'program';
GRANT ALL ON program.* TO 'program'@'localhost';
USE program;
CREATE TABLE IF NOT EXISTS tbTestParaMaster (ParaID INT AUTO_INCREMENT PRIMARY KEY, TestTypeID INT, ParaNm VARCHAR(100), MinValue VARCHAR(50), `MaxValue` VARCHAR(50));
DELIMITER //
CREATE OR REPLACE PROCEDURE sp_tbTestParaMaster(flag INT, ParaID INT, ParaNm VARCHAR(100), ParaNomenclature VARCHAR(100), ParaDescription VARCHAR(255),
    TestTypeID INT, ParaDataType VARCHAR(50), OUT ResultId VARCHAR(150), OUT OutParaID VARCHAR(150), OUT OutParaTable VARCHAR(150))
BEGIN
    IF flag = 6 THEN
        SELECT t.ParaID, t.TestTypeID, t.ParaNm, t.MinValue, t.`MaxValue` FROM tbTestParaMaster t WHERE t.TestTypeID = TestTypeID;
    END IF;
END//
DELIMITER ;
