-- shmreports.dat: the report definitions. Each query runs on the data (sohomoney.dat); the rows
-- are kept to those whose report_keyfield (or the field the caller names) equals the value given.
create table report (
  report_id INT PRIMARY KEY,
  report_title VARCHAR(100),
  report_file VARCHAR(100),
  report_keyfield VARCHAR(50),
  report_query MEMO
);
