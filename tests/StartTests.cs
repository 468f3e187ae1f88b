/*
 * Starts FormMain under Application.Run as a user would and scripts each window that appears, from
 * registration to the backup question on exit. run stores the new FormMain in main so callbacks
 * and asserts can reach it, and closeMain ends a session by posting Close to that window. Tests
 * that remove files or change the login restore them in finally and call Install.Ready again.
 * DataLayerTests checks the parts the start uses: the local configuration, copying records with
 * dates, error reports sent over HTTP and a Jet connection to a missing file.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using dalvorix;
using SOHOMoney;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The program's start as a user runs it: registration, database check, splash, login, main
    /// window and news panel; change of login details, About, and Exit with a backup.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Set by run on each start and read after Application.Run returns, for example to see that
        /// the window was disposed.
        /// </summary>
        private FormMain main;

        public StartTests()
        {
            Install.Ready();
        }

        /// <summary>
        /// Returns a callback that types the name and password into the login form and presses OK.
        /// </summary>
        private static Action<Form> login(string name, string pwd)
        {
            return f =>
            {
                Ui.Set(f, "txtLogin", name);
                Ui.Set(f, "txtPwd", pwd);
                Ui.Click(f, "btnOK");
            };
        }

        private Ui start()
        {
            // The splash shows first on a registered start, and its OK is clicked.
            return new Ui().On("FormSplash", f => Ui.Click(f, "btnOK"));
        }

        private void run(Ui ui)
        {
            ui.Run(() => Application.Run(main = new FormMain()));
        }

        private void closeMain(Form news)
        {
            // BeginInvoke posts Close to the main window's message loop, so it runs after the
            // current callback returns rather than inside it.
            main.BeginInvoke(new MethodInvoker(main.Close));
        }

        [Fact]
        public void FirstStartRegistersThenLogsInToTheMainWindowAndItsNewsPanel()
        {
            // Without the registration file the program asks to register before the splash.
            File.Delete(Install.RegFile);
            bool newsInMain = false;
            Ui ui = new Ui().On("FormRegister", f =>
            {
                Ui.Set(f, "txtOrg", "Acme Ltd");
                Ui.Set(f, "txtEmail", "info@acme.example");
                Ui.Click(f, "btnOK");
            });
            // On exit the program asks about a backup, and No skips it.
            ui.On("FormSplash", f => Ui.Click(f, "btnOK"))
                .On("FormLogin", login("System", "sohomoney"))
                .On("FormNews", f => { newsInMain = f.MdiParent == main; closeMain(f); })
                .Answer("Backup", "No");
            run(ui);
            string org = "", email = "", code = "";
            // checkReg fills in the organisation, email and code that registration stored, and the
            // code must equal genCode of the organisation.
            Assert.True(StaticUtils.checkReg(ref org, ref email, ref code));
            Assert.Equal("Acme Ltd", org);
            Assert.Equal("info@acme.example", email);
            Assert.Equal(StaticUtils.genCode("Acme Ltd"), code);
            Assert.True(newsInMain);
            // User 1 is the one logged in with System and sohomoney.
            Assert.Equal(1, AppGlobals.LoggedInUser);
        }

        [Fact]
        public void CancelledRegistrationClosesTheProgram()
        {
            File.Delete(Install.RegFile);
            // Cancelling the registration form ends the run without registering.
            run(new Ui().Answer("FormRegister", "Cancel"));
            Assert.False(StaticUtils.isRegistered());
        }

        [Fact]
        public void AFailedDownloadOfAMissingLocalDatabaseClosesTheProgram()
        {
            Install.Register();
            string local = Install.Folder + "db/shmlocal.dat";
            // The local connection is closed so the file can be moved away.
            AppGlobals.LocalConfig.LocalConnection.Disconnect();
            File.Move(local, local + ".away");
            try
            {
                // The installer message reports the failure, and after OK the program closes.
                run(new Ui().Answer("Installer message", "OK"));
            }
            finally
            {
                // Restored even if the run throws, and Install.Ready then puts the rest back.
                File.Move(local + ".away", local);
                Install.Ready();
            }
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void LaterStartSkipsRegistrationAndLetsAWrongPasswordBeRetried()
        {
            Install.Register();
            // One wrong password gives a failure message and the login form again, and the right
            // one then opens the main window.
            Ui ui = start().On("FormLogin", login("System", "wrong"))
                .Answer("Login failure", "OK")
                .On("FormLogin", login("System", "sohomoney"))
                .On("FormNews", closeMain)
                .Answer("Backup", "No");
            run(ui);
        }

        [Fact]
        public void ASecondFailedLoginEndsTheProgram()
        {
            Install.Register();
            // Two wrong passwords in a row end the program, which still asks about a backup.
            Ui ui = start().On("FormLogin", login("System", "wrong"))
                .Answer("Login failure", "OK")
                .On("FormLogin", login("System", "wrong again"))
                .Answer("Login failure", "OK")
                .Answer("Backup", "No");
            run(ui);
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void AboutShowsTheSplashAndExitMakesABackupOfTheThreeDatabases()
        {
            Install.Register();
            // Old backups are deleted so the .bak files compared below come from this exit.
            foreach (string f in Directory.GetFiles(Install.Folder + "backups"))
                File.Delete(f);
            // About shows the splash again, and its OK returns to the main window, which is then
            // closed. Yes makes the backup and OK dismisses its message.
            Ui ui = start().On("FormLogin", login("System", "sohomoney"))
                .On("FormNews", f => Ui.Menu(main, "aboutToolStripMenuItem"))
                .On("FormSplash", f => Ui.Click(f, "btnOK"))
                .On("FormMain", closeMain)
                .Answer("Backup", "Yes")
                .Answer("Backup", "OK");
            run(ui);
            foreach (string db in new[] { "sohomoney", "shmlocal", "shmreports" })
                Assert.Equal(File.ReadAllBytes(Install.Folder + "db/" + db + ".dat"), File.ReadAllBytes(Install.Folder + "backups/" + db + ".dat.bak"));
        }

        [Fact]
        public void ChangedLoginDetailsWorkAtTheNextStart()
        {
            Install.Register();
            try
            {
                Ui ui = start().On("FormLogin", f =>
                {
                    Ui.Set(f, "txtLogin", "System");
                    Ui.Set(f, "txtPwd", "sohomoney");
                    Ui.Click(f, "btnChange");
                });
                ui.On("FormChangeLogin", f =>
                {
                    Ui.Set(f, "txtLogin", "Boss");
                    Ui.Set(f, "txtPwd", "secret");
                    // A confirmation that differs from the password gives a Change login message
                    // and the form again, where the matching one is typed.
                    Ui.Set(f, "txtConfirm", "other");
                    Ui.Click(f, "btnOK");
                })
                    .Answer("Change login", "OK")
                    .On("FormChangeLogin", f =>
                    {
                        Ui.Set(f, "txtConfirm", "secret");
                        Ui.Click(f, "btnOK");
                    })
                    .On("FormNews", closeMain)
                    .Answer("Backup", "No");
                run(ui);
                // A second start logs in with the new name and password.
                run(start().On("FormLogin", login("Boss", "secret")).On("FormNews", closeMain).Answer("Backup", "No"));
            }
            finally
            {
                Install.Ready();
                // Puts user 1's login back to System and sohomoney for the other tests.
                AppGlobals.Connection.ExecSQL("update sys_usr set sys_usr_login='System', sys_usr_pwd='sohomoney' where sys_usr_id=1");
            }
        }
    }

    /// <summary>
    /// The data layer the start rests on: the local configuration, the Jet replacement and the
    /// error reports.
    /// </summary>
    public class DataLayerTests
    {
        public DataLayerTests()
        {
            Install.Ready();
        }

        [Fact]
        public void UpdateLocalDBPointsTheConfigurationAtTheInstallFolder()
        {
            LocalConfig config = AppGlobals.LocalConfig;
            // Overwrites the three settings with placeholders so the test can see updateLocalDB
            // rewrite them.
            config.LocalConnection.ExecSQL("update config set config_connstring='x', config_repconnstring='y', config_backupfolder='z'");
            config.updateLocalDB();
            // Each connection string must name the file that getTempFile gives for the backslash
            // path.
            Assert.Contains("Data Source=" + StaticUtils.getTempFile("db\\sohomoney.dat") + ";", config.getDBConnection());
            Assert.Contains("Data Source=" + StaticUtils.getTempFile("db\\shmreports.dat") + ";", config.getReportConnection());
            Assert.Equal(StaticUtils.getTempFile("backups\\"), config.getBackupFolder());
            Assert.Equal(config.getBackupFolder(), config.BackupFolder);
        }

        [Fact]
        public void ADateWrittenAsTextByCopyRecordIsReadBackAsADate()
        {
            AbstractConnection conn = AppGlobals.Connection;
            // A new Guid marks the log entry so the query finds only this test's row.
            string mark = Guid.NewGuid().ToString();
            Assert.True(conn.createLogEntry("DataLayerTests", mark, ""));
            DataTable t = conn.OpenTable("select * from log_entry where log_entry_event='" + mark + "'");
            int id = Convert.ToInt32(t.Rows[0]["log_entry_id"]);
            DateTime written = (DateTime)t.Rows[0]["log_entry_dt"];
            // copyRecord copies the entry with sys_usr_id set to 7 and returns the new row's id.
            int copy = conn.copyRecord("log_entry", id, "sys_usr_id", 7);
            DataTable c = conn.OpenTable(StaticUtils.getIDSQL("log_entry", copy));
            Assert.Equal(7, c.Rows[0]["sys_usr_id"]);
            // Compared to the second, as the copy's date must come back as a DateTime with the
            // same value.
            Assert.Equal(written.ToString("yyyy-MM-dd HH:mm:ss"), ((DateTime)c.Rows[0]["log_entry_dt"]).ToString("yyyy-MM-dd HH:mm:ss"));
        }

        [Fact]
        public void ErrorReportsReachTheServerOneAfterAnother()
        {
            // The reports go to a server on this machine, which answers each one.
            HttpListener server = new HttpListener();
            // Only this loopback prefix on port 8765 is served.
            server.Prefixes.Add("http://127.0.0.1:8765/");
            server.Start();
            int sent = 0;
            // answer accepts the first request, and each call of it arms the listener for the next
            // one.
            server.BeginGetContext(answer, null);
            string url = StaticUtils.ErrorURL;
            try
            {
                StaticUtils.ErrorURL = "http://127.0.0.1:8765/error.asp";
                // Four reports are sent one after another on a thread, and sent counts those whose
                // UsageSender constructor returned.
                Thread sender = new Thread(() =>
                {
                    for (int i = 0; i < 4; i++)
                    {
                        new UsageSender("report " + i);
                        Interlocked.Increment(ref sent);
                    }
                });
                sender.Start();
                // 20 seconds in all; on a timeout the message tells how many reports got through.
                Assert.True(sender.Join(20000), "reports sent: " + sent);
            }
            finally
            {
                // Restores the error URL and closes the listener, which also ends the pending
                // BeginGetContext.
                StaticUtils.ErrorURL = url;
                server.Close();
            }

            void answer(IAsyncResult r)
            {
                HttpListenerContext c;
                try
                {
                    // EndGetContext throws once the listener is closed, and the callback then
                    // stops without re-arming.
                    c = server.EndGetContext(r);
                }
                catch (Exception)
                {
                    return;
                }
                // Arms the next accept before replying, so a following report is not left waiting.
                server.BeginGetContext(answer, null);
                // Each request gets the two-byte body OK.
                byte[] body = new byte[] { (byte)'O', (byte)'K' };
                c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            }
        }

        [Fact]
        public void AMissingDatabaseFileIsNotOpened()
        {
            AccessConnection conn = new AccessConnection();
            bool ok = false;
            // handleError then opens the support page; Mono's Process.Start of a URL throws.
            new Ui().Answer("Not found", "OK").Answer("Exception", "OK").Run(() =>
            {
                try
                {
                    // The data source names a missing file, and the messages Not found and then
                    // Exception are answered OK.
                    ok = conn.Connect("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=\\SOHOMoney\\db\\missing.dat;");
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
            });
            // Connect must not report success.
            Assert.False(ok);
        }
    }
}
