/*
 * Static file-path helpers: one makes sure a file's directory exists and then either deletes the
 * file or briefly creates it, and the other resolves a special folder's path.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace nspLogManager
{
    static class CFileHelper
	{
		public static void TryCreatePathAndFile(string pisFileName, bool pibDeleteIfExists)
		{
			if (pisFileName.Length > 0)
			{
				string sDirToCreate = "";
				sDirToCreate = Path.GetDirectoryName(pisFileName);
				if (!string.IsNullOrEmpty(sDirToCreate) && !Directory.Exists(sDirToCreate))
				{
					Directory.CreateDirectory(sDirToCreate);
				}
				if (File.Exists(pisFileName))
				{
					if (pibDeleteIfExists)
					{
						File.Delete(pisFileName);
					}
				}
				else
				{
					// Create the file and close it
					FileStream oMCreatedStream = File.Create(pisFileName);
					// Creating and then deleting the file leaves nothing behind, but any failure
					// to create it surfaces as an exception to the caller.
					oMCreatedStream.Close();
					// Delete the file
					File.Delete(pisFileName);
				}

			}

		}

		public static string GetSpecialFolderDir(Environment.SpecialFolder pieSpecialFolder)
		{
			return Environment.GetFolderPath(pieSpecialFolder);
		}
	}


}
