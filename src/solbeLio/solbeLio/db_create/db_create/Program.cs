/*
 * Creates a MySQL database named by the first argument, quoted in backticks with any backtick
 * doubled, using a connection string built from the second argument. Exit code 0 means success and
 * 1 means failure, with the exception message written to a log file.
 */
using System;
using System.IO;

namespace db_create
{
	class Program
	{
		static int Main(string[] args)
		{
			int retval = 0;
			// Create SQL Command
			string commandtext = "CREATE DATABASE `" + args[0].Replace("`", "``") + "`;";

			// Create MySQL Connection
			string connstring = "Persist Security Info=False;" + args[1];
			using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(connstring))
			{
				try
				{
					using (MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand(commandtext, conn))
					{
						conn.Open();
						command.ExecuteNonQuery();
						conn.Close();
					}
				}
				catch (Exception ex)
				{
					retval = 1;
					// write the message to a file in the Ranking Manager cache folder.
					string cache_root_path = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
						+ @"\Sophtware\Ranking Manager\6\cache\";
					
					// This StreamWriter constructor overwrites the file, so only the latest
					// failure's message is kept.
					using (StreamWriter sw = new StreamWriter(cache_root_path + "db_create.txt"))
					{
						sw.WriteLine(ex.Message);
			
					}
				}
			}

			return retval;
		}
	}
}
