-- The database, user and table dirs that ripper reads and fills, as the dbConnection setting names
-- them. Run as MariaDB's root; running it again changes nothing.
CREATE DATABASE IF NOT EXISTS websubmit;
CREATE USER IF NOT EXISTS 'websubmit'@'localhost' IDENTIFIED BY 'websubmit';
GRANT ALL ON websubmit.* TO 'websubmit'@'localhost';
CREATE TABLE IF NOT EXISTS websubmit.dirs (
  did INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  durl VARCHAR(255) NOT NULL,
  dfln VARCHAR(20) NOT NULL,
  dcaptcha INT NOT NULL
);
