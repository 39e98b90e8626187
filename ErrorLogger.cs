/*
 * Appends one entry (timestamp, class, error text, separator, two blank lines) to logError.log in
 * the startup folder, and silently ignores any failure while writing.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

internal sealed class ErrorLogger
{
	public static void WriteErrorLog(string txterror, string txtclass, string dateTime)
	{
		try
		{
			StreamWriter log = File.AppendText(Application.StartupPath + "\\logError.log");
			log.WriteLine("****" + dateTime);
			log.WriteLine("Class : " + txtclass);
			log.WriteLine("Error : " + txterror);
			log.WriteLine("===================================");
			log.WriteLine("");
			log.WriteLine("");
			log.Close();
		}
		catch (Exception)
		{
		}
	}
}
