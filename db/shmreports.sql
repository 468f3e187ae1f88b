-- shmreports.dat: the report definitions. Each query runs on the data (sohomoney.dat); the rows
-- are kept to those whose report_keyfield (or the field the caller names) equals the value given.
create table report (
  report_id INT PRIMARY KEY,
  report_title VARCHAR(100),
  report_file VARCHAR(100),
  report_keyfield VARCHAR(50),
  report_query MEMO
);

-- Money moves from from_account_id to to_account_id. Budgets (51, 52), quotations (57) and
-- purchase orders (59) move no money.
insert into report values (1, 'Account statement', 'statement.rpt', 'account_id',
 'select account_id, TranDate, Ref, Description, Amount,
    sum(Amount) over (partition by account_id order by TranDate, tran_group_id) as Balance
  from (select to_account_id as account_id, tran_group_id, tran_group_dt as TranDate, tran_group_ref as Ref,
          tran_group_descr as Description, tran_group_total as Amount
        from tran_group where dimension_id not in (51,52,57,59)
        union all
        select from_account_id, tran_group_id, tran_group_dt, tran_group_ref, tran_group_descr, -tran_group_total
        from tran_group where dimension_id not in (51,52,57,59))
  order by account_id, TranDate, tran_group_id');
insert into report values (2, 'Debtors'' age analysis', 'ageanalysis.rpt', 'entity_id',
 'select entity_id, entity_fullname as Debtor, entity_balance as Balance,
    entity_balance - entity_bal30 - entity_bal60 - entity_bal90 as Current,
    entity_bal30 as Days30, entity_bal60 as Days60, entity_bal90 as Days90
  from entity where dimension_id=2 and entity_balance<>0 order by entity_fullname');
insert into report values (3, 'Assets and liabilities', 'networth.rpt', '',
 'select d.dimension_descr as AccountType, e.entity_fullname as Account, e.entity_balance as Value
  from entity e join dimension d on d.dimension_id=e.dimension_id where e.dimension_id in (4,5)
  union all
  select ''Net worth'', '''', coalesce(sum(case when dimension_id=4 then entity_balance else -entity_balance end), 0)
  from entity where dimension_id in (4,5)');
insert into report values (4, 'Actual income and expenditure', 'actualie.rpt', '',
 'select ''Income'' as Kind, e.entity_fullname as Account, coalesce(sum(g.tran_group_total), 0) as Amount
  from entity e left join tran_group g on g.from_account_id=e.entity_id and g.dimension_id=53
  where e.dimension_id=2 group by e.entity_id
  union all
  select ''Expenditure'', e.entity_fullname, coalesce(sum(g.tran_group_total), 0)
  from entity e left join tran_group g on g.to_account_id=e.entity_id and g.dimension_id=54
  where e.dimension_id=3 group by e.entity_id');
insert into report values (5, 'Income by income type', 'incomebytype.rpt', '',
 'select e.entity_fullname as IncomeType, g.tran_group_dt as TranDate, g.tran_group_descr as Description,
    g.tran_group_total as Amount
  from tran_group g join entity e on e.entity_id=g.from_account_id where g.dimension_id=53
  order by e.entity_fullname, g.tran_group_dt');
insert into report values (6, 'Expenditure by category', 'expbycategory.rpt', '',
 'select e.entity_fullname as Category, g.tran_group_dt as TranDate, g.tran_group_descr as Description,
    g.tran_group_total as Amount
  from tran_group g join entity e on e.entity_id=g.to_account_id where g.dimension_id=54
  order by e.entity_fullname, g.tran_group_dt');
insert into report values (7, 'Budget', 'budget.rpt', '',
 'select ''Income'' as Kind, e.entity_fullname as Account, sum(g.tran_group_total) as Budget
  from tran_group g join entity e on e.entity_id=g.from_account_id where g.dimension_id=51 group by e.entity_id
  union all
  select ''Expenditure'', e.entity_fullname, sum(g.tran_group_total)
  from tran_group g join entity e on e.entity_id=g.to_account_id where g.dimension_id=52 group by e.entity_id');
insert into report values (8, 'Actual vs budgeted income and expenditure', 'actualvsbudget.rpt', '',
 'select Kind, Account, Budget, Actual, Actual - Budget as Difference from (
    select ''Income'' as Kind, e.entity_fullname as Account,
      coalesce((select sum(tran_group_total) from tran_group where from_account_id=e.entity_id and dimension_id=51), 0) as Budget,
      coalesce((select sum(tran_group_total) from tran_group where from_account_id=e.entity_id and dimension_id=53), 0) as Actual
    from entity e where e.dimension_id=2
    union all
    select ''Expenditure'', e.entity_fullname,
      coalesce((select sum(tran_group_total) from tran_group where to_account_id=e.entity_id and dimension_id=52), 0),
      coalesce((select sum(tran_group_total) from tran_group where to_account_id=e.entity_id and dimension_id=54), 0)
    from entity e where e.dimension_id=3)');
insert into report values (9, 'Stock inventory', 'stock.rpt', 'comp_serv_id',
 'select c.comp_serv_id, c.comp_serv_code as Code, c.comp_serv_descr as Item, c.comp_serv_units as Units,
    coalesce(sum(case when l.line_type_id in (65,68) then l.tran_line_qty else -l.tran_line_qty end), 0) as OnHand
  from comp_serv c left join tran_line l on l.stock_id=c.comp_serv_id and l.line_type_id in (65,66,67,68)
  where c.dimension_id=31 group by c.comp_serv_id order by c.comp_serv_descr');
insert into report values (10, 'Sales report', 'sales.rpt', 'comp_serv_id',
 'select c.comp_serv_id, c.comp_serv_descr as Product, sum(l.tran_line_qty) as Quantity,
    sum(l.tran_line_amount) as Amount, sum(l.tran_line_tax) as Tax
  from tran_line l join tran_group g on g.tran_group_id=l.tran_group_id and g.dimension_id=58
    join comp_serv c on c.comp_serv_id=l.comp_serv_id
  group by c.comp_serv_id order by c.comp_serv_descr');
insert into report values (11, 'Invoices by product type', 'salesbytype.rpt', '',
 'select d.dimension_descr as ProductType, count(distinct g.tran_group_id) as Invoices,
    sum(l.tran_line_amount) as Amount, sum(l.tran_line_tax) as Tax
  from tran_line l join tran_group g on g.tran_group_id=l.tran_group_id and g.dimension_id=58
    join comp_serv c on c.comp_serv_id=l.comp_serv_id join dimension d on d.dimension_id=c.dimension_id
  group by d.dimension_id order by d.dimension_descr');
insert into report values (13, 'Quotation', 'quotation.rpt', 'tran_group_id',
 'select tran_group_id, tran_line_code as Code, tran_line_descr as Description, tran_line_qty as Quantity,
    tran_line_rate as Rate, tran_line_tax as Tax, tran_line_amount as Amount
  from tran_line where tran_group_id in (select tran_group_id from tran_group where dimension_id in (57,58,59,60))
  union all
  select tran_group_id, '''', ''Total'', null, null, sum(tran_line_tax), sum(tran_line_amount + tran_line_tax)
  from tran_line where tran_group_id in (select tran_group_id from tran_group where dimension_id in (57,58,59,60))
  group by tran_group_id');
