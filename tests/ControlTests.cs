/*
 * Drives the data-bound controls through the program's own classes and checks what reaches the
 * database and the form. xUnit builds a new instance for each test, so the constructor's
 * Install.Ready() runs before every one. Windows the code opens are handled by callbacks keyed by
 * window caption or form name. Those callbacks are passed in the order the dialogs are expected.
 */
using System;
using System.IO;
using System.Windows.Forms;
using dalvorix;
using Mono.Data.Sqlite;
using SOHOMoney;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The data-bound controls, the lookup dialog, the child lists and the documents.
    /// </summary>
    public class ControlTests
    {
        public ControlTests()
        {
            Install.Ready();
        }

        [Fact]
        public void ALookupReturnsTheChosenRowAndCancelReturnsMinusOne()
        {
            // House is appended so the lookup has more than one row to choose from.
            Session.Append(40, 4, "entity_fullname", "House");
            int car = Session.Append(40, 4, "entity_fullname", "Car");
            int result = 0;
            // The callback selects the Car row by its entity_id and confirms, so doLookup should
            // return that id.
            new Ui().On("Choose an asset", f => { Ui.SelectRow(f, "entity_id", car); Ui.Click(f, "btnOK"); })
                .Run(() => result = DataNavForm.doLookup(operationActionFunction.viewAsset, null, "Choose an asset"));
            Assert.Equal(car, result);
            // Cancelling gives -1 and also leaves the meta table's PreviousID at -1.
            new Ui().Answer("DataNavForm", "btnCancel").Run(() => result = DataNavForm.doLookup(operationActionFunction.viewAsset, null));
            Assert.Equal(-1, result);
            Assert.Equal(-1, AppGlobals.MetaTables.Table(operationActionFunction.viewAsset).PreviousID);
            // doSearch reaches the same selection through a window with its own caption.
            new Ui().On("Select the assets", f => { Ui.SelectRow(f, "entity_id", car); Ui.Click(f, "btnOK"); })
                .Run(() => result = StaticUtils.doSearch(operationActionFunction.viewAsset, null));
            Assert.Equal(car, result);
        }

        [Fact]
        public void ALookupOfAnEmptyTableSaysSoAndReturnsMinusOne()
        {
            int result = 0;
            // With no purchase rows the lookup shows a message instead of a list, and answering it
            // gives -1.
            new Ui().Answer("Record not found", "OK").Run(() => result = DataNavForm.doLookup(operationActionFunction.viewPurchase, null));
            Assert.Equal(-1, result);
        }

        [Fact]
        public void ADocumentIsStoredAndOpenedAgainByteForByte()
        {
            int parent = Session.Append(40, 1, "entity_fullname", "Savings");
            string file = Path.Combine(Path.GetTempPath(), "statement.bin");
            // Seed 7 makes the 2500 random bytes the same on every run.
            byte[] bytes = new byte[2500];
            new Random(7).NextBytes(bytes);
            File.WriteAllBytes(file, bytes);
            Form host = new Form();
            ChildEditor docs = new ChildEditor();
            host.Controls.Add(docs);
            // The editor lists the document rows whose parent_id is the Savings account and edits
            // them with a FormDocs dialog.
            docs.Setup((int)MetaTablesClass.eMetaTables.kMetaDoc, "parent_id", parent, new FormDocs());
            host.Show();
            // The dialog gets a description and the full path. The stored row keeps only the file
            // name, statement.bin, and holds the bytes in documents_file.
            new Ui().On("FormDocs", f => { Ui.Set(f, "txtDescr", "Bank statement"); Ui.Set(f, "txtFile", file); Ui.Click(f, "btnOK"); })
                .Run(docs.addChild);
            var row = AppGlobals.Connection.OpenTable("select * from documents where parent_id=" + parent).Rows[0];
            Assert.Equal("Bank statement", row["documents_descr"]);
            Assert.Equal("statement.bin", row["documents_filename"]);
            MetaTable mt = AppGlobals.MetaTables.Table(25);
            // extractFile works on the meta table's current record, so CurrentID is set to the new
            // document first.
            mt.CurrentID = Convert.ToInt32(row["documents_id"]);
            string copy = Path.Combine(Path.GetTempPath(), "copy.bin");
            Assert.True(mt.extractFile("documents_file", copy));
            Assert.Equal(bytes, File.ReadAllBytes(copy));
            // The extraction leaves no reader open: another connection can write the data.
            using (SqliteConnection other = new SqliteConnection("Data Source=" + Install.Folder + "db/sohomoney.dat;Default Timeout=2"))
            {
                other.Open();
                new SqliteCommand("update id_control set next_id=next_id", other).ExecuteNonQuery();
            }

            int doc = mt.CurrentID;
            // The name getReportFile returns now is the base for the file that btnOpen is expected
            // to write next.
            string opened = AppGlobals.LocalConfig.getReportFile("bin");
            new Ui().On("FormDocs", f => { Ui.Click(f, "btnOpen"); Ui.Click(f, "btnCancel"); })
                .Run(() => { Ui.SelectRow(host, "documents_id", doc); docs.editChild(); });
            // The number after the last '/' of that name, plus one, names the file to read. For
            // example, after 3.bin the bytes must be in 4.bin.
            string[] parts = Path.GetFileNameWithoutExtension(opened).Split('/');
            string next = Path.Combine(Path.GetDirectoryName(opened), (int.Parse(parts[parts.Length - 1]) + 1) + ".bin");
            Assert.Equal(bytes, File.ReadAllBytes(next));

            // Deleting asks for confirmation, and answering Yes must remove the only document row
            // of this parent.
            new Ui().Answer("Delete", "Yes").Run(() => { Ui.SelectRow(host, "documents_id", doc); docs.deleteChild(); });
            Assert.Equal(0, Session.Count("select * from documents where parent_id=" + parent));
            host.Close();
        }

        [Fact]
        public void ADBTextCarriesANumberBetweenItsMetaFieldAndTheForm()
        {
            int item = Session.Append(18, 31, "comp_serv_descr", "Nut", "comp_serv_cost", "3.25");
            MetaTable mt = AppGlobals.MetaTables.Table(18);
            // Loads the appended item into the meta table before its fields are copied to the
            // controls.
            mt.editRecord(item, true);
            TabControl tabs = new TabControl();
            TabPage page = new TabPage();
            DBText cost = new DBText();
            // The control carries the field's name, comp_serv_cost, which is what links it to that
            // field.
            cost.Name = "comp_serv_cost";
            cost.Numeric = true;
            page.Controls.Add(cost);
            tabs.Controls.Add(page);
            mt.populateControls(tabs);
            Assert.Equal(3.25, cost.AsDouble);
            cost.Text = "4.5";
            mt.retrieveControls(tabs);
            // The field gets the value back as text with two decimals, so 4.5 becomes 4.50.
            Assert.Equal("4.50", mt.Fields("comp_serv_cost").Value);
            // Resetting EditState leaves the meta table out of edit mode for the tests that
            // follow.
            mt.EditState = StaticUtils.eEditStates.esNone;
        }

        [Fact]
        public void ADBTextRefusesANumberOutOfRangeAndAnEmptyRequiredEntry()
        {
            Form f = new Form();
            DBText rate = new DBText();
            rate.Numeric = true;
            rate.MinValue = 0;
            rate.MaxValue = 100;
            // The entry must hold a number from 0 to 100 and may not be empty.
            rate.AllowEmpty = false;
            f.Controls.Add(rate);
            f.Show();
            rate.Text = "150";
            // 150 is above MaxValue, so validation fails. The empty and the non-numeric texts fail
            // next, and 15 passes.
            Assert.False(f.ValidateChildren());
            rate.Text = "";
            Assert.False(f.ValidateChildren());
            rate.Text = "abc";
            Assert.False(f.ValidateChildren());
            rate.Text = "15";
            Assert.True(f.ValidateChildren());
            f.Close();
        }
    }
}
