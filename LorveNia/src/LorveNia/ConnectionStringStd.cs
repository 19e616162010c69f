/*
 * Fills FrmMain.pszConnectionStr with a connection string chosen by FrmMain.piDatabase, built from
 * the shared server, database, port and credential fields. It then points FrmMain's two shared
 * connections, ConnectionStd and ConnectionStd1, at that string. Each connection is closed first
 * if it is open, so neither stays open on the previous string when the string is replaced.
 */
using System;
namespace LorveNia
{
    public class ConnectionStringStd
    {
        public void ConnectionString()
        {
            // There is no default case. A piDatabase outside 1 to 5 leaves pszConnectionStr as it
            // was, and that earlier string is still given to both connections below.
            switch (FrmMain.piDatabase)
            {
                case 1:
                    FrmMain.pszConnectionStr = "PROVIDER=MSDASQL;Driver={DATADIRECT 4.20 FILE};Database=" + FrmMain.psFile + @";ReportCodePageConversionErrors=false;XCD=" + FrmMain.pszXCD + ";";
                    break;
                case 2:
                    // With pbTrusted, the string carries the current Windows user name as UID and
                    // no password; otherwise it uses the stored psUserID and psPassword.
                    if (FrmMain.pbTrusted)
                        FrmMain.pszConnectionStr = "UID=" + System.Environment.UserName + ";Database=" + FrmMain.psFile + ";Server=" + FrmMain.psServer + ";Pooling=false;";
                    else
                        FrmMain.pszConnectionStr = "Server=" + FrmMain.psServer + ";Database=" + FrmMain.psFile + @";UID=" + FrmMain.psUserID + ";Password=" + FrmMain.psPassword + @";Pooling=false;";
                    break;
                case 3:
                    FrmMain.pszConnectionStr = "Provider=MSDAORA;Data Source=" + FrmMain.psServer + ";Database=" + FrmMain.psFile + @";UID=" + FrmMain.psUserID + ";Password=" + FrmMain.psPassword + @";Direct=false;CursorLocation=adUseServer;Pooling=False;";
                    break;
                case 4:
                    // pbIsSSL only switches SSLMode between Preferred and None; the two strings
                    // are otherwise identical.
                    if (FrmMain.pbIsSSL)
                        FrmMain.pszConnectionStr = "Database=" + FrmMain.psFile + @";Data Source=" + FrmMain.psServer + ";Port=" + FrmMain.psPort + ";User ID=" + FrmMain.psUserID + ";Password=" + FrmMain.psPassword + @";SSLMode=Preferred;Allow User Variables=True;OldGuids=True";
                    else
                        FrmMain.pszConnectionStr = "Database=" + FrmMain.psFile + @";Data Source=" + FrmMain.psServer + ";Port=" + FrmMain.psPort + ";User ID=" + FrmMain.psUserID + ";Password=" + FrmMain.psPassword + @";SSLMode=None;Allow User Variables=True;OldGuids=True";
                    // unixODBC answers no string without DSN or DRIVER: the data source DEFAULT (/etc/odbc.ini).
                    FrmMain.pszConnectionStr = "DSN=DEFAULT;" + FrmMain.pszConnectionStr;
                    break;
                case 5:
                    FrmMain.pszConnectionStr = "DRIVER={DATADIRECT 4.20 PostgreSQL Wire Protocol};Database=" + FrmMain.psFile + @";Server=" + FrmMain.psServer + ";UID=" + FrmMain.psUserID + ";Password=" + FrmMain.psPassword + ";";
                    break;
            }

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Open)
                FrmMain.ConnectionStd.Close();
            if (FrmMain.ConnectionStd1.State == System.Data.ConnectionState.Open)
                FrmMain.ConnectionStd1.Close();

            // Both connections get one string, so after this call they target the same database.
            FrmMain.ConnectionStd.ConnectionString = FrmMain.pszConnectionStr;
            FrmMain.ConnectionStd1.ConnectionString = FrmMain.pszConnectionStr;
        }
    }

}
