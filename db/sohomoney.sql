-- sohomoney.dat: the accounting data. The start command makes the database from this file when
-- it is absent. Declared types follow Jet's so that the data layer reads Int32, Double, String,
-- DateTime and Decimal columns; column 0 of every table is its key.

create table id_control (next_id INT);
insert into id_control values (1000);

create table metatable (
  metatable_id INT PRIMARY KEY,
  metatable_table VARCHAR(50),
  metatable_caption VARCHAR(50),
  metatable_descr VARCHAR(255),
  metatable_idfield VARCHAR(50),
  metatable_descrfield VARCHAR(50),
  metatable_query VARCHAR(50),
  metatable_parenttable VARCHAR(50),
  metatable_parentfield VARCHAR(50),
  metatable_notes MEMO,
  metatable_fw INT,
  dim_group_id INT,
  metatable_dimension INT,
  metatable_recurs INT,
  metatable_singleamount INT,
  metatable_dimcaption VARCHAR(50)
);
create table meta_def (
  meta_def_id INT PRIMARY KEY,
  metatable_id INT,
  meta_def_field VARCHAR(50),
  meta_def_value VARCHAR(255)
);
create table sys_usr (
  sys_usr_id INT PRIMARY KEY,
  sys_usr_login VARCHAR(50),
  sys_usr_pwd VARCHAR(50),
  allow_delete INT
);
create table usr_op (
  usr_op_id INT PRIMARY KEY,
  sys_usr_id INT,
  sys_op_id INT
);
create table log_entry (
  log_entry_id INT PRIMARY KEY,
  sys_usr_id INT,
  log_entry_dt DATETIME,
  log_entry_event VARCHAR(255),
  log_entry_extra VARCHAR(255),
  log_entry_callproc VARCHAR(255)
);
create table period (
  period_id INT PRIMARY KEY,
  allow_delete INT,
  period_num INT,
  period_start DATETIME,
  period_end DATETIME
);
create table profile (
  profile_id INT PRIMARY KEY,
  profile_name VARCHAR(100),
  profile_salestaxrate DOUBLE,
  profile_backupfolder VARCHAR(255),
  allow_delete INT
);
create table dimension (
  dimension_id INT PRIMARY KEY,
  dim_group_id INT,
  dimension_descr VARCHAR(50),
  allow_delete INT
);
create table entity (
  entity_id INT PRIMARY KEY,
  dimension_id INT,
  profile_id INT,
  entity_fullname VARCHAR(100),
  entity_institution VARCHAR(100),
  entity_legalref VARCHAR(50),
  entity_taxref VARCHAR(50),
  entity_taxrate DOUBLE,
  entity_discount DOUBLE,
  entity_contactperson VARCHAR(100),
  entity_tel1 VARCHAR(30),
  entity_tel2 VARCHAR(30),
  entity_cell VARCHAR(30),
  entity_fax VARCHAR(30),
  entity_email1 VARCHAR(100),
  entity_email2 VARCHAR(100),
  entity_phys1 VARCHAR(100),
  entity_phys2 VARCHAR(100),
  entity_phys3 VARCHAR(100),
  entity_phys4 VARCHAR(100),
  entity_postal1 VARCHAR(100),
  entity_postal2 VARCHAR(100),
  entity_postal3 VARCHAR(100),
  entity_pcode VARCHAR(20),
  entity_bankname VARCHAR(100),
  entity_branch VARCHAR(100),
  entity_branchcode VARCHAR(20),
  entity_bankaccno VARCHAR(50),
  entity_bankref VARCHAR(50),
  entity_balance DOUBLE,
  entity_bal30 DOUBLE,
  entity_bal60 DOUBLE,
  entity_bal90 DOUBLE,
  allow_delete INT
);
create table tran_group (
  tran_group_id INT PRIMARY KEY,
  dimension_id INT,
  period_id INT,
  sys_usr_id INT,
  from_account_id INT,
  to_account_id INT,
  status_id INT,
  tran_group_dt DATETIME,
  tran_group_descr VARCHAR(255),
  tran_group_ref VARCHAR(50),
  tran_group_userref VARCHAR(50),
  tran_group_payref VARCHAR(50),
  tran_group_paymeth INT,
  tran_group_paid INT,
  tran_group_total DOUBLE,
  tran_group_taxcredit DOUBLE,
  tran_group_taxdeduct DOUBLE,
  tran_group_notes MEMO,
  allow_delete INT
);
create table tran_line (
  tran_line_id INT PRIMARY KEY,
  tran_group_id INT,
  stock_id INT,
  comp_serv_id INT,
  line_type_id INT,
  period_id INT,
  tran_line_dt DATETIME,
  tran_line_code VARCHAR(50),
  tran_line_descr VARCHAR(255),
  tran_line_qty DOUBLE,
  tran_line_rate DOUBLE,
  tran_line_discount DOUBLE,
  tran_line_tax DOUBLE,
  tran_line_amount DOUBLE,
  allow_delete INT
);
create table comp_serv (
  comp_serv_id INT PRIMARY KEY,
  dimension_id INT,
  comp_serv_code VARCHAR(50),
  comp_serv_descr VARCHAR(255),
  comp_serv_sku VARCHAR(50),
  comp_serv_units VARCHAR(20),
  comp_serv_defqty DOUBLE,
  comp_serv_minqty DOUBLE,
  comp_serv_maxqty DOUBLE,
  comp_serv_cost DOUBLE,
  comp_serv_chargeout DOUBLE,
  comp_serv_taxrate DOUBLE,
  allow_delete INT
);
create table assem_cs (
  assem_cs_id INT PRIMARY KEY,
  assembly_id INT,
  comp_serv_id INT,
  assem_cs_qty DOUBLE,
  allow_delete INT
);
create table documents (
  documents_id INT PRIMARY KEY,
  parent_id INT,
  documents_descr VARCHAR(255),
  documents_filename VARCHAR(255),
  documents_size INT,
  documents_file BLOB,
  allow_delete INT
);

