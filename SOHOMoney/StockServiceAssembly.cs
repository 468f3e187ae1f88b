/*
 * Prices stock items, services and assemblies and clamps quantities, reading each item's row from
 * comp_serv by id. Assembly totals come from the assem_cs rows, each priced as a single item and
 * summed.
 */
using System;
using System.Text;
using System.Data;
using dalvorix;

namespace SOHOMoney
{
    class StockServiceAssembly
    {
//======================================
// Calc taxed amount and tax of Comp Serv
//======================================
        public void calcCompServAmounts(int id, double qty, double discount, ref double amt, ref double tax)
        {

            // Expects a comp_serv row for id, since only Rows[0] is read.
            StringBuilder sql = new StringBuilder("select * from comp_serv where comp_serv_id=");
            sql.Append(id);
            DataTable dt = AppGlobals.Connection.OpenTable(sql);
            double chargeout = Convert.ToDouble(dt.Rows[0]["comp_serv_chargeout"]);
            double taxrate = Convert.ToDouble(dt.Rows[0]["comp_serv_taxrate"]);
            // amt excludes tax; e.g. chargeout 20, qty 3, taxrate 15 gives amt 60 and tax 9.
            amt = chargeout * qty;
            tax = (chargeout * qty) * taxrate / 100;

        }
//======================================
// Check to see whether quantity is within range
//======================================
        public Double checkStockQty(int id, double qty)
        {
            // With minqty 2 and maxqty 10, qty 1 becomes 2 and qty 12 becomes 10; a maxqty of 0
            // sets no upper limit, and an unknown id returns qty unchanged.
            double q = qty;
            StringBuilder sql = new StringBuilder("select * from comp_serv where comp_serv_id=");
            sql.Append(id);
            DataTable dt = AppGlobals.Connection.OpenTable(sql);
            if (dt.Rows.Count > 0)
            {
                if (qty < Convert.ToDouble(dt.Rows[0]["comp_serv_minqty"]))
                {
                    q = Convert.ToDouble(dt.Rows[0]["comp_serv_minqty"]);
                }
                if ((Convert.ToDouble(dt.Rows[0]["comp_serv_maxqty"]) > 0) && (qty > Convert.ToDouble(dt.Rows[0]["comp_serv_maxqty"])))
                {
                    q = Convert.ToDouble(dt.Rows[0]["comp_serv_maxqty"]);
                }
            }
            return q;
        }


//======================================
// Calc taxed amount and tax of an Assembly
//======================================
        public void calcAssemblyTotal (int assem, double qty, double discount, ref double amt, ref double tax)
        {
            // amt and tax are running sums over the components, so they start at 0.
            amt = 0; tax = 0;
            double assemAmt = 0;
            double assemTax = 0;
            StringBuilder sql = new StringBuilder("select * from assem_cs where assembly_id=");
            sql.Append(assem);
            DataTable dt = AppGlobals.Connection.OpenTable(sql);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each component's quantity is the assembly quantity times its assem_cs_qty; e.g.
                // 2 assemblies with 3 per assembly price 6 units.
                this.calcCompServAmounts(Convert.ToInt32(dt.Rows[i]["comp_serv_id"]), qty*Convert.ToDouble(dt.Rows[i]["assem_cs_qty"]),discount, ref assemAmt, ref assemTax);
                amt += assemAmt;
                tax += assemTax;
            }
        }
        
    }
}
