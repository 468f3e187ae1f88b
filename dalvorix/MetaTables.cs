/*
 * Keeps an in-memory list of MetaTable objects, one per row of the metatable table. The list is
 * loaded through the given connection when the object is constructed and rebuilt whenever Populate
 * is called. Lookups by id scan the list and return null for an unknown id. CurrentTable resolves
 * the id last passed to setCurrentTableID.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace dalvorix
{
    public class MetaTables
    {
        private List<MetaTable> tableList;
        private AbstractConnection theConn;
        /// <summary>
        /// Starts at 0, so CurrentTable is null until an existing id is set, unless some metatable
        /// has id 0.
        /// </summary>
        private int currentTable = 0;
        
        public MetaTables(AbstractConnection conn)
        {
            theConn = conn;
            Populate();
        }
        public MetaTable Table(int id)
        {
            for (int i = 0; i < tableList.Count; i++)
            {
                if (tableList[i].MetaID == id)
                    return tableList[i];
            }
            return null;
        }
        public void Populate()
        {

            tableList = new List<MetaTable>();
            DataTable dtTable = theConn.OpenTable(StaticUtils.getSelectPrefix("metatable"));
            for (int i = 0; i < dtTable.Rows.Count; i++)
            {
                MetaTable mta = new MetaTable(theConn, Convert.ToInt32(dtTable.Rows[i]["metatable_id"]));
                tableList.Add(mta);
            }
            
        }
        public List<MetaTable> Tables
        {
            get { return tableList; }
        }
        public void setCurrentTableID(int id)
        {
            currentTable = id;
        }
        public MetaTable CurrentTable
        {
            get { return Table(currentTable); }
        }
    }
}
