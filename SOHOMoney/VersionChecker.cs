/*
 * Sets up a local data folder and fetches two data files into it. CreateFolders creates the folder
 * returned by StaticUtils.getTempFile("") and four subfolders under it, passing any exception to
 * StaticUtils.handleError. DownloadFiles fetches each missing file into the db subfolder and stops
 * at the first failed download.
 */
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
			string folder = StaticUtils.getTempFile("");
			try 
			{
				Directory.CreateDirectory(folder);
				// Subfolder names are appended straight onto the base path, with no separator
				// added.
				Directory.CreateDirectory(folder + "db");
				Directory.CreateDirectory(folder + "backups");
				Directory.CreateDirectory(folder + "doc");
				Directory.CreateDirectory(folder + "help");
			} 
			catch (System.Exception e)
			{
				StaticUtils.handleError("VersionChecker.CreateFolders", e, folder);
			}
		}
		
		public static bool DownloadFiles(Form form)
		{
			string file = StaticUtils.getTempFile("db\\shmlocal.dat");
			// A file that already exists is skipped, so a repeat call only downloads what is
			// missing.
			if (!File.Exists(file))
			{
				MessageBox.Show("SoHoMoney needs to download a component from the Internet to complete its installation. Please connect to the Internet now...", "Installer message" , MessageBoxButtons.OK , MessageBoxIcon.Asterisk);
				form.Cursor = Cursors.WaitCursor;
				// On failure the cursor is reset and false is returned at once, so the second file
				// is not tried.
				if (!StaticUtils.downloadFile("http://files.example/shmlocal.dat" , file))
				{
					form.Cursor = Cursors.Default;
					return false;
				}
			}

			file = StaticUtils.getTempFile("db\\sohomoney.dat");
			if (!File.Exists(file))
			{
				if (!StaticUtils.downloadFile("http://files.example/sohomoney.dat" , file))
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
