/*
 * Provides a modal login dialog that checks a name and password against the sys_usr table, copies
 * three database files to and from a backup folder, and wraps the local configuration database. A
 * static utility class supplies install-relative paths, SQL text, error reporting, registration
 * file I/O and OS detection. Most paths come from StaticUtils.getTempFile, so IsDev decides
 * whether files resolve under the development root or the Program Files install folder.
 * LocalConfig must have connected and loaded its config table before its getters are read.
 * BackupRestoreObject needs the AppGlobals connections to be closable and reopenable around its
 * file copies.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace dalvorix
{
	/// <summary>
	/// Modal login dialog: the button handlers store the outcome in LoginResult for doLogin to
	/// return, and a successful check also sets AppGlobals.LoggedInUser.
	/// </summary>
	public class FormLogin : System.Windows.Forms.Form
	{
		public enum eLoginResult
		{
			lrSuccess=1,
			lrFailed=2,
			lrCancelled=3
		};

		/// <summary>
		/// Counts checkLogin calls that found no matching row, from both the OK and the change
		/// button; btnOK_Click closes the dialog when it reaches 2. A check that throws is not
		/// counted.
		/// </summary>
		private int loginCounter=0;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txtLogin;
		private System.Windows.Forms.TextBox txtPwd;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnChange;
		private System.Windows.Forms.Button btnHelp;
       	/// <summary>
       	/// Starts as lrFailed, so closing the window from the title bar reports failure.
       	/// </summary>
       	public FormLogin.eLoginResult LoginResult=FormLogin.eLoginResult.lrFailed;

		public FormLogin()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			}

		/// <summary>
		/// Blocks until the dialog closes, then returns whatever result the handlers stored.
		/// </summary>
		public static FormLogin.eLoginResult doLogin(System.Windows.Forms.Form owner)
		{
			FormLogin f=new FormLogin();
			f.ShowDialog(owner);
			return f.LoginResult;
			}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtLogin = new System.Windows.Forms.TextBox();
			this.txtPwd = new System.Windows.Forms.TextBox();
			this.btnChange = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Login name:";
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Password:";
			//
			// btnOK
			//
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOK.Location = new System.Drawing.Point(109, 110);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(190, 110);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			// txtLogin
			//
			this.txtLogin.Location = new System.Drawing.Point(109, 13);
			this.txtLogin.Name = "txtLogin";
			this.txtLogin.Size = new System.Drawing.Size(139, 20);
			this.txtLogin.TabIndex = 4;
			//
			// txtPwd
			//
			this.txtPwd.Location = new System.Drawing.Point(109, 42);
			this.txtPwd.Name = "txtPwd";
			this.txtPwd.PasswordChar = '*';
			this.txtPwd.Size = new System.Drawing.Size(139, 20);
			this.txtPwd.TabIndex = 5;
			//
			// btnChange
			//
			this.btnChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnChange.Location = new System.Drawing.Point(109, 68);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(139, 23);
			this.btnChange.TabIndex = 6;
			this.btnChange.Text = "C&hange my login details";
			this.btnChange.UseVisualStyleBackColor = true;
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			//
			// btnHelp
			//
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHelp.Location = new System.Drawing.Point(12, 110);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 7;
			this.btnHelp.Text = "&Help";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			//
			// FormLogin
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(271, 143);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnChange);
			this.Controls.Add(this.txtPwd);
			this.Controls.Add(this.txtLogin);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormLogin";
			this.Text = "Login";
			this.Load += new System.EventHandler(this.FormLogin_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void FormLogin_Load(object sender, EventArgs e)
		{
			// Center form

			this.Left=(Screen.GetBounds(new Point(0,0)).Width-this.Width)/2;
			// Left and Top centre the form on the screen holding point (0,0): a 768-pixel-high
			// screen and a 170-pixel form give Top (768-170)/2 = 299.
			this.Top=(Screen.GetBounds(new Point(0,0)).Height-this.Height)/2;
			// Runs after centring so the fields are filled before the user sees them.
			setupDev();
			}

		private void setupDev()
		{
			// Development runs prefill fixed credentials; otherwise both fields start empty.
			if( StaticUtils.IsDev==true)
				{
				txtLogin.Text="System";
				txtPwd.Text="DEV_PASSWORD";
				}
			else
				{
				txtLogin.Text="";
				txtPwd.Text="";
				}
			}

		/// <summary>
		/// Returns true when at least one sys_usr row matches both fields, recording that user's id
		/// and a log entry; a miss increments loginCounter.
		/// </summary>
		private bool checkLogin()
		{
			try
				{
				StringBuilder sb=new StringBuilder(StaticUtils.getSelectPrefix("sys_usr"));
				sb.Append(" where sys_usr_login='");
				// cleanSQL turns quote characters into spaces, so a name containing an apostrophe
				// is compared with a space in its place.
				sb.Append(StaticUtils.cleanSQL(txtLogin.Text));
				sb.Append("' and sys_usr_pwd='");
				sb.Append( StaticUtils.cleanSQL(txtPwd.Text));
				sb.Append("'");
				System.Data.DataTable t=AppGlobals.Connection.OpenTable(sb);
				// Any match counts as success; only the first row's id is used.
				if( t.Rows.Count>0)
					{
					AppGlobals.LoggedInUser=Convert.ToInt32(t.Rows[0]["sys_usr_id"]);
					AppGlobals.Connection.createLogEntry("FormLogin.checkLogin",txtLogin.Text,Convert.ToString(AppGlobals.LoggedInUser));
					return true;
					}
				loginCounter++;
				return false;
				}
			catch( Exception e)
				{
				// A failed query is reported through handleError and treated as a failed login
				// without counting toward the limit.
				StaticUtils.handleError("FormLogin.checkLogin",e,"");
				return false;
				}
			}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			bool r=checkLogin();
			if( r==false)
				MessageBox.Show("Login failed. Please try again.","Login failure",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
			else
				{
				LoginResult=FormLogin.eLoginResult.lrSuccess;
				this.Close();
				}
			// Checked after every OK click, so the second failed check closes the dialog with
			// lrFailed instead of allowing another retry.
			if(loginCounter==2)
				{
				LoginResult=eLoginResult.lrFailed;
				Close();
				}
			}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			LoginResult=eLoginResult.lrCancelled;
			Close();
			}

		private void btnChange_Click(object sender, EventArgs e)
		{
			// Changing login details requires the current credentials to pass the same check,
			// which also counts failures.
			if( !checkLogin())
				{
				MessageBox.Show("You should first supply your current user name and password.  Please try again.","Login failure",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
				}
			else
				{
				// The caller sees success once the current credentials matched; the change
				// dialog's own outcome is not inspected.
				LoginResult=eLoginResult.lrSuccess;
				FormChangeLogin f=new FormChangeLogin();
				f.ShowDialog();
				Close();
				}
			}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this,StaticUtils.getHelpFile());
			}
		}

	/// <summary>
	/// Copies the three database files between the install db folder and LocalConfig.BackupFolder,
	/// closing connections around the copy.
	/// </summary>
	public class BackupRestoreObject
		{
		private MetaTable metaTable;

		public BackupRestoreObject()
			{
			// Looks up meta table 16 from AppGlobals and sets its current ID to 1.
			metaTable=AppGlobals.MetaTables.Table(16);
			metaTable.CurrentID=1;
			}

		public bool createBackup()
			{
			try
				{
				// All three connections are closed first so the files are not held open during the
				// copy, then reopened in the same order.
				AppGlobals.LocalConfig.LocalConnection.Disconnect();
				AppGlobals.Connection.Disconnect();
				AppGlobals.ReportConnection.Disconnect();
				// Because &= evaluates each call, all three files are attempted even after one
				// fails; the result is true only if every copy succeeded.
				bool ok=backupFile("sohomoney.dat");
				ok&=backupFile("shmlocal.dat");
				ok&=backupFile("shmreports.dat");
				AppGlobals.LocalConfig.LocalConnection.Reconnect();
				AppGlobals.Connection.Reconnect();
				AppGlobals.ReportConnection.Reconnect();
				return ok;
				}
			catch( Exception)
				{
				// Only exceptions from disconnecting or reconnecting arrive here, since backupFile
				// catches its own.
				return false;
				}
			}

		public bool restoreBackup()
			{
			try
				{
				AppGlobals.LocalConfig.LocalConnection.Disconnect();
				AppGlobals.Connection.Disconnect();
				AppGlobals.ReportConnection.Disconnect();
				// Each backup copy is attempted in turn, the same way as in createBackup.
				bool ok=restoreFile("sohomoney.dat");
				ok&=restoreFile("shmlocal.dat");
				ok&=restoreFile("shmreports.dat");
				AppGlobals.LocalConfig.LocalConnection.Reconnect();
				AppGlobals.Connection.Reconnect();
				AppGlobals.ReportConnection.Reconnect();
				return ok;
				}
			catch( Exception)
				{
				return false;
				}
			}

		/// <summary>
		/// Copies db\&lt;name&gt; to BackupFolder + name + ".bak"; BackupFolder must end with a
		/// separator, and while it is empty the copy goes to a bare name in the current directory.
		/// </summary>
		private bool backupFile(string source)
			{
			try
				{
				StringBuilder s=new StringBuilder( StaticUtils.getTempFile("db\\"));
				s.Append(source);
				StringBuilder d=new StringBuilder(AppGlobals.LocalConfig.BackupFolder);
				d.Append(source);
				d.Append(".bak");
				// The existing backup is deleted first because File.Copy without the overwrite
				// flag throws when the destination exists.
				if( File.Exists(d.ToString())==true)
					File.Delete(d.ToString());
				File.Copy(s.ToString(),d.ToString());
				return true;
				}
			catch( Exception e)
				{
				StaticUtils.handleError("BackupRestoreObject.copyFiles",e,source);
				return false;
				}
			}

		private bool restoreFile(string source)
			{
			try
				{
				StringBuilder s=new StringBuilder( StaticUtils.getTempFile("db\\"));
				s.Append(source);
				StringBuilder d=new StringBuilder(AppGlobals.LocalConfig.BackupFolder);
				d.Append(source);
				d.Append(".bak");
				// Mirror of backupFile: the live file is deleted before the .bak copy replaces it.
				if( File.Exists(s.ToString())==true)
					File.Delete(s.ToString());
				File.Copy(d.ToString(),s.ToString());
				return true;
				}
			catch( Exception e)
				{
				StaticUtils.handleError("BackupRestoreObject.copyFiles",e,source);
				return false;
				}
			}
		}

	/// <summary>
	/// Static settings and helpers shared across the program: run mode flags, path building, SQL
	/// text builders, error reporting and registration file handling.
	/// </summary>
	public class StaticUtils
	{
		/// <summary>
		/// The Version of the software: Major number(s), decimal, revision numbers
		/// <para>4.01 for example</para>
		/// </summary>
		public static string VersionNumber="9.05.06";
		/// <summary>
		/// Switches getTempFile to a development root, getUsageCount to a fixed 1, and the login
		/// form to prefilled fields.
		/// </summary>
		public static bool IsDev=false;
		public static bool IsFreeware=true;

		public static bool ShowErrorDialogs=false;

		/// <summary>
		/// Optional schema qualifier placed before table names by getSelectPrefix.
		/// </summary>
		public static string TablePrefix="";

		/// <summary>
		/// Hands the report text from handleError to the sendError thread, which reads it after
		/// start.
		/// </summary>
		private static string errorString="";

		public enum eCQDatabases
		{
			cqdAccess=1,
			cqdSQLServer=2,
			cqdMySQL=3
		}
		public enum eEditStates
		{
			esNone=0,esNew=1,esEdit=2,esDelete=3
		}
		public enum eDataTypes
		{
			dtString=1,dtInteger=2,dtDate=3,dtFloat=4,dtBlob=5,dtMemo=6,dtCurrency=7
		}

		public static string RegistrationURL="http://sohomoney.vendor.example/register.asp";
		public static string ProfessionalURL="http://sohomoney.vendor.example/shmpro.asp";
		public static string UsageURL="http://sohomoney.vendor.example/usage.asp";
		public static string ErrorURL="http://sohomoney.vendor.example/error.asp";

		/// <summary>
		/// Returns false after telling the user when the main data file is missing from the install
		/// db folder.
		/// </summary>
		public static bool checkDatabases()
			{
			StringBuilder sb=new StringBuilder(getTempFile("db\\sohomoney.dat"));
			if( File.Exists(sb.ToString())==false)
				{
				sb=new StringBuilder("Database file not found. ");
				sb.Append("Please try downloading and re-installing SoHoMoney. If you are running Windows Vista, please check that you have Administrative rights for the installation. ");
				sb.Append("You may have to uninstall the present version of SoHoMoney in order to do the re-installation by means of Windows Control Panel->Add and remove programs.");
				MessageBox.Show(sb.ToString(),"Not found",	MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return false;
				}
			else
				{
				return true;
				}
			}

		/// <summary>
		/// Builds a path under the install folder despite the name: getTempFile("db\\x.dat") gives
		/// &lt;ProgramFiles&gt;\&lt;install folder&gt;\db\x.dat, or the development root plus the
		/// same suffix when IsDev.
		/// </summary>
		public static string getTempFile(string filename)
			{
			StringBuilder filenamestring=new StringBuilder();
			if( IsDev)
				{
				filenamestring.Append("c:\\projects\\sohomoney\\");
				}
			else
				{
				filenamestring.Append( Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
				filenamestring.Append("\\SOHOMoney\\");
				}
			filenamestring.Append(filename);
			return filenamestring.ToString();
			}

		public static string getHelpFile()
			{
			StringBuilder filenamestring=new StringBuilder();
			filenamestring.Append( getTempFile("help\\sohomoney.chm"));

			return filenamestring.ToString();
			}

		public static string DataString="DB_PASSWORD";

		public static eCQDatabases DatabaseType=eCQDatabases.cqdAccess;

		/// <summary>
		/// Only the Access type produces a Jet OLE DB string for the local file, using DataString
		/// as its database password; other types return an empty string.
		/// </summary>
		public static string getLocalConnectionString()
			{
			StringBuilder sb=new StringBuilder();
			switch( StaticUtils.DatabaseType)
				{
				case eCQDatabases.cqdAccess:
					sb.Append("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=");
					sb.Append(getTempFile("db\\shmlocal.dat"));
					sb.Append(";Jet OLEDB:Database Password=");
					sb.Append(DataString);
					sb.Append(";");
					break;
				case eCQDatabases.cqdMySQL:
					break;
				case eCQDatabases.cqdSQLServer:
					break;
				}
			return sb.ToString();
			}

		/// <summary>
		/// Shows the error, then reports it in the background and opens the support page in the
		/// default browser.
		/// </summary>
		public static void handleError( string callingproc, Exception e, string extra)
			{
			StringBuilder sb=new StringBuilder();
			sb.Append("An exception occurred. You will be taken to our support page in case you'd like to obtain assistance.\n\nThe exception was:  ");
			sb.Append(callingproc);
			sb.Append("; ");
			sb.Append(e.Message);
			// The dialog shows only the procedure and message; extra and the stack trace are
			// appended afterwards for the report.
			MessageBox.Show(sb.ToString(),"Exception",
				MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			sb.Append(";");
			sb.Append(extra);
			sb.Append(";");
			sb.Append(e.StackTrace);
			errorString=sb.ToString();
			// The report is sent on a separate thread so the UI thread is not held by it.
			System.Threading.Thread t=new System.Threading.Thread(new ThreadStart(sendError));
			t.Start();
			System.Diagnostics.Process.Start("http://sohomoney.vendor.example/support.asp");
			}

		private static void sendError()
			{
			new UsageSender(errorString);
			}

		/// <summary>
		/// With an empty TablePrefix, getIDSQL("acct", 5) yields "select * from acct where
		/// acct_id=5".
		/// </summary>
		public static string getIDSQL(string table, int id)
			{
			StringBuilder sb=new StringBuilder(getSelectPrefix(table));
			sb.Append(" where ");
			sb.Append(table);
			sb.Append("_id=");
			sb.Append( id);
			return sb.ToString();
			}

		/// <summary>
		/// TablePrefix "dbo" and table "acct" give "select * from dbo.acct"; an empty prefix adds
		/// no dot.
		/// </summary>
		public static string getSelectPrefix(string table)
			{
			StringBuilder sb=new StringBuilder("select * from ");
			sb.Append( TablePrefix);
			if(TablePrefix.Length>0)
				sb.Append(".");
			sb.Append(table);
			return sb.ToString();
			}

		/// <summary>
		/// Returns the text after the last dot: "report.pdf" gives "pdf", "a.b.c" gives "c", ".cfg"
		/// gives "cfg", while "readme", "file." and "" give "".
		/// </summary>
		public static string getExt(string filename)
			{
			StringBuilder sb=new StringBuilder("");
			int i=filename.Length-1;
			while(i>0 && filename[i]!='.')
				i--;
			// The backward scan stops at index 0, so this separates a name with no dot from one
			// whose only dot is first.
			if(i==0 && filename[0]!='.')
				return "";
			i++;
			while( i<filename.Length)
				{
				sb.Append(filename[i]);
				i++;
				}
			return sb.ToString();
			}

		/// <summary>
		/// Filters children by the parent's key column: getParentSQL("line", 5, "acct") yields
		/// "select * from line where acct_id=5".
		/// </summary>
		public static string getParentSQL(string table, int id, string parent)
			{
			StringBuilder sb=new StringBuilder(getSelectPrefix(table));
			sb.Append(" where ");
			sb.Append(parent);
			sb.Append("_id=");
			sb.Append( id);
			return sb.ToString();
			}

		public static bool isRegistered()
			{
			if( File.Exists(getRegFile())==false)
				return false;
			else
				return true;
			}

		/// <summary>
		/// Reads the three CR LF lines writeReg produces, in file order org, code, email, which
		/// differs from the parameter order; each byte becomes one character.
		/// </summary>
		public static bool checkReg(ref string org, ref string email, ref string code)
			{
			// Org details
			if( File.Exists(getRegFile())==false)
				return false;
			FileStream fs=new FileStream(getRegFile(), FileMode.Open);
			StringBuilder sb=new StringBuilder();
			byte b=0;
			while( b!=10)
				{
				b=(byte) fs.ReadByte();
				char c=Convert.ToChar(b);
				if( b!=10 && b!=13)
					sb.Append(c);
				// org is assigned on CR, so a first line ending in a bare LF leaves org unchanged.
				if( b==13)
					org=sb.ToString();
				}
			b=0;
			sb=new StringBuilder();
			while( b!=10)
				{
				b=(byte) fs.ReadByte();
				char c=Convert.ToChar(b);
				if( b!=10 && b!=13)
					sb.Append(c);
				if( b==13)
					code=sb.ToString();
				}
			b=0;
			sb=new StringBuilder();
			while( b!=10)
				{
				b=(byte) fs.ReadByte();
				char c=Convert.ToChar(b);
				if( b!=10 && b!=13)
					sb.Append(c);
				}
			// The last line is assigned after LF whether or not a CR preceded it.
			email=sb.ToString();

			fs.Close();
			return true;
			}

		private static string getRegFile()
			{
			return getTempFile("shm.rgf");
			}

		/// <summary>
		/// Sums the lower-cased character codes and multiplies by 1022: "ab" gives (97+98)*1022 =
		/// 199290.
		/// </summary>
		public static string genCode(string org)
			{
			string s=org.ToLower();
			int n=s.Length;
			int c=0;
			for( int i=0;i<n;i++)
				{
				c+=Convert.ToInt16(s[i]);
				}
			return Convert.ToString(c*1022);
			}

		public static void writeReg(string org,string code, string email)
			{
			try
				{
				// CreateNew throws if a registration file already exists, which ends up in
				// handleError.
				FileStream fs=new FileStream(getRegFile(),FileMode.CreateNew);
				int i=0;
				while( i<org.Length)
					{
					// Each character is written as one byte; Convert.ToByte throws for characters
					// above 255.
					fs.WriteByte(Convert.ToByte(org[i]));
					i++;
					}
				fs.WriteByte(13);
				fs.WriteByte(10);
				i=0;
				while( i<code.Length)
					{
					fs.WriteByte(Convert.ToByte(code[i]));
					i++;
					}
				fs.WriteByte(13);
				fs.WriteByte(10);
				i=0;
				while( i<email.Length)
					{
					fs.WriteByte(Convert.ToByte(email[i]));
					i++;
					}
				fs.WriteByte(13);
				fs.WriteByte(10);
				fs.Close();
				}
			catch( Exception e)
				{
				handleError("StaticUtils.writeReg",e,"");
				}
			}

		/// <summary>
		/// Opens a read-only navigator for the meta table, returns its result and disposes the
		/// form.
		/// </summary>
		public static int doSearch(int metaid, System.Windows.Forms.Form parent)
			{
			DataNavForm f=new DataNavForm();
			f.Setup(AppGlobals.Connection,metaid,parent);
			f.DisableEdit();
			int res=f.ShowNavigator(parent);
			f.Dispose();
			return res;
			}

		#region USAGE_SENDER

		private static void usageThreadMethod()
			{
			new UsageSender();
			}

		public static void sendUsage() // async version
			{
			// A default new thread is a foreground thread, so it can keep the process alive until
			// the sender finishes.
			System.Threading.Thread t=new System.Threading.Thread(new ThreadStart(usageThreadMethod));
			t.Start();
			}

		#endregion

		#region CLOSING_SENDER

		private static void closingThreadMethod()
			{
			new UsageSender(true);
			}

		public static void sendClosing() // async version
			{
			System.Threading.Thread t=new System.Threading.Thread(new ThreadStart(closingThreadMethod));
			t.Start();
			}
		#endregion

		/// <summary>
		/// Replaces single and double quotes with spaces, keeping the length: "O'Neil" becomes "O
		/// Neil".
		/// </summary>
		public static string cleanSQL(string s)
			{
			StringBuilder sb=new StringBuilder();
			int i=0;
			while( i<s.Length)
				{
				if(s[i]!='\'' && s[i]!='\"')
					sb.Append(s[i]);
				else
					sb.Append(" ");
				i++;
				}
			return sb.ToString();
			}


		/// <summary>
		/// Streams the HTTP response to localfile in 8192-byte chunks; any failure returns false,
		/// possibly leaving a partial file because FileMode.Create truncates first.
		/// </summary>
		public static bool downloadFile(string remotefile, string localfile)
			{
			try
				{
				System.Net.HttpWebRequest request=(System.Net.HttpWebRequest)System.Net.WebRequest.Create( remotefile);
				using( System.Net.HttpWebResponse response=(System.Net.HttpWebResponse)request.GetResponse())
				using( System.IO.Stream input=response.GetResponseStream())
				using( System.IO.FileStream output=new System.IO.FileStream(localfile,FileMode.Create,System.IO.FileAccess.Write))
					{
					int num=0;
					byte[] rb=new byte[8192];
					do
						{
						num=input.Read(rb,0,rb.Length);
						// The final Read returns 0, so that write is empty and the loop ends.
						output.Write(rb,0,num);
						} while( num>0);
					}
				return true;
				}
			catch( Exception)
				{
				return false;
				}
			}
		/// <summary>
		/// Maps Environment.OSVersion to a display name; combinations not listed, such as major
		/// version 7 or later, return "UNKNOWN".
		/// </summary>
		public static string getOS()
			{
			OperatingSystem os=Environment.OSVersion;
			string s="UNKNOWN";

			switch( os.Platform)
				{
				case PlatformID.Win32Windows:
					switch( os.Version.Minor)
						{
						case 0:
							s="Windows 95";
							break;
						case 10:
							int i=os.Version.Build;
							// Build 2222 is the only case distinguished within the 4.10 family.
							if( i==2222)
								s="Windows 98 Second Edition";
							else
								s="Windows 98";
							break;
						case 90:
							s="Windows Me";
							break;
						}
					break;
				case PlatformID.Win32NT:
					switch( os.Version.Major)
						{
						case 3:
							s="Windows NT 3.51";
							break;
						case 4:
							s="Windows NT 4.0";
							break;
						case 5:
							if( os.Version.Minor==0)
								s="Windows 2000";
							else if( os.Version.Minor==1)
								s="Windows XP";
							else if( os.Version.Minor==2)
								s="Windows Server 2003";
							break;
						// Every 6.x version reports the same name.
						case 6:
							s="Windows Vista";
							break;
						}
					break;
				}

			return s;
			}
		}


	/// <summary>
	/// Holds the local configuration connection and cached config and synonym tables; the getters
	/// read the first config row as of the last reload.
	/// </summary>
	public class LocalConfig
	{
		private AbstractConnection localConnection=null;
		private System.Data.DataTable configTable;
		private System.Data.DataTable synonymTable;
		public string BackupFolder="";
		public bool isConnected=false;

		public LocalConfig()
			{
			doConnect();
			}
		/// <summary>
		/// Replaces any previous connection with a new Access connection; for the other database
		/// types nothing connects and isConnected keeps its previous value.
		/// </summary>
		public bool doConnect()
			{
			try
				{
				switch( StaticUtils.DatabaseType)
					{
					case StaticUtils.eCQDatabases.cqdAccess:
						if( localConnection!=null)
							localConnection.Disconnect();
						localConnection=new AccessConnection();
						isConnected=localConnection.Connect(StaticUtils.getLocalConnectionString());
						break;
					case StaticUtils.eCQDatabases.cqdMySQL:
						break;
					case StaticUtils.eCQDatabases.cqdSQLServer:
						break;
					}
				// The tables are refreshed only on a successful connection, so getters see values
				// from this reconnect.
				if( isConnected)
					{
					configTable=localConnection.OpenTable("select * from config");
					synonymTable=localConnection.OpenTable("select * from synonym");
					}
				return isConnected;
				}
			catch( Exception e)
				{
				StaticUtils.handleError("LocalConfig.LocalConfig",e,"");
				return false;
				}
			}

		public AbstractConnection LocalConnection
			{
			get { return localConnection;}
			}

		/// <summary>
		/// StringBuilder.Append turns a DBNull cell into an empty string; an empty config table
		/// throws.
		/// </summary>
		public string getDBConnection()
			{
			StringBuilder sb=new StringBuilder();
			sb.Append(configTable.Rows[0]["config_connstring"]);
			return sb.ToString();
			}

		public string getDBLocation()
			{
			StringBuilder sb=new StringBuilder();
			sb.Append(configTable.Rows[0]["config_dblocation"]);
			return sb.ToString();
			}

		/// <summary>
		/// Points the data, backup and connection settings at the given folder and copies the main
		/// data file there if absent; every config row is updated, since the statements have no
		/// where clause.
		/// </summary>
		public void updateDBLocation(string file)
			{
			try
				{
				doConnect();
				// Single quotes are doubled for the SQL literals, while the file operations use
				// the raw folder path.
				string sqlFile=(file==null) ? null : file.Replace("'","''");
				// Update location
				StringBuilder sb=new StringBuilder("update config set config_dblocation='");
				sb.Append(sqlFile);
				sb.Append("'");
				localConnection.ExecSQL(sb);
				// Update backup folder
				sb=new StringBuilder("update config set config_backupfolder='");
				sb.Append(sqlFile);
				sb.Append("'");
				localConnection.ExecSQL(sb);

				// Copy file
				if( File.Exists(file+"\\sohomoney.dat")==false)
					{
					sb=new StringBuilder( StaticUtils.getTempFile("db\\sohomoney.dat"));
					// An existing data file in the target folder is kept rather than overwritten.
					File.Copy( sb.ToString(), file+"\\sohomoney.dat");
					}
				// Update connection string
				sb=new StringBuilder("update config set config_connstring='Provider=Microsoft.Jet.OLEDB.4.0; Data Source=");
				sb.Append(sqlFile);
				sb.Append("\\sohomoney.dat;Jet OLEDB:Database Password=DB_PASSWORD;'");
				// configTable is not reloaded here, so the getters return the old values until the
				// next doConnect.
				localConnection.ExecSQL(sb);
				}
			catch( Exception e)
				{
				StaticUtils.handleError("LocalConfig.updateDBLocation",e,file);
				}
			}


		public string getReportConnection()
			{
			StringBuilder sb=new StringBuilder();
			sb.Append(configTable.Rows[0]["config_repconnstring"]);
			return sb.ToString();
			}

		public string getBackupFolder()
			{
			StringBuilder sb=new StringBuilder();
			sb.Append(configTable.Rows[0]["config_backupfolder"]);
			return sb.ToString();
			}

		/// <summary>
		/// Rewrites install-relative paths into the config table, then reloads the cached tables;
		/// freeware mode also resets the main connection and backup folder.
		/// </summary>
		public void updateLocalDB()
			{
			if( doConnect()==false)
				return;

			bool isDev=StaticUtils.IsDev;
			if( StaticUtils.IsFreeware==true)
				{
				// Local connection
				StringBuilder sb=new StringBuilder("update config set config_connstring='");
				sb.Append("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=");
				sb.Append(StaticUtils.getTempFile("db\\sohomoney.dat"));
				sb.Append(";Jet OLEDB:Database Password=");
				sb.Append(StaticUtils.DataString);
				sb.Append(";'");
				localConnection.ExecSQL(sb);

				// Backup folder
				sb=new StringBuilder("update config set config_backupfolder='");
				sb.Append(StaticUtils.getTempFile("backups\\"));
				sb.Append("'");
				localConnection.ExecSQL(sb);
				sb=new StringBuilder(StaticUtils.getTempFile("backups\\"));
				// The only shown place BackupFolder is assigned; it ends with a separator as
				// backupFile requires.
				BackupFolder=sb.ToString();
				}
			// Report connection
				StringBuilder sr=new StringBuilder("update config set config_repconnstring='");
				sr.Append("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=");
				sr.Append(StaticUtils.getTempFile("db\\shmreports.dat"));
				sr.Append(";Jet OLEDB:Database Password=");
				sr.Append(StaticUtils.DataString);
				sr.Append(";'");
				localConnection.ExecSQL(sr);

			// Report repository
			sr=new StringBuilder("update config set config_docrepository='");
			sr.Append(StaticUtils.getTempFile("doc\\"));
			sr.Append("'");
			localConnection.ExecSQL(sr);

			// Store back
			StaticUtils.IsDev=isDev;
			// Get back again
			 configTable=localConnection.OpenTable("select * from config");
			 // Reloading makes the getters return the paths just written.
			 synonymTable=localConnection.OpenTable("select * from synonym");
			}

		/// <summary>
		/// Increments the stored counter and returns the new value: 4 becomes 5 and 5 is returned.
		/// </summary>
		public int getUsageCount()
			{
			StringBuilder sb=new StringBuilder("update config set config_firstflag = config_firstflag+1");
			localConnection.ExecSQL(sb);
			System.Data.DataTable t= localConnection.OpenTable("select * from config");
			// Development runs still increment, then reset the counter to 1.
			if( StaticUtils.IsDev==true)
				{
				localConnection.ExecSQL("update config set config_firstflag=1");
				return 1;
				}

			return Convert.ToInt32(t.Rows[0]["config_firstflag"]);
			}

		/// <summary>
		/// Allocates the next report path doc\&lt;folder&gt;\&lt;counter&gt;.&lt;ext&gt;, starting
		/// a new folder once the counter passes 200.
		/// </summary>
		public string getReportFile(string ext)
			{
			// repfolder
			StringBuilder sb=new StringBuilder("update config set config_repcounter = config_repcounter+1");
			localConnection.ExecSQL(sb);
			System.Data.DataTable t= localConnection.OpenTable("select * from config");

			int folder=Convert.ToInt32(t.Rows[0]["config_repfolder"]);
			int counter=Convert.ToInt32(t.Rows[0]["config_repcounter"]);

			// Stored folder 3, counter 200 increments to 201, so the result is doc\4\0.<ext>; with
			// counter 57 it is doc\3\58.<ext>.
			if( counter>200)
				{
				folder++;
				counter=0;
				}
			sb=new StringBuilder("update config set config_repfolder=");
			sb.Append(folder);
			sb.Append(", config_repcounter=");
			sb.Append(counter);
			localConnection.ExecSQL(sb);
			sb=new StringBuilder("doc");
			sb.Append("\\");
			sb.Append( folder);
			try
				{
				StringBuilder tmp=new StringBuilder(StaticUtils.getTempFile(sb.ToString()));
				System.IO.Directory.CreateDirectory(tmp.ToString());
				}
			catch(Exception e)
				{
				// A failed directory creation is reported, but the path is still returned.
				StaticUtils.handleError("LocalConfig.getReportFile",e,sb.ToString());
				}
			sb.Append("\\");
			sb.Append( counter);
			sb.Append(".");
			sb.Append(ext);

			return StaticUtils.getTempFile( sb.ToString());
			}

		}
	}