-- The login of the first user; operation 1 grants every operation.
insert into sys_usr values (1, 'System', 'sohomoney', 1);
insert into usr_op values (1, 1, 1);
insert into profile values (1, 'My organisation', 15, '', 1);
insert into period values (1, 1, 1, '2026-01-01 00:00:00', null);

-- Dimension groups: 1 account types, 2 transaction types, 3 item types, 4 line types,
-- 10 quotation statuses.
insert into dimension values (1, 1, 'My account', 1);
insert into dimension values (2, 1, 'Income type', 1);
insert into dimension values (3, 1, 'Expenditure category', 1);
insert into dimension values (4, 1, 'Asset', 1);
insert into dimension values (5, 1, 'Liability', 1);
insert into dimension values (31, 3, 'Stock item', 1);
insert into dimension values (32, 3, 'Service', 1);
insert into dimension values (33, 3, 'Assembly', 1);
insert into dimension values (51, 2, 'Budgeted income', 1);
insert into dimension values (52, 2, 'Budgeted expenditure', 1);
insert into dimension values (53, 2, 'Amount received', 1);
insert into dimension values (54, 2, 'Payment made', 1);
insert into dimension values (55, 2, 'Transfer', 1);
insert into dimension values (56, 2, 'Debit or credit', 1);
insert into dimension values (57, 2, 'Quotation', 1);
insert into dimension values (58, 2, 'Invoice', 1);
insert into dimension values (59, 2, 'Purchase order', 1);
insert into dimension values (60, 2, 'Goods received note', 1);
insert into dimension values (61, 2, 'Take-on balance', 1);
insert into dimension values (64, 4, 'Line item', 1);
insert into dimension values (65, 4, 'Stock take-on', 1);
insert into dimension values (66, 4, 'Stock write-off', 1);
insert into dimension values (67, 4, 'Return to supplier', 1);
insert into dimension values (68, 4, 'Return from customer', 1);
insert into dimension values (71, 10, 'Draft', 1);
insert into dimension values (72, 10, 'Sent', 1);
insert into dimension values (73, 10, 'Declined', 1);
insert into dimension values (74, 10, 'Accepted', 1);
insert into dimension values (78, 10, 'Invoiced', 1);
insert into dimension values (79, 10, 'Settled', 1);

