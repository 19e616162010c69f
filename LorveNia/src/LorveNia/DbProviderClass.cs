/*
 * Builds data-access objects from settings held in static fields of FrmMain. GetConnection picks a
 * connection-string format by FrmMain.piDatabase and attaches it to a connection made by
 * FrmMain.pDbfactory. GetCommand and SetParameter create text commands and parameters from the
 * same factory. That factory and the settings must be assigned before any of these methods runs,
 * since each reads them directly.
 */
using bv=LorveNia.be;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using JRO;

namespace LorveNia
{
    public class DbProviderClass
    {
        /// <summary>
        /// Value 1 gives a file-based OLE DB string with a database password. Value 2 gives server
        /// and database with either trusted login or user id and password. Value 4 gives host and
        /// port, with SSL Mode set to Require or Disable by pbIsSSL. The connection comes back
        /// unopened.
        /// </summary>
        public DbConnection GetConnection()
        {
            string connectionString = "";

            switch (FrmMain.piDatabase)
            {
                case 1:
                    connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FrmMain.psFile + @";Jet OLEDB:Database Password=" + FrmMain.pszXCD + bv.axad(790246);
                    break;

                case 2:
                    if (FrmMain.pbTrusted)
                        connectionString = "Server=" + FrmMain.psServer + ";Database=" + FrmMain.psFile + ";Trusted_Connection=yes";
                    else
                        connectionString = "Server=" + FrmMain.psServer + ";Database=" + FrmMain.psFile + ";uid=" + FrmMain.psUserID + ";pwd=" + FrmMain.psPassword + bv.axad(788738);
                    break;

                case 3:
                    connectionString = "";
                    break;

                case 4:
                    if (FrmMain.pbIsSSL)
                        connectionString = "Host=" + FrmMain.psServer + ";Port=" + FrmMain.psPort + ";User ID=" + FrmMain.psUserID + ";Password=" + FrmMain.psPassword + ";Database=" + FrmMain.psFile + ";SSL Mode=Require";
                    else
                        connectionString = "Host=" + FrmMain.psServer + ";Port=" + FrmMain.psPort + ";User ID=" + FrmMain.psUserID + ";Password=" + FrmMain.psPassword + ";Database=" + FrmMain.psFile + ";SSL Mode=Disable";
                    break;
            }

            DbConnection cnn = FrmMain.pDbfactory.CreateConnection();
            cnn.ConnectionString = connectionString;
            return cnn;
        }
		
        public DbCommand GetCommand()
        {
            DbCommand cmd = FrmMain.pDbfactory.CreateCommand();
            cmd.CommandType = CommandType.Text;
            return cmd;
        }

        /// <summary>
        /// A size of zero or less leaves Size at the provider default. No Value is assigned here,
        /// so callers must set it later through the name passed in _Name.
        /// </summary>
        public void SetParameter(DbCommand _Command, string _Name, DbType _DbType, int _Size)
        {
            DbParameter _Param = FrmMain.pDbfactory.CreateParameter();
            _Param.ParameterName = _Name;
            _Param.DbType = _DbType;
            if (_Size > 0)
                _Param.Size = _Size;
            _Command.Parameters.Add(_Param);
        }
    }
}
