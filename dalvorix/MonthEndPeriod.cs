/*
 * Closes the current period and opens the next one. The constructor caches the newest period row,
 * the one with the highest period_id. doMonthEnd sets allow_delete to 2 on selected transaction
 * groups and their lines, and stamps the old period's end time. It then inserts a new period under
 * an id from getNextID and moves the cached values forward.
 */
using System;
using System.Text;
using System.Data;

namespace dalvorix
{
    public class MonthEndPeriod
    {
        private int currentPeriod = 0;
        private int currentPeriodNum = 0;

        public MonthEndPeriod()
        {
            // An empty period table makes Rows[0] throw, so at least one period must exist before
            // this is constructed.
            DataTable dtab = AppGlobals.Connection.OpenTable("select * from period order by period_id desc");
            currentPeriod = Convert.ToInt32(dtab.Rows[0]["period_id"]);
            currentPeriodNum = Convert.ToInt32(dtab.Rows[0]["period_num"]);

        }
        public int CurrentPeriod
        {
            get { return currentPeriod; }
        }
        public void doMonthEnd()
        {
            StringBuilder sb = new StringBuilder("select * from tran_group");
            DataTable dtab = AppGlobals.Connection.OpenTable(sb);
            for (int i = 0; i < dtab.Rows.Count; i++)
            {
                // A group gets allow_delete 2 when tran_group_paid is 1 or status_id is 78, 79 or
                // 74; all other groups are left unchanged.
                if (!(Convert.ToInt32(dtab.Rows[i]["tran_group_paid"]) != 1
                    && Convert.ToInt32(dtab.Rows[i]["status_id"]) != 78
                    && Convert.ToInt32(dtab.Rows[i]["status_id"]) != 79
                    && Convert.ToInt32(dtab.Rows[i]["status_id"]) != 74))
                {
                    sb = new StringBuilder("update tran_group set allow_delete=2 where tran_group_id=");
                    sb.Append(dtab.Rows[i]["tran_group_id"]);
                    AppGlobals.Connection.ExecSQL(sb);
                    // Lines are matched by group id, so every tran_line of the group follows the
                    // group.
                    sb = new StringBuilder("update tran_line set allow_delete=2 where tran_group_id=");
                    sb.Append(dtab.Rows[i]["tran_group_id"]);
                    AppGlobals.Connection.ExecSQL(sb);
                }
            }
            // The current period is stamped closed before the next one is opened; the new period's
            // number is currentPeriodNum+1.
            sb = new StringBuilder("update period set period_end=@1 where period_id=");
            sb.Append(currentPeriod);
            // Each write is a StartCommand, AddParameter, CommitCommand sequence, with the @ names
            // in the SQL bound by the AddParameter calls.
            AppGlobals.Connection.StartCommand(sb.ToString());
            AppGlobals.Connection.AddParameter("@1", DateTime.Now);
            AppGlobals.Connection.CommitCommand("month end", "doMonthEnd", 0);
            sb = new StringBuilder("insert into period(period_id, allow_delete, period_num, period_start) values(@1, 1, @2, @3)");
            AppGlobals.Connection.StartCommand(sb.ToString());
            // The new id is taken before the insert runs; it becomes both the row's period_id and
            // the cached currentPeriod.
            int newPeriod = AppGlobals.Connection.getNextID();
            AppGlobals.Connection.AddParameter("@1", newPeriod);
            AppGlobals.Connection.AddParameter("@2", currentPeriodNum+1);
            AppGlobals.Connection.AddParameter("@3", DateTime.Now);
            AppGlobals.Connection.CommitCommand("month end", "doMonthEnd", 0);
            // Keeps the cached values in step with the new period.
            currentPeriod = newPeriod;
            currentPeriodNum++;

        }
    }
}
