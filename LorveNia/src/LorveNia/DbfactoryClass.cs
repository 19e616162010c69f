using System;
using System.Data.Common;

namespace LorveNia
{
   public class DbFactoryClass
   {
      /// <summary>
      /// Maps piDatabase to a provider invariant name registered with DbProviderFactories, for the
      /// connection strings DbProviderClass builds: 2 is SQL Server. Case 3 and unknown values pass
      /// an empty name.
      /// </summary>
      public DbProviderFactory GetDbFactory()
      {
         string ConnectionString="";
         switch (FrmMain.piDatabase) {
             case 1:
                 ConnectionString = "System.Data.OleDb";
                 break;
             case 2:
                 ConnectionString = "System.Data.SqlClient";
                 break;
             case 3:
                 ConnectionString = "";
                 break;
             case 4:
                 ConnectionString = "Npgsql";
                 break;
         }

         try
         {

             return DbProviderFactories.GetFactory(ConnectionString);
         }
         catch (DbException)
         {
            throw new Exception("Data provider nost supported.");
         }
      }
   }

}
