/*
 * Drives one metadata-described database table through browse, load, create, edit, delete and
 * save. The constructor reads one metatable row for MetaID, then builds FieldList from the columns
 * of TableName in column order. That order is the shared key used by populateFields, by the @n
 * placeholders of buildInsert and buildEdit, and by the parameter numbering in doUpdate. A typical
 * edit starts with appendRecord or editRecord to fill FieldList. It then calls populateControls to
 * copy values into controls named after fields on a TabControl's pages, retrieveControls to read
 * them back, and doUpdate to write an insert or update chosen by EditState unless Cancel was
 * called. Queries are assembled as SQL text from metadata names and numeric IDs and run through
 * the AbstractConnection.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Text;


namespace dalvorix
{
    public class MetaTable
    {

        /// <summary>
        /// Connection used for every query, command and log entry here; it is set once in the
        /// constructor.
        /// </summary>
        AbstractConnection theConnection;

        public string Description = "";
        public string Caption = "";
        /// <summary>
        /// Loaded from the metatable row; together with IDField, and StaticUtils.TablePrefix where
        /// added, it forms the queries built in this class.
        /// </summary>
        public string TableName = "";
        /// <summary>
        /// Used two ways: passed through getSelectPrefix in getBrowseDataset, and appended directly
        /// after "select * from " in getRecordCount.
        /// </summary>
        public string BrowseQuery = "";
        public string IDField = "";
        public string ParentTable = "";

        // dimension for a lookup list
        public int DimensionGroupID = 0;
        public int DimensionID = 0;

        public int LineTypeID = 0;
        public int Recurs = 1;
        public int SingleAmount = 1;
        /// <summary>
        /// Compared against each field's lowercased name in populateDefaultValues, so it only
        /// matches when stored in lowercase; the matching field receives parentID on new records.
        /// </summary>
        public string ParentField = "";
        public string Notes = "";
        public string DescriptionField = "";
        public string DimensionCaption = "";
        public bool AppendFlag = false;
 
        /// <summary>
        /// Set through the ParentID property and written into the ParentField column of new
        /// records; it is never read from the database.
        /// </summary>
        protected int parentID = 0;
        /// <summary>
        /// Key of the record in hand; the CurrentID setter also reloads FieldList, while
        /// appendRecord and editRecord assign this field directly.
        /// </summary>
        int currentID = 0;
        /// <summary>
        /// Kept equal to currentID by appendRecord and editRecord, and otherwise only exposed
        /// through SearchID.
        /// </summary>
        int searchID = 0;
        public int PreviousID = 0;
        public int MetaID = 0;
        /// <summary>
        /// One MetaField per column of TableName, in the column order of the table's select; list
        /// positions double as column indexes and parameter numbers.
        /// </summary>
        public List<MetaField> FieldList = new List<MetaField>();

        /// <summary>
        /// Chooses insert or update in doUpdate and the wording in getEditCaption; starts as
        /// esNone, becomes esNew in appendRecord and esEdit in editRecord when asked, and is not
        /// reset after a save.
        /// </summary>
        StaticUtils.eEditStates editState = StaticUtils.eEditStates.esNone;

        /// <summary>
        /// Set by Cancel so the next doUpdate returns false without writing; cleared by
        /// appendRecord, editRecord and buildEdit.
        /// </summary>
        bool cancelFlag = false;
        public int FreeCount = 0;
        public int EntityID = 0;
        

        /// <summary>
        /// Loading happens here, so a constructed instance already holds its metadata and
        /// FieldList. If loading fails, the error goes to StaticUtils.handleError, the object keeps
        /// whatever was assigned before the failure, and the false result is not passed on.
        /// </summary>
        public MetaTable(AbstractConnection conn, int metaid)
        {
            theConnection = conn;
            MetaID = metaid;
            loadFromMetadata();

        }

        /// <summary>
        /// Reads only the first row returned for MetaID; a missing row makes Rows[0] throw, which
        /// is caught, reported and turned into false. Convert.ToString turns DBNull into "", but
        /// Convert.ToInt32 throws on DBNull, so a null integer column such as metatable_fw fails
        /// the whole load.
        /// </summary>
        protected bool loadFromMetadata()
        {

            try
            {
                DataTable dt = theConnection.OpenTable(StaticUtils.getIDSQL("metatable", MetaID));
                TableName = Convert.ToString(dt.Rows[0]["metatable_table"]);
                Caption = Convert.ToString(dt.Rows[0]["metatable_caption"]);
                Description = Convert.ToString(dt.Rows[0]["metatable_descr"]);
                IDField = Convert.ToString(dt.Rows[0]["metatable_idfield"]);
                DescriptionField = Convert.ToString(dt.Rows[0]["metatable_descrfield"]);
                BrowseQuery = Convert.ToString(dt.Rows[0]["metatable_query"]);
                ParentTable = Convert.ToString(dt.Rows[0]["metatable_parenttable"]);
                ParentField = Convert.ToString(dt.Rows[0]["metatable_parentfield"]);
                Notes = Convert.ToString(dt.Rows[0]["metatable_notes"]);
                FreeCount = Convert.ToInt32(dt.Rows[0]["metatable_fw"]);
                this.DimensionGroupID = Convert.ToInt32(dt.Rows[0]["dim_group_id"]);
                this.DimensionID = Convert.ToInt32(dt.Rows[0]["metatable_dimension"]);
                Recurs = Convert.ToInt32(dt.Rows[0]["metatable_recurs"]);
                SingleAmount = Convert.ToInt32(dt.Rows[0]["metatable_singleamount"]);
                DimensionCaption = Convert.ToString(dt.Rows[0]["metatable_dimcaption"]);

                // Must follow the assignments above because the column list is read from
                // TableName.
                buildFieldList();

                return true;
            }
            catch (Exception e)
            {
                StaticUtils.handleError("MetaTable.loadFromMetadata", e, "");
                return false;
            }

        }

        /// <summary>
        /// Only the column collection of the result is used. The schema tables from OpenSchema are
        /// handed to each MetaField with its ordinal n, so the first column becomes field 0, the
        /// second field 1, and so on.
        /// </summary>
        private void buildFieldList()
        {
            // Replacing the list means a reload never appends to an old field set.
            FieldList = new List<MetaField>();

            DataTable dt = theConnection.OpenTable(StaticUtils.getSelectPrefix(TableName));
            DataTable[] schemadt = theConnection.OpenSchema(StaticUtils.getSelectPrefix(TableName));

            int n = 0;
            foreach (DataColumn dc in dt.Columns)
            {
                MetaField f = new MetaField(n, dc, MetaID, schemadt);
                FieldList.Add(f);
                n++;
            }

        }
          /// <summary>
          /// Returns the browse rows as a DataSet built from the query that getSelectPrefix
          /// produces for BrowseQuery.
          /// </summary>
          public DataSet getBrowseDataset()
        {
            return ( theConnection.OpenDataset(StaticUtils.getSelectPrefix(BrowseQuery)));
        }



        /// <summary>
        /// Setting this property both records the ID and refreshes FieldList from the database;
        /// reading it does neither.
        /// </summary>
        public int CurrentID
        {
            get { return currentID; }

            set
            {
                currentID = value;
                // need to populate the field array
                populateFields(value);
            }
        }

        public int SearchID
        {
            get { return searchID; }

            set
            {
                searchID = value;
            }
        }

        public int ParentID
        {
            get { return parentID; }

            set
            {
                parentID = value;
            }
        }

        public StaticUtils.eEditStates EditState
        {
            get { return editState; }
            set { editState = value; }
        }

        /// <summary>
        /// Starts a new record without touching the table. It takes the next key from the
        /// connection, switches to esNew and fills FieldList with defaults. currentID must be set
        /// before populateDefaultValues because the ID field and the tran_group reference fields
        /// copy it. Returns the new ID, or -1 after a reported failure.
        /// </summary>
        public int appendRecord()
        {
            try
            {
                cancelFlag = false;
                currentID = theConnection.getNextID();

                searchID = currentID;
                EditState = StaticUtils.eEditStates.esNew;
                populateDefaultValues();
                return currentID;
            }
            catch (Exception e)
            {
                StaticUtils.handleError("MetaTable.appendRecord", e, "");
                return -1;
            }
        }

 

        /// <summary>
        /// Loads record id into FieldList and makes it current; with changestate false the values
        /// are reloaded while EditState stays as it was. populateFields reports its own errors, so
        /// currentID still changes when the record is missing.
        /// </summary>
        public void editRecord(int id, bool changestate)
        {
            try
            {
                cancelFlag = false;
                populateFields(id);
                this.currentID = id;
                this.searchID = id;
                if (changestate)
                {
                    EditState = StaticUtils.eEditStates.esEdit;
                }

            }
            catch (Exception e)
            {
                StaticUtils.handleError("MetaTable.editRecord", e, "");
            }
        }



        /// <summary>
        /// Copies the row whose IDField equals id into FieldList by position: column n of the
        /// result goes to FieldList[n], which relies on the same column order as buildFieldList.
        /// With id 42 the text ends in "where &lt;IDField&gt;=42". If no row comes back, Rows[0]
        /// throws, the error is reported and FieldList keeps its previous values.
        /// </summary>
        public void populateFields(int id)
        {
            try
            {
                StringBuilder sb = new StringBuilder(StaticUtils.getSelectPrefix(TableName));

                sb.Append(" where ");
                sb.Append(this.IDField);
                sb.Append("=");
                sb.Append(id);

                DataTable dt = theConnection.OpenTable(sb);
                int n = 0;
                foreach (DataColumn dc in dt.Columns)
                {
                    // Convert.ToString turns DBNull into an empty string, so null columns load as
                    // "".
                    FieldList[n].Value = Convert.ToString(dt.Rows[0][n]);
                    n++;
                }
            }
            catch (Exception e)
            {
                StaticUtils.handleError("MetaTable.populateFields", e, "");
            }
        }


        /// <summary>
        /// Rules run in order for each field, and later ones overwrite earlier ones. Precedence
        /// therefore rises down the method: type default, name patterns, the metadata Default, then
        /// parent, dimension, ID, period, user and transaction references.
        /// </summary>
        private void populateDefaultValues()
        {
            foreach (MetaField f in FieldList)
            {
                // Type names are compared in lowercase full form, so System.Int32 becomes
                // "system.int32". Only the decimal test chains on to the string and datetime
                // tests; the other numeric tests stand alone.
                String t = f.DataType.ToString().ToLower();
                if (t.CompareTo("system.int32") == 0)
                {
                    f.Value = "0";
                }
                if (t.CompareTo("system.double") == 0)
                {
                    f.Value = "0.0";
                }
                if (t.CompareTo("system.numeric") == 0)
                {
                    f.Value = "0.00";
                }
                if (t.CompareTo("system.currency") == 0)
                {
                    f.Value = "0.00";
                }
                if (t.CompareTo("system.decimal") == 0)
                {
                    f.Value = "0.00";
                }
                else if (t.CompareTo("system.string") == 0)
                {
                    f.Value = "[no value]";
                }
                else if (t.CompareTo("system.datetime") == 0)
                {
                    // Uses the current culture's date text, which populateControls later parses
                    // back with Convert.ToDateTime.
                    f.Value = Convert.ToString(DateTime.Now);
                }
                if (f.FieldName.ToLower().CompareTo("allow_delete") == 0)
                {
                    f.Value = "0";
                }

                // to take code from this row

                if (f.FieldName.ToLower().IndexOf("_code") >= 0)
                {
                    // Copies whatever FieldList[0] holds at this point in the pass. When the first
                    // field was given currentID by the IDField rule, e.g. 1005, a later column
                    // such as "acct_code" also gets "1005".
                    f.Value = this.FieldList[0].Value;
                }
                if (f.FieldName.ToLower().IndexOf("_descr") >= 0)
                {
                    // With Caption "customer" this gives "New customer"; the same text is used for
                    // _name and fullname columns.
                    f.Value = "New " + Caption;
                }
                if (f.FieldName.ToLower().IndexOf("_name") >= 0)
                {
                    f.Value = "New " + Caption;
                }

                if (f.FieldName.ToLower().IndexOf("fullname") >= 0)
                {
                    f.Value = "New " + Caption;
                }

                if (f.FieldName.ToLower().IndexOf("profile_id") >= 0)
                {
                    f.Value = Convert.ToString(AppGlobals.ProfileID);
                }
                // A non-empty metadata Default overrides every rule above, but is itself
                // overridden by the rules below.
                if (f.Default.Length > 0)
                {
                    f.Value = f.Default;
                }
                // The lowercased field name is compared with ParentField as stored, so only a
                // lowercase value matches; the match links the new row to the parent set through
                // ParentID.
                if (f.FieldName.ToLower().CompareTo(this.ParentField) == 0)
                {
             
            
                    f.Value = Convert.ToString(parentID);
                }
                if (f.FieldName.ToLower().CompareTo("dimension_id") == 0)
                {
                    f.AsInteger = this.DimensionID;
                }

                // Same lowercase comparison as for ParentField; this gives the key column the ID
                // taken in appendRecord.
                if (f.FieldName.ToLower().CompareTo(this.IDField) == 0)
                {
                    f.Value = Convert.ToString(this.currentID);
                }
                
                // The period applies only to the tran_group and tran_line tables; a MonthEndPeriod
                // is created for each matching field to read CurrentPeriod.
                if ((TableName.CompareTo("tran_group") == 0) || (TableName.CompareTo("tran_line") == 0))
                {
                    if (f.FieldName.ToLower().CompareTo("period_id") == 0)
                    {
                        MonthEndPeriod mep = new MonthEndPeriod();
                        f.AsInteger = mep.CurrentPeriod;
                    }
                }

                if ( f.FieldName.ToLower().CompareTo("sys_usr_id") == 0)
                {
                    // In the sys_usr table itself, the sys_usr_id column keeps its earlier value,
                    // which is the new key when it is IDField; in other tables it records the
                    // logged-in user.
                    if ( TableName.CompareTo("sys_usr")!=0)
                    {
                        f.AsInteger = AppGlobals.LoggedInUser;
                    }
                }

              // Both transaction reference fields start as the new record's ID in text form.
              if (f.FieldName.ToLower().CompareTo("tran_group_ref") == 0)
                {
              
                        f.Value = Convert.ToString(currentID);
                    
                }

              if (f.FieldName.ToLower().CompareTo("tran_group_userref") == 0)
              {

                  f.Value = Convert.ToString(currentID);

              }

            }


        }

        // allow the record to be edited
        public bool checkAllowEdit(int id)
        {
            // Returns false only when the row exists and allow_delete is 2; a missing row or any
            // other value allows editing. With TablePrefix "acc" and id 7 the text is "select
            // allow_delete from acc.<TableName> where <IDField>=7".
            StringBuilder sb = new StringBuilder("select allow_delete from ");
            if (StaticUtils.TablePrefix.Length > 0)
            {
                sb.Append(StaticUtils.TablePrefix);
                sb.Append(".");
            }
            sb.Append(TableName);
            sb.Append(" where ");
            sb.Append(IDField);
            sb.Append("=");
            sb.Append(id);
            DataTable dt = theConnection.OpenTable(sb);
            if (dt.Rows.Count > 0)
            {
                if (Convert.ToInt32(dt.Rows[0]["allow_delete"]) == 2)
                {
                    return false;
                }
                return true;
            }
            return true;
        }

        // allow the record o be deleted from the screen
        public bool checkAllowDelete(int id)
        {
            // Stricter than checkAllowEdit: deletion is allowed only when the row exists and
            // allow_delete is 0. So 1 permits editing but not deleting, 2 permits neither, and a
            // missing row gives false here but true in checkAllowEdit.
            StringBuilder sb = new StringBuilder("select allow_delete from ");

            if (StaticUtils.TablePrefix.Length > 0)
            {
                sb.Append(StaticUtils.TablePrefix);
                sb.Append(".");
            }


            sb.Append(TableName);
            sb.Append(" where ");
            sb.Append(IDField);
            sb.Append("=");
            sb.Append(id);
            DataTable dt = theConnection.OpenTable(sb);
            if (dt.Rows.Count > 0)
            {
                if (Convert.ToInt32(dt.Rows[0]["allow_delete"]) == 0)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }


        // delete the record from the current table
        public void deleteRecord(int id)
        {
            try
            {
                // Deletes by key alone; this method does not call checkAllowDelete itself.
                StringBuilder sb = new StringBuilder("delete from ");

                if (StaticUtils.TablePrefix.Length > 0)
                {
                    sb.Append(StaticUtils.TablePrefix);
                    sb.Append(".");
                }

                sb.Append(TableName);
                sb.Append(" where ");
                sb.Append(IDField);
                sb.Append("=");
                sb.Append(id);
                theConnection.ExecSQL(sb.ToString());
                // The log entry is written only after ExecSQL returns without throwing, with
                // detail text such as "Table=<TableName>; id=7".
                sb = new StringBuilder("Table=");
                sb.Append(TableName);
                sb.Append("; id=");
                sb.Append(id);
                theConnection.createLogEntry("MetaTable.deleteRecord", "Record deleted", sb.ToString());
            }
            catch (Exception e)
            {
                StaticUtils.handleError("MetatTable.deleteRecord", e, "");
            }
        }

        // take data from the database and display it in control
        public bool populateControls(TabControl tabs)
        {
            // Walks the TabControl's pages and their direct children only; controls nested inside
            // panels or group boxes on a page are not reached.
            try
            {
                foreach (Control c in tabs.Controls)
                {
                    // Counts matched controls per page, so the first matched control on each page
                    // receives focus.
                    int first = 0;
                    foreach (Control control in c.Controls)
                    {

                        // Queries the database once per control. A record with allow_delete 2 has
                        // every visited control disabled, and nothing here re-enables a control
                        // that was disabled earlier.
                        bool enabledFlag = checkAllowEdit(currentID);
                        if (enabledFlag == false)
                        {
                            control.Enabled = false;
                        }
                        foreach (MetaField field in FieldList)
                        {
                            // Dispatch is on the exact full type name in lowercase, so a subclass
                            // of TextBox or ComboBox has a different name and is not filled.
                            String controltype = control.GetType().ToString().ToLower();

                            if (control.Name.ToLower().CompareTo(field.FieldName.ToLower()) == 0)
                            {
                                if (first == 0)
                                {
                                    control.Focus();
                                }
                                first++;

                                // The TextBox test stands outside the else chain that follows; a
                                // TextBox matches none of the later names, so it is filled only
                                // once.
                                if (controltype.CompareTo("system.windows.forms.textbox") == 0)
                                {
                                    control.Text = field.Value;
                                }

                                if (controltype.CompareTo("system.windows.forms.label") == 0)
                                {
                                    control.Text = field.Value;
                                }
                                else
                                    if (controltype.CompareTo("system.windows.forms.combobox") == 0)
                                    {
                                        ComboBox combo = (ComboBox)control;
                                        // The stored value is used as the list index, so 2 selects
                                        // the third item; retrieveControls stores SelectedIndex
                                        // back the same way.
                                        combo.SelectedIndex = field.AsInteger;
                                    }
                                    else
                                        if (controltype.CompareTo("system.windows.forms.checkbox") == 0)
                                        {
                                            CheckBox checkbox = (CheckBox)control;
                                            // Only 1 ticks the box; 0 and any other value leave it
                                            // clear.
                                            if (field.AsInteger == 1)
                                            {
                                                checkbox.Checked = true;
                                            }
                                            else
                                            {
                                                checkbox.Checked = false;
                                            }

                                        }
                                        else
                                            if (controltype.CompareTo("system.windows.forms.numericupdown") == 0)
                                            {
                                                System.Windows.Forms.NumericUpDown nbox = (System.Windows.Forms.NumericUpDown)control;

                                                nbox.Value = field.AsInteger;
                                            }
                                            else
                                                if (controltype.CompareTo("system.windows.forms.datetimepicker") == 0)
                                                {
                                                    System.Windows.Forms.DateTimePicker datepicker = (System.Windows.Forms.DateTimePicker)control;
                                                    try
                                                    {
                                                        // Unparseable text such as "[no value]" falls back
                                                        // to the current time.
                                                        datepicker.Value = Convert.ToDateTime(field.Value);
                                                    }
                                                    catch (Exception)
                                                    {
                                                        datepicker.Value = DateTime.Now;
                                                    }
                                                }
                                                else
                                                    if (controltype.CompareTo("dalvorix.dbtext") == 0)
                                                    {
                                                        DBText dbtext = (DBText)control;
                                                        dbtext.AsString = field.Value;
                                                    }
                                                    else
                                                        if (controltype.CompareTo("dalvorix.datacombobox") == 0)
                                                        {
                                                            DataComboBox dcb = (DataComboBox)control;
                                                            dcb.CurrentID = field.AsInteger;
                                                        }
                                                        else
                                                            if (controltype.CompareTo("dalvorix.dbcombobox") == 0)
                                                            {
                                                                DBComboBox dbcb = (DBComboBox)control;
                                                                dbcb.CurrentID = field.AsInteger;
                                                            }
                            }



                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Controls handled before the failure keep their new values.
                StaticUtils.handleError("MetaTable.populateControls", e, "");
                return false;
            }
        }


        // take datatable from screen and take data into the update query
        public bool retrieveControls(TabControl tabs)
        {
            // Mirrors populateControls over the same pages and direct children: each control whose
            // name matches a field, ignoring case, writes its value back into FieldList. Labels
            // are not read, so a field shown in a label keeps the value it was loaded with.
            try
            {

                foreach (Control c in tabs.Controls)
                {
                    foreach (Control control in c.Controls)
                    {
                        foreach (MetaField field in FieldList)
                        {
                            String controltype = control.GetType().ToString().ToLower();

                            if (control.Name.ToLower().CompareTo(field.FieldName.ToLower()) == 0)
                            {
                                if (controltype.CompareTo("system.windows.forms.combobox") == 0)
                                {
                                    ComboBox combo = (ComboBox)control;
                                    // An unselected ComboBox has SelectedIndex -1, which is stored
                                    // as "-1".
                                    field.Value = Convert.ToString(combo.SelectedIndex);
                                }

                                if (controltype.CompareTo("system.windows.forms.checkbox") == 0)
                                {
                                    CheckBox checkbox = (CheckBox)control;
                                    if (checkbox.Checked == true)
                                    {
                                        field.AsInteger = 1;
                                    }
                                    else
                                    {
                                        field.AsInteger = 0;
                                    }

                                }

                                // As in populateControls, the ComboBox and CheckBox tests stand
                                // apart, and this chain starts again at TextBox.
                                if (controltype.CompareTo("system.windows.forms.textbox") == 0)
                                {
                                    field.Value = control.Text;
                                }
                                else
                                    if (controltype.CompareTo("dalvorix.dbcombobox") == 0)
                                    {
                                        DBComboBox dbcb = (DBComboBox)control;
                                        field.Value = Convert.ToString(dbcb.CurrentID);
                                    }
                                    else
                                        if (controltype.CompareTo("dalvorix.datacombobox") == 0)
                                        {
                                            DataComboBox dcb = (DataComboBox)control;
                                            field.Value = Convert.ToString(dcb.CurrentID);
                                        }
                                        else
                                            if (controltype.CompareTo("dalvorix.dbtext") == 0)
                                            {
                                                DBText dbtext = (DBText)control;
                                                // need to work out which type of text it is
                                                switch (field.eDataType)
                                                {
                                                    case StaticUtils.eDataTypes.dtCurrency:
                                                        field.Value = Convert.ToString(dbtext.AsDouble);
                                                        break;
                                                    case StaticUtils.eDataTypes.dtFloat:
                                                        field.Value = Convert.ToString(dbtext.AsDouble);
                                                        break;
                                                    case StaticUtils.eDataTypes.dtInteger:
                                                        field.Value = Convert.ToString((Int32)dbtext.AsDouble);
                                                        break;
                                                    default:
                                                        field.Value = dbtext.AsString;
                                                        break;
                                                }




                                            }
                                            else
                                                if (controltype.CompareTo("system.windows.forms.numericupdown") == 0)
                                                {
                                                    System.Windows.Forms.NumericUpDown n = (System.Windows.Forms.NumericUpDown)control;
                                                    // Convert.ToInt32 rounds the decimal to the nearest
                                                    // integer with ties to even, so 2.5 becomes 2 and
                                                    // 3.5 becomes 4.
                                                    field.AsInteger = Convert.ToInt32(n.Value);

                                                }
                                                else
                                                    if (controltype.CompareTo("system.windows.forms.datetimepicker") == 0)
                                                    {
                                                        System.Windows.Forms.DateTimePicker datepicker = (System.Windows.Forms.DateTimePicker)control;
                                                        // Stored as current-culture text, the same form
                                                        // populateDefaultValues uses for new dates.
                                                        field.Value = Convert.ToString(datepicker.Value);

                                                    }
                            }

                        }

                    }
                }
                return true;
            }
             

            catch (Exception e)
            {
                StaticUtils.handleError("MetaTable.retrieveControls", e, "");
                return false;
            }
        }

        /// <summary>
        /// Marks the edit as abandoned; the next doUpdate returns false without writing, until
        /// appendRecord or editRecord clears the flag.
        /// </summary>
        public void Cancel()
        {
            cancelFlag = true;
        }


        // called to update the dataset back to the database
        public bool doUpdate()
        {
            string sql = "";
            try
            {
                if (cancelFlag == true)
                {
                    return false;
                }
                // esNew builds an insert and esEdit an update; any other state leaves sql as the
                // empty string set above.
                switch (editState)
                {
                    case StaticUtils.eEditStates.esNew:
                        sql = buildInsert();
                        break;
                    case StaticUtils.eEditStates.esEdit:
                        sql = buildEdit();
                        break;
                }

                // Parameter n is bound from FieldList[n], matching the @n placeholders that
                // buildInsert and buildEdit number in the same list order. Changing FieldList
                // between building the text and binding would shift them.
                theConnection.StartCommand(sql);
                int n = 0;
                foreach (MetaField f in FieldList)
                {
                    theConnection.AddParameter(n, f);
                    n++;
                }


                // The commit receives TableName, a source label and MetaID, alongside the command
                // started above.
                theConnection.CommitCommand(TableName, "MetaTable.doUpdate", MetaID);

                return true;
            }
            catch (Exception e)
            {
                // The SQL text, if already built, goes with the error report.
                StaticUtils.handleError("MetaTable.doUpdate", e, sql);
                return false;
            }
        }

        public void updateFile(string file, string field)
        {
            // use the current record
            try
            {
                // Stores a file into column field of the current record, using @1 for the file and
                // @2 for the key. The key comes from the in-memory IDField value found by Fields,
                // a case-sensitive name match, so FieldList must hold the current record first.
                // TablePrefix is not added here.
                StringBuilder sb = new StringBuilder("update ");
                sb.Append(TableName);
                sb.Append(" set ");
                sb.Append(field);
                sb.Append("=@1");
                sb.Append(" where ");
                sb.Append(IDField);
                sb.Append("=@2");
                String sql = sb.ToString();
                theConnection.StartCommand(sql);

                theConnection.AddFileParameter("@1", file);
                theConnection.AddParameter(2, this.Fields(IDField));
                theConnection.CommitCommand(TableName, "MetaTable.updateFile " + sql, MetaID);
            }
            catch (Exception e)
            {
                StaticUtils.handleError("AccessConnection.AddParameter", e, file);
            }


        }

        public bool extractFile(string field, string filename)
        {
            try
            {
                // Selects the row keyed by currentID, not by the IDField value in FieldList, and
                // hands the query to the connection to write the column to filename. Returns true
                // once ExtractFile returns, and false after a reported exception.
                StringBuilder sb = new StringBuilder("select ");
                sb.Append(field);
                sb.Append(" from ");
                sb.Append(TableName);
                sb.Append(" where ");
                sb.Append(IDField);
                sb.Append("=");
                sb.Append(this.currentID);

                theConnection.ExtractFile(sb.ToString(), field, filename);
            

                return true;
            }
            catch (Exception e)
            {
                StaticUtils.handleError("AccessConnection.extractFile", e, filename);
                return false;
            }

        }

        // builds the sql for the insert
        private string buildInsert()
        {
            try
            {
                // Lists every field in FieldList order and numbers the placeholders from 0, so
                // fields a, b, c give "insert into <TableName>(a,b,c) values (@0,@1,@2)". The key
                // column is included, carrying the ID from appendRecord.
                StringBuilder sb = new StringBuilder("insert into ");

                if (StaticUtils.TablePrefix.Length > 0)
                {
                    sb.Append(StaticUtils.TablePrefix);
                    sb.Append(".");
                }
                sb.Append(TableName);
                sb.Append("(");
                int n = 0;

                foreach (MetaField f in FieldList)
                {
                    if (n > 0)
                    {
                        sb.Append(",");
                    }
                    sb.Append(f.FieldName);
                    n++;
                }
                sb.Append(") values (");
                for (int i = 0; i < n; i++)
                {
                    if (i > 0)
                    {
                        sb.Append(",");
                    }
                    sb.Append("@");
                    sb.Append(i);
                }

                sb.Append(")");


                return sb.ToString();
            }
            catch (Exception e)
            {
                StaticUtils.handleError("MetaTable.doInsert", e, "");

                return "";
            }
        }

        // builds the sql for the update
        private string buildEdit()
        {

            try
            {
                cancelFlag = false;
                // Sets every column, key included, to its numbered placeholder, and selects the
                // row by currentID written as a literal, e.g. "update <TableName> set a=@0,b=@1
                // where <IDField>=1005".
                StringBuilder sb = new StringBuilder("update ");

                if (StaticUtils.TablePrefix.Length > 0)
                {
                    sb.Append(StaticUtils.TablePrefix);
                    sb.Append(".");
                }

                sb.Append(TableName);
                sb.Append(" set ");
                int n = 0;

                foreach (MetaField f in FieldList)
                {
                    if (n > 0)
                    {
                        sb.Append(",");
                    }
                    sb.Append(f.FieldName);
                    sb.Append("=@");
                    sb.Append(n);
                    n++;
                }
                sb.Append(" where ");
                sb.Append(IDField);
                sb.Append("=");
                sb.Append(currentID);

                return sb.ToString();
            }

            catch (Exception e)
            {
                StaticUtils.handleError("MetaTable.doUpdate", e, "");
                return "";
            }


        }



        /// <summary>
        /// Returns "" unless both DimensionGroupID and DimensionID are set. Otherwise it reads
        /// dimension_descr from the first matching dimension row and lowercases its first letter,
        /// so "Region" becomes "region"; the description needs at least one character for
        /// Substring.
        /// </summary>
        public String getDimensionDescr()
        {
            // get name
            if ((this.DimensionGroupID == 0) || (this.DimensionID == 0))
            {
                return "";
            }

            StringBuilder sb = new StringBuilder("select * from dimension where dimension_id=");
            sb.Append(DimensionID);
            DataTable dt = theConnection.OpenTable(sb);
            String dimdescr = Convert.ToString(dt.Rows[0]["dimension_descr"]);

            // start it with a lowercase

            dimdescr = dimdescr.Substring(0, 1).ToLower() + dimdescr.Substring(1, dimdescr.Length - 1);
            return dimdescr;
        }

        /// <summary>
        /// Upper-cases the first letter of Caption, so "customer" gives "Customer"; Caption needs
        /// at least one character.
        /// </summary>
        public String getCaptionUpper()
        {

            String s = this.Caption;
            // capitalize the first letter
            s = s.Substring(0, 1).ToUpper() + s.Substring(1, s.Length - 1);
            return s;
        }

        /// <summary>
        /// esNew gives "Create new "; every other state, including esNone, gives "Update existing
        /// ". With DimensionID set, the lowercased dimension text goes before Caption, e.g. "Create
        /// new region customer".
        /// </summary>
        public String getEditCaption()
        {
            StringBuilder sb = new StringBuilder();
            if (EditState == StaticUtils.eEditStates.esNew)
            {
                sb.Append("Create new ");
            }
            else
            {
                sb.Append("Update existing ");
            }

            if (DimensionID > 0)
            {
                sb.Append(getDimensionDescr());
                sb.Append(" ");
            }
            sb.Append(this.Caption);

            return sb.ToString();
        }

        /// <summary>
        /// Counts by loading every row of BrowseQuery, which is placed directly after "select *
        /// from ", so the work grows with the size of the result.
        /// </summary>
        public int getRecordCount()
        {
            StringBuilder sb = new StringBuilder("select * from ");
            sb.Append(BrowseQuery);
            DataTable dt = theConnection.OpenTable(sb);
            return dt.Rows.Count;
        }

        /// <summary>
        /// Exact, case-sensitive match on FieldName; the first match wins, and null comes back when
        /// none matches.
        /// </summary>
        public MetaField Fields(string fieldname)
        {
            foreach (MetaField f in FieldList)
            {
                if (f.FieldName.CompareTo(fieldname) == 0)
                {
                    return f;
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup as Fields, but returns the value text, or "" when no field matches.
        /// </summary>
        public string getFieldValue(string fieldname)
        {
            foreach (MetaField f in FieldList)
            {
                if (f.FieldName.CompareTo(fieldname) == 0)
                {
                    return f.Value;
                }
            }
            return "";
        }
    }
}