-- Meta tables: the topic views of the main window (1 to 21), the profile (16), the tables the
-- edit forms work on (18, 25, 30, 40, 41, 42).
-- id, table, caption, descr, idfield, descrfield, query, parenttable, parentfield, notes, fw,
-- dim_group_id, dimension, recurs, singleamount, dimcaption
insert into metatable values (1, 'entity', 'my accounts', '', 'entity_id', 'entity_fullname', 'qMyAccounts', '', '', '', 0, 1, 1, 0, 1, 'Account type');
insert into metatable values (2, 'entity', 'income types', '', 'entity_id', 'entity_fullname', 'qIncomeTypes', '', '', '', 0, 1, 2, 0, 1, 'Account type');
insert into metatable values (3, 'entity', 'expenditure categories', '', 'entity_id', 'entity_fullname', 'qExpenditureCategories', '', '', '', 0, 1, 3, 0, 1, 'Account type');
insert into metatable values (4, 'entity', 'assets', '', 'entity_id', 'entity_fullname', 'qAssets', '', '', '', 0, 1, 4, 0, 1, 'Account type');
insert into metatable values (5, 'entity', 'liabilities', '', 'entity_id', 'entity_fullname', 'qLiabilities', '', '', '', 0, 1, 5, 0, 1, 'Account type');
insert into metatable values (6, 'tran_group', 'budgeted income', '', 'tran_group_id', 'tran_group_descr', 'qBudgetedIncome', '', '', '', 0, 2, 51, 1, 1, 'Type');
insert into metatable values (7, 'tran_group', 'budgeted expenditure', '', 'tran_group_id', 'tran_group_descr', 'qBudgetedExpenditure', '', '', '', 0, 2, 52, 1, 1, 'Type');
insert into metatable values (9, 'tran_group', 'amounts received', '', 'tran_group_id', 'tran_group_descr', 'qAmountsReceived', '', '', '', 0, 2, 53, 0, 1, 'Type');
insert into metatable values (10, 'tran_group', 'payments made', '', 'tran_group_id', 'tran_group_descr', 'qPaymentsMade', '', '', '', 0, 2, 54, 0, 1, 'Type');
insert into metatable values (11, 'tran_group', 'transfers', '', 'tran_group_id', 'tran_group_descr', 'qTransfers', '', '', '', 0, 2, 55, 0, 1, 'Type');
insert into metatable values (12, 'tran_group', 'debit/credit journals', '', 'tran_group_id', 'tran_group_descr', 'qJournals', '', '', '', 0, 2, 56, 0, 1, 'Type');
insert into metatable values (13, 'tran_group', 'quotations', '', 'tran_group_id', 'tran_group_descr', 'qQuotations', '', '', '', 0, 2, 57, 0, 0, 'Type');
insert into metatable values (14, 'tran_group', 'invoices', '', 'tran_group_id', 'tran_group_descr', 'qInvoices', '', '', '', 0, 2, 58, 0, 0, 'Type');
insert into metatable values (15, 'tran_group', 'purchase orders', '', 'tran_group_id', 'tran_group_descr', 'qPurchaseOrders', '', '', '', 0, 2, 59, 0, 0, 'Type');
insert into metatable values (16, 'profile', 'profile', '', 'profile_id', 'profile_name', 'profile', '', '', '', 0, 0, 0, 0, 1, '');
insert into metatable values (17, 'tran_group', 'goods received notes', '', 'tran_group_id', 'tran_group_descr', 'qGoodsReceived', '', '', '', 0, 2, 60, 0, 0, 'Type');
insert into metatable values (18, 'comp_serv', 'item', '', 'comp_serv_id', 'comp_serv_descr', 'qItems', '', '', '', 0, 3, 31, 0, 1, 'Item type');
insert into metatable values (19, 'comp_serv', 'services', '', 'comp_serv_id', 'comp_serv_descr', 'qServices', '', '', '', 0, 3, 32, 0, 1, 'Item type');
insert into metatable values (20, 'comp_serv', 'assemblies', '', 'comp_serv_id', 'comp_serv_descr', 'qAssemblies', '', '', '', 0, 3, 33, 0, 1, 'Item type');
insert into metatable values (21, 'comp_serv', 'stock and consumables', '', 'comp_serv_id', 'comp_serv_descr', 'qStock', '', '', '', 0, 3, 31, 0, 1, 'Item type');
insert into metatable values (25, 'documents', 'document', '', 'documents_id', 'documents_descr', 'qDocuments', '', 'parent_id', '', 0, 0, 0, 0, 1, '');
insert into metatable values (30, 'tran_line', 'stock movement', '', 'tran_line_id', 'tran_line_descr', 'qStockMovements', 'comp_serv', 'stock_id', '', 0, 0, 0, 0, 1, '');
insert into metatable values (40, 'entity', 'account', '', 'entity_id', 'entity_fullname', 'qAccounts', '', '', '', 0, 1, 1, 0, 1, 'Account type');
insert into metatable values (41, 'tran_group', 'transaction', '', 'tran_group_id', 'tran_group_descr', 'qTransactions', '', '', '', 0, 2, 53, 0, 1, 'Type');
insert into metatable values (42, 'tran_line', 'line', '', 'tran_line_id', 'tran_line_descr', 'qLines', 'tran_group', 'tran_group_id', '', 0, 0, 0, 0, 1, '');

