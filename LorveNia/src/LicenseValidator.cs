/*
 * Decides whether the program is licensed by comparing TripleDES-encrypted dates, kept in two
 * settings through MainForm and in the database behind MainForm.ConnectionPrimary, against today's
 * date. Encrypt and Decrypt reload the default key into the shared keyBytes and ivBytes fields on
 * every call. EncryptWithRegisteredKey overwrites those fields with key material from the native
 * library. Every database method shares the one command field and opens and closes the shared
 * primary connection itself. The first setting holds the start date and the second the last-run
 * date, which exposes a clock set back.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

public class LicenseValidator
{
    /// <summary>
    /// Key and IV for every TripleDES call here; whichever loader ran last decides which pair they
    /// hold.
    /// </summary>
    private byte[] keyBytes;
    private byte[] ivBytes;
    /// <summary>
    /// Reader opened by ValidateRegistrationKey; it is closed there before the connection closes.
    /// </summary>
    private OdbcDataReader reader;
    /// <summary>
    /// These exports return strings that LoadRegisteredKey decodes before turning them into key
    /// bytes.
    /// </summary>
    [DllImportAttribute("PelmeDex.dll", EntryPoint = "RegisterKey")] private static extern string GetRegisterKey();
    [DllImportAttribute("PelmeDex.dll", EntryPoint = "RegisterKeyIV")] private static extern string GetRegisterKeyIV();
    /// <summary>
    /// UnicodeEncoding yields two bytes per character, and TripleDES needs a 16- or 24-byte key, so
    /// an 8-character ExportFolder gives a usable 16-byte key.
    /// </summary>
    private void LoadDefaultKey()
    {
        UnicodeEncoding encoding = new UnicodeEncoding();
        byte[] iv;
        byte[] key = encoding.GetBytes(MainForm.ExportFolder);
        keyBytes = key;
        iv = encoding.GetBytes(MainForm.ImportFolder);
        ivBytes = iv;
    }
    /// <summary>
    /// The last-run date is saved whatever the outcome, and a failed save is ignored.
    /// </summary>
    public bool IsLicensed()
    {
        bool licensed = EvaluateLicense();
        string lastRun = Encrypt(DateTime.Now.ToShortDateString());
        try
        {
            MainForm.SaveSecondSetting(lastRun);
        }
        catch
        {
        }

        return licensed;
    }

    /// <summary>
    /// Local settings are checked first, then the database start date; with no start date anywhere
    /// and the database flag unset, today becomes the trial start.
    /// </summary>
    private bool EvaluateLicense()
    {
        string storedDate = "";
        DateTime date = DateTime.Now;
        DateTime expiry;
        bool licensed = false;
        string firstSetting = string.Empty;
        string secondSetting = string.Empty;
        try
        {
            firstSetting = MainForm.LoadFirstSetting();
        }
        catch
        {
        }

        try
        {
            secondSetting = MainForm.LoadSecondSetting();
        }
        catch
        {
        }

        // A failed local check returns before the database is opened.
        if (!string.IsNullOrEmpty(firstSetting))
        {
            if (!CheckStoredDates(firstSetting, secondSetting))
            {
                return false;
            }
        }

        if (MainForm.ConnectionPrimary.State != ConnectionState.Open)
        {
            MainForm.ConnectionPrimary.Open();
        }

        command.Connection = MainForm.ConnectionPrimary;
        command.CommandText = StringTable.Lookup(1671540);
        try
        {
            // A DBNull result fails the cast and is swallowed, leaving storedDate empty.
            storedDate = (string)command.ExecuteScalar();
        }
        catch
        {
        }

        // Starts true so a failed or missing flag read blocks the first-run branch below.
        bool alreadyInitialized = true;
        command.CommandText = StringTable.Lookup(1671592);
        try
        {
            alreadyInitialized = (bool)command.ExecuteScalar();
        }
        catch
        {
        }

        if (!string.IsNullOrEmpty(storedDate))
        {
            try
            {
                date = DateTime.Parse(Decrypt(storedDate));
            }
            catch
            {
                return false;
            }

            // The database date becomes the local start date only when no local one existed, so an
            // existing local value keeps priority.
            if (string.IsNullOrEmpty(firstSetting))
            {
                firstSetting = storedDate;
            }

            MainForm.SaveFirstSetting(firstSetting);
            MainForm.StartDate = date;
            // For example, a start of 1 March with PollSeconds 30 gives an expiry of 31 March, and
            // that day itself still counts as licensed.
            expiry = date.AddDays(MainForm.PollSeconds);
            if (DateTime.Compare(DateTime.Today, expiry) <= 0)
            {
                licensed = true;
            }
            else
            {
                licensed = false;
            }

            // A start date later than today means the clock is behind the recorded start.
            if (DateTime.Compare(DateTime.Today, date) < 0)
            {
                licensed = false;
            }

            // Any date in 2014 is treated as unlicensed.
            if (DateTime.Today.Year == 2014)
            {
                licensed = false;
            }
        }
        else
        {
            licensed = false;
            // First run: the trial starts today, its encrypted date is written to the database,
            // and the flag is set so later runs skip this branch.
            if (!alreadyInitialized && string.IsNullOrEmpty(firstSetting))
            {
                licensed = true;
                firstSetting = Encrypt(DateTime.Today.ToShortDateString());
                MainForm.StartDate = DateTime.Today;
                MainForm.SaveFirstSetting(firstSetting);
                command.CommandText = StringTable.Lookup(1671571) + firstSetting + StringTable.Lookup(1671677);
                try
                {
                    command.ExecuteNonQuery();
                }
                catch
                {
                }

                OdbcCommand flagCommand = new OdbcCommand();
                flagCommand.Connection = MainForm.ConnectionPrimary;
                flagCommand.CommandText = StringTable.Lookup(1671626);
                // Setting the bit to true makes the next read of the flag return true.
                flagCommand.Parameters.Add(StringTable.Lookup(226717), OdbcType.Bit).Value = true;
                try
                {
                    flagCommand.ExecuteNonQuery();
                }
                catch
                {
                }
            }
        }

        MainForm.ConnectionPrimary.Close();
        return licensed;
    }

    /// <summary>
    /// An empty second setting skips the clock-back test, but the first setting must still decrypt
    /// and parse, otherwise the result is false.
    /// </summary>
    private bool CheckStoredDates(string firstSetting, string secondSetting)
    {
        DateTime date;
        DateTime expiry;
        if (!string.IsNullOrEmpty(secondSetting))
        {
            try
            {
                date = DateTime.Parse(Decrypt(secondSetting));
            }
            catch
            {
                return false;
            }

            // A last-run date later than today means the clock was moved back.
            if (DateTime.Compare(date, DateTime.Today) > 0)
            {
                return false;
            }
        }

        try
        {
            date = DateTime.Parse(Decrypt(firstSetting));
            MainForm.StartDate = date;
        }
        catch
        {
            return false;
        }

        // Dates come from ToShortDateString, so no time part affects the comparison.
        expiry = date.AddDays(MainForm.PollSeconds);
        return DateTime.Compare(DateTime.Today, expiry) <= 0;
    }

    /// <summary>
    /// Same date rules without the database; when no start date is stored, today is saved as the
    /// start but this call still returns false.
    /// </summary>
    public bool IsLicensedLocal()
    {
        bool licensed = false;
        string firstSetting = string.Empty;
        string secondSetting = string.Empty;
        try
        {
            firstSetting = MainForm.LoadFirstSetting();
        }
        catch
        {
        }

        try
        {
            secondSetting = MainForm.LoadSecondSetting();
        }
        catch
        {
        }

        if (!string.IsNullOrEmpty(firstSetting))
        {
            licensed = CheckStoredDates(firstSetting, secondSetting);
        }
        else
        {
            firstSetting = Encrypt(DateTime.Today.ToShortDateString());
            MainForm.StartDate = DateTime.Today;
            MainForm.SaveFirstSetting(firstSetting);
        }

        // The last-run date is refreshed on every call, and a save failure is ignored.
        secondSetting = Encrypt(DateTime.Now.ToShortDateString());
        try
        {
            MainForm.SaveSecondSetting(secondSetting);
        }
        catch
        {
        }

        return licensed;
    }

    /// <summary>
    /// Valid for 30 days after the date stored in the database; an unreadable or undecryptable
    /// value gives false.
    /// </summary>
    public bool CheckTrialPeriod()
    {
        string storedDate = "";
        DateTime date = DateTime.Now;
        DateTime expiry;
        bool valid = true;
        if (MainForm.ConnectionPrimary.State != ConnectionState.Open)
        {
            MainForm.ConnectionPrimary.Open();
        }

        command.Connection = MainForm.ConnectionPrimary;
        command.CommandText = StringTable.Lookup(1736249);
        try
        {
            // A null scalar makes ToString throw, which is swallowed, and the parse below then
            // fails.
            storedDate = command.ExecuteScalar().ToString();
        }
        catch
        {
        }

        try
        {
            date = DateTime.Parse(Decrypt(storedDate));
        }
        catch
        {
            MainForm.ConnectionPrimary.Close();
            return false;
        }

        expiry = date.AddDays(30);
        if (DateTime.Compare(DateTime.Today, expiry) > 0)
        {
            valid = false;
        }
        else
        {
            DateTime limit = expiry;
            DateTime today = DateTime.Today;
            // Pulls a stored date that lies too far ahead back to today plus 30: for today 1
            // January and a stored 15 March, the expiry of 14 April is after 2 March, so 31
            // January is saved.
            if (DateTime.Compare(limit, today.AddDays(60)) > 0)
            {
                today = DateTime.Today;
                today = today.AddDays(30);
                SaveEncryptedDate(today.ToShortDateString());
            }
        }

        MainForm.ConnectionPrimary.Close();
        return valid;
    }

    /// <summary>
    /// Reads a name from the primary database, then queries a date through a second connection
    /// built around MainForm.Header; today is returned when the result does not parse.
    /// </summary>
    public DateTime GetServerDate()
    {
        string serverName = "";
        DateTime date = DateTime.Today;
        if (MainForm.ConnectionPrimary.State != ConnectionState.Open)
        {
            MainForm.ConnectionPrimary.Open();
        }

        command.Connection = MainForm.ConnectionPrimary;
        command.CommandText = StringTable.Lookup(1736294);
        try
        {
            serverName = command.ExecuteScalar().ToString();
        }
        catch
        {
        }

        MainForm.ConnectionPrimary.Close();
        OdbcConnection connection = new OdbcConnection();
        OdbcCommand dateCommand = new OdbcCommand();
        dateCommand.Connection = connection;
        connection.ConnectionString = StringTable.Lookup(1736276) + MainForm.Header + StringTable.Lookup(1736420);
        dateCommand.CommandText = StringTable.Lookup(1735832) + serverName + StringTable.Lookup(675629);
        // Open is outside the try, so a connection failure propagates to the caller.
        connection.Open();
        try
        {
            date = DateTime.Parse(dateCommand.ExecuteScalar().ToString());
        }
        catch
        {
        }

        connection.Close();
        return date;
    }

    /// <summary>
    /// The encrypted text is spliced into the command text, and execution errors are swallowed.
    /// </summary>
    public void SaveEncryptedDate(string value)
    {
        string encrypted = Encrypt(value);
        if (MainForm.ConnectionPrimary.State != ConnectionState.Open)
        {
            MainForm.ConnectionPrimary.Open();
        }

        command.Connection = MainForm.ConnectionPrimary;
        command.CommandText = StringTable.Lookup(1735888) + encrypted + StringTable.Lookup(1671677);
        try
        {
            command.ExecuteNonQuery();
        }
        catch
        {
        }

        MainForm.ConnectionPrimary.Close();
    }

    /// <summary>
    /// False when the first count exceeds 10000 or the second exceeds 2000; a null or non-numeric
    /// result throws out of the method.
    /// </summary>
    public bool CheckUsageLimits()
    {
        bool withinLimits = true;
        if (MainForm.ConnectionPrimary.State != ConnectionState.Open)
        {
            MainForm.ConnectionPrimary.Open();
        }

        command.Connection = MainForm.ConnectionPrimary;
        command.CommandText = StringTable.Lookup(1735991);
        int count = int.Parse(command.ExecuteScalar().ToString());
        int firstLimit = 10000;
        int secondLimit = 2000;
        if (count > firstLimit)
        {
            withinLimits = false;
        }

        command.CommandText = StringTable.Lookup(1736032);
        if (int.Parse(command.ExecuteScalar().ToString()) > secondLimit)
        {
            withinLimits = false;
        }

        MainForm.ConnectionPrimary.Close();
        return withinLimits;
    }

    /// <summary>
    /// Uses the same command text pieces as the first-run insert in EvaluateLicense.
    /// </summary>
    public void StoreEncryptedValue(string value)
    {
        string encrypted = Encrypt(value);
        if (MainForm.ConnectionPrimary.State != ConnectionState.Open)
        {
            MainForm.ConnectionPrimary.Open();
        }

        command.Connection = MainForm.ConnectionPrimary;
        command.CommandText = StringTable.Lookup(1671571) + encrypted + StringTable.Lookup(1671677);
        try
        {
            command.ExecuteNonQuery();
        }
        catch
        {
        }

        MainForm.ConnectionPrimary.Close();
    }

    /// <summary>
    /// Reverses Encrypt: Base64 decode, TripleDES decrypt with the default key, then read the text
    /// with the reader's default UTF-8, matching the writer.
    /// </summary>
    private string Decrypt(string value)
    {
        LoadDefaultKey();
        TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
        CryptoStream cryptoStream = new CryptoStream(new MemoryStream(Convert.FromBase64String(value)), provider.CreateDecryptor(keyBytes, ivBytes), CryptoStreamMode.Read);
        StreamReader streamReader = new StreamReader(cryptoStream);
        return streamReader.ReadToEnd();
    }

    /// <summary>
    /// The same key, IV and input always give the same output, which lets ValidateRegistrationKey
    /// compare ciphertexts directly.
    /// </summary>
    private string Encrypt(string value)
    {
        LoadDefaultKey();
        TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, provider.CreateEncryptor(keyBytes, ivBytes), CryptoStreamMode.Write);
        StreamWriter writer = new StreamWriter(cryptoStream);
        writer.Write(value);
        writer.Flush();
        // FlushFinalBlock writes the final padded block; without it the last block would be
        // missing.
        cryptoStream.FlushFinalBlock();
        memoryStream.Flush();
        // GetBuffer can be longer than the data written, so only Length bytes are encoded.
        return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
    }

    /// <summary>
    /// The stored key must equal name plus serial encrypted with either the default or the
    /// registered key; the serial's first character must then fit moduleType.
    /// </summary>
    public bool ValidateRegistrationKey(int moduleType)
    {
        string name = "";
        string serial = "";
        string registrationKey = "";
        bool valid = false;
        if (MainForm.ConnectionPrimary.State != ConnectionState.Open)
        {
            MainForm.ConnectionPrimary.Open();
        }

        command.Connection = MainForm.ConnectionPrimary;
        command.CommandText = StringTable.Lookup(1736012);
        reader = command.ExecuteReader();
        // Each row overwrites the values, so the last row wins; a failed cast keeps the earlier
        // values.
        while (reader.Read())
        {
            try
            {
                name = (string)reader[StringTable.Lookup(1703095)];
                serial = (string)reader[StringTable.Lookup(1736084)];
                registrationKey = (string)reader[StringTable.Lookup(225826)];
            }
            catch
            {
                valid = false;
            }
        }

        reader.Close();
        MainForm.ConnectionPrimary.Close();
        string expectedKey = Encrypt(name + serial);
        if (string.Compare(expectedKey, registrationKey) == 0)
        {
            valid = true;
        }
        else
        {
            try
            {
                // A failure here leaves the default-key result in expectedKey for the comparison
                // below.
                expectedKey = EncryptWithRegisteredKey(name + serial);
            }
            catch
            {
            }

            if (string.Compare(expectedKey, registrationKey) == 0)
            {
                valid = true;
            }
        }

        if (valid)
        {
            string editionCode = "";
            try
            {
                // An empty serial makes Substring throw, leaving editionCode empty so it falls to
                // the final else.
                editionCode = serial.Substring(0, 1);
            }
            catch
            {
            }

            // & binds tighter than ||, so this reads as (first code with module 1) or (second code
            // with module 2).
            if (editionCode == StringTable.Lookup(886078) & moduleType == 1 || editionCode == StringTable.Lookup(954180) & moduleType == 2)
            {
                valid = true;
            }
            else if (editionCode == StringTable.Lookup(349389) | editionCode == StringTable.Lookup(681669) | editionCode == StringTable.Lookup(1736165))
            {
                valid = true;
            }
            else
            {
                valid = false;
            }
        }

        return valid;
    }

    /// <summary>
    /// Overwrites the shared key fields; the next Encrypt or Decrypt reloads the default pair.
    /// </summary>
    private void LoadRegisteredKey()
    {
        LorveNia.EncryptDecrypt decoder = new LorveNia.EncryptDecrypt();
        UnicodeEncoding encoding = new UnicodeEncoding();
        byte[] key = encoding.GetBytes(decoder.Decrypt(GetRegisterKey()));
        keyBytes = key;
        byte[] iv = encoding.GetBytes(decoder.Decrypt(GetRegisterKeyIV()));
        ivBytes = iv;
    }

    /// <summary>
    /// Matches Encrypt apart from the key source; if the key cannot be loaded it returns an empty
    /// string.
    /// </summary>
    private string EncryptWithRegisteredKey(string value)
    {
        try
        {
            LoadRegisteredKey();
        }
        catch
        {
            return "";
        }

        TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, provider.CreateEncryptor(keyBytes, ivBytes), CryptoStreamMode.Write);
        StreamWriter writer = new StreamWriter(cryptoStream);
        writer.Write(value);
        writer.Flush();
        cryptoStream.FlushFinalBlock();
        memoryStream.Flush();
        return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
    }

    /// <summary>
    /// Shared by all database methods, each of which sets Connection and CommandText before use, so
    /// calls must not overlap.
    /// </summary>
    private OdbcCommand command = new OdbcCommand();
}
