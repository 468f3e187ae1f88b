using System.Windows.Forms;
using System.IO;
using dalvorix;

namespace SOHOMoney
{
	/// <summary>
	/// Summary description for VersionChecker.
	/// </summary>
	internal class VersionChecker
	{
		public static void CreateFolders()
		{
			string s1 = StaticUtils.getTempFile("");
			try 
			{
				Directory.CreateDirectory(s1);
				string s2 = s1 + "db";
				Directory.CreateDirectory(s2);
				s2 = s1 + "backups";
				Directory.CreateDirectory(s2);
				s2 = s1 + "doc";
				Directory.CreateDirectory(s2);
				s2 = s1 + "help";
				Directory.CreateDirectory(s2);
			} 
			catch (System.Exception e)
			{
				StaticUtils.handleError("VersionChecker.CreateFolders", e, s1);
			}
		}
		
		public static bool DownloadFiles(Form form)
		{
			string s = StaticUtils.getTempFile("db\\shmlocal.dat");
			bool flag = File.Exists(s);
			if (! flag)
			{
				MessageBox.Show("SoHoMoney needs to download a component from the Internet to complete its installation. Please connect to the Internet now...", "Installer message" , MessageBoxButtons.OK , MessageBoxIcon.Asterisk);
				form.Cursor = Cursors.WaitCursor;
				flag = StaticUtils.downloadFile("http://files.example/shmlocal.dat" , s);
				if (! flag)
				{
					form.Cursor = Cursors.Default;
					return false;
				}
			}

			s = StaticUtils.getTempFile("db\\sohomoney.dat");
			flag = File.Exists(s);
			if (! flag)
			{
				flag = StaticUtils.downloadFile("http://files.example/sohomoney.dat" , s);
				if (! flag)
				{
					form.Cursor = Cursors.Default;
					return false;
				}
			}
			form.Cursor = Cursors.Default;
			return true;
		}

	}
}
