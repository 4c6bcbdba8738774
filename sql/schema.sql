-- The configuration database of migrater, and the database that deleted source rows are backed up into.
CREATE DATABASE IF NOT EXISTS migrater DEFAULT CHARACTER SET utf8mb4;
CREATE DATABASE IF NOT EXISTS del_backup DEFAULT CHARACTER SET utf8mb4;
USE migrater;

CREATE TABLE IF NOT EXISTS data_source (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255),
  host VARCHAR(255),
  user VARCHAR(255),
  password VARCHAR(255),
  port INT,
  catalog VARCHAR(255),
  master VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS select_where (
  id INT AUTO_INCREMENT PRIMARY KEY,
  condition_string TEXT
);
INSERT IGNORE INTO select_where (id, condition_string) VALUES (1, '');

CREATE TABLE IF NOT EXISTS log_record (
  id INT AUTO_INCREMENT PRIMARY KEY,
  user_id VARCHAR(255),
  nickname VARCHAR(255),
  action VARCHAR(64),
  from_connection_name VARCHAR(255),
  from_host VARCHAR(255),
  from_base VARCHAR(255),
  from_table VARCHAR(255),
  select_where TEXT,
  select_count INT,
  to_connection_name VARCHAR(255),
  to_host VARCHAR(255),
  to_base VARCHAR(255),
  to_table VARCHAR(255),
  to_exist_max_id INT,
  limit_count INT,
  field_map TEXT,
  code TEXT,
  min_id INT,
  max_id INT,
  start_time DATETIME,
  finish_time DATETIME,
  finish_count INT,
  finish_max_id INT,
  result TEXT
);

CREATE TABLE IF NOT EXISTS del_record (
  id INT AUTO_INCREMENT PRIMARY KEY,
  task_id INT,
  task_code TEXT,
  name VARCHAR(255),
  host VARCHAR(255),
  catalog VARCHAR(255),
  `table` VARCHAR(255),
  min_id INT,
  max_id INT,
  count INT,
  create_time DATETIME,
  create_user VARCHAR(255),
  execute_user VARCHAR(255),
  execute_time DATETIME
);
