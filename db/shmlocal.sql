-- shmlocal.dat: this machine's settings. The start command makes the database from this file
-- when it is absent; LocalConfig.updateLocalDB rewrites the paths at every start.
create table config (
  config_id INT PRIMARY KEY,
  config_connstring VARCHAR(255),
  config_dblocation VARCHAR(255),
  config_backupfolder VARCHAR(255),
  config_repconnstring VARCHAR(255),
  config_docrepository VARCHAR(255),
  config_firstflag INT,
  config_repfolder INT,
  config_repcounter INT
);
insert into config values (1,
  'Provider=Microsoft.Jet.OLEDB.4.0; Data Source=\SOHOMoney\db\sohomoney.dat;Jet OLEDB:Database Password=DB_PASSWORD;',
  '\SOHOMoney\db', '\SOHOMoney\backups\',
  'Provider=Microsoft.Jet.OLEDB.4.0; Data Source=\SOHOMoney\db\shmreports.dat;Jet OLEDB:Database Password=DB_PASSWORD;',
  '\SOHOMoney\doc\', 0, 0, 0);

create table synonym (
  synonym_id INT PRIMARY KEY,
  synonym_word VARCHAR(50),
  synonym_value VARCHAR(50)
);