-- A new transaction starts as a draft.
insert into meta_def values (1, 41, 'status_id', '71');

-- Browse views, one for each meta table.
create view qAccounts as
  select entity_id, dimension_id, entity_fullname as Name, entity_institution as Institution,
    entity_bankaccno as AccountNo, entity_tel1 as Telephone, entity_email1 as EMail
  from entity;
create view qMyAccounts as select * from qAccounts where dimension_id=1;
create view qIncomeTypes as select * from qAccounts where dimension_id=2;
create view qExpenditureCategories as select * from qAccounts where dimension_id=3;
create view qAssets as select * from qAccounts where dimension_id=4;
create view qLiabilities as select * from qAccounts where dimension_id=5;

create view qTransactions as
  select g.tran_group_id, g.dimension_id, g.tran_group_dt as TranDate, g.tran_group_ref as Ref,
    g.tran_group_descr as Description, f.entity_fullname as FromAccount, t.entity_fullname as ToAccount,
    g.tran_group_total as Amount, s.dimension_descr as Status
  from tran_group g
    left join entity f on f.entity_id=g.from_account_id
    left join entity t on t.entity_id=g.to_account_id
    left join dimension s on s.dimension_id=g.status_id;
create view qBudgetedIncome as select * from qTransactions where dimension_id=51;
create view qBudgetedExpenditure as select * from qTransactions where dimension_id=52;
create view qAmountsReceived as select * from qTransactions where dimension_id=53;
create view qPaymentsMade as select * from qTransactions where dimension_id=54;
create view qTransfers as select * from qTransactions where dimension_id=55;
create view qJournals as select * from qTransactions where dimension_id=56;
create view qQuotations as select * from qTransactions where dimension_id=57;
create view qInvoices as select * from qTransactions where dimension_id=58;
create view qPurchaseOrders as select * from qTransactions where dimension_id=59;
create view qGoodsReceived as select * from qTransactions where dimension_id=60;

create view qItems as
  select comp_serv_id, dimension_id, comp_serv_code as Code, comp_serv_descr as Description,
    comp_serv_units as Units, comp_serv_chargeout as Price, comp_serv_taxrate as TaxRate
  from comp_serv;
create view qStock as select * from qItems where dimension_id=31;
create view qServices as select * from qItems where dimension_id=32;
create view qAssemblies as select * from qItems where dimension_id=33;

create view qDocuments as
  select documents_id, parent_id, documents_descr as Description, documents_filename as FileName
  from documents;
create view qStockMovements as
  select l.tran_line_id, l.stock_id, l.tran_line_dt as TranDate, d.dimension_descr as Movement,
    l.tran_line_descr as Description, l.tran_line_qty as Quantity, l.tran_line_amount as Amount
  from tran_line l left join dimension d on d.dimension_id=l.line_type_id;
create view qLines as
  select tran_line_id, tran_group_id, tran_line_code as Code, tran_line_descr as Description,
    tran_line_qty as Quantity, tran_line_rate as Rate, tran_line_discount as Discount,
    tran_line_tax as Tax, tran_line_amount as Amount
  from tran_line;

-- File > Export accounts / transactions to CSV.
create view qAccountCSV as
  select a.*, e.entity_balance as Balance from qAccounts a join entity e on e.entity_id=a.entity_id;
create view qTransCSV as select * from qTransactions;
