/*
 * Holds the program's default folders, database connection settings, palette and fit choice, and
 * saves and loads them as a text preferences file in an MDAccess folder. InitKeyWords must run
 * before Read or WritePreferencesFile, since both rely on the keyword arrays it fills. Each
 * setting is one line: a keyword ending in "=" followed by its value. Read takes lines through
 * ReadRec and assigns fields by keyword until it meets /End= or runs out of lines. The data-source
 * connection works differently: its keyword line is followed by ten bare lines, which
 * WriteDefInputSqlDataSourceDBI writes and ReadDataSourceDBI reads back in the same order.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

using System.Windows.Forms;

using MDGenSubs;

public class PrefClass
{
	/// <summary>
	/// Full path of the preferences file, set by the constructor; Write does nothing when it is
	/// empty.
	/// </summary>
	public string PreferencesFile;

    public string DefSFDir = "";
	public string DefEtdDir = "";
	public string DefMDA_DB_Dir = "";
    public string DefExDir = "";
    public string DefTmpDir = "";

    public string DefMDASqlServerServer = "";
    public string DefMDASqlServerDatabase = "";

    public string DefMDAAccessDatabase = "";

	public string DefDataSourceDir = "";

    public string DefPicturesDir = "";

	/// <summary>
	/// KeyWordsI keeps the keywords at fixed indexes 1 to 16 and is used for writing. KeyWords is
	/// the copy handed to GSubs.SortCWB and searched by ReadRec. IKeyWordCode links a KeyWords
	/// position back to its KeyWordsI index.
	/// </summary>
	public string[] KeyWordsI;
	public string[] KeyWords;
	public int[] IKeyWordCode;
	public int NKeyWords = 16;

	private string SRLine;
	/// <summary>
	/// Reader shared by Read, ReadRec and ReadDataSourceDBI; it is only open while Read runs.
	/// </summary>
	private StreamReader SR;

	/// <summary>
	/// Connection settings saved as the ten unkeyed lines after /DefDataSourceDBI=.
	/// </summary>
	public clsDBAccessInfo DefSDSDBI = new clsDBAccessInfo();
	public bool bUseDefSqlDataSource;
   
	/// <summary>
	/// Filled on reading from the SQL Server server, database, Access file and database type
	/// keywords; only its database type is written back.
	/// </summary>
	public clsDBAccessInfo DefMDADBI = new clsDBAccessInfo();

	public bool bPreferencesFileExists;

	public bool bSetNoFit;
	public int IPalette;

	//**************************************************************************
	public PrefClass() : base()
	{
		string PrefDir;
		// The preferences folder sits at the root of the program's drive, e.g. a program in
		// C:\Apps\MDA uses C:\MDAccess (see DriveRoot). If it cannot be created, the path is still
		// used and writing later fails.
		PrefDir = DriveRoot() + "MDAccess";
		CreateFolder(ref PrefDir, PrefDir);
		PreferencesFile = PrefDir + "\\MDAPreferences.txt";

		// Default temp folder, replaced by Read when the file has /Tmp_Directory=.
		DefTmpDir = Application.StartupPath;

	}


	/// <summary>
	/// Where the MDAccess folders go: the root of the program's drive; on Linux, whose root "/" a
	/// user cannot write, the home folder.
	/// </summary>
	public static string DriveRoot()
	{
		return Path.DirectorySeparatorChar == '/' ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/" : Path.GetPathRoot(Application.StartupPath);
	}

	public void InitKeyWords()
	{
		int I;
		int NKeyWordsL;

		NKeyWordsL = 1;

		// Sized NKeyWords + 1, so 17 slots for 16 keywords: indexes run from 1 to 16 and slot 0
		// stays empty.
		KeyWordsI = new string[((NKeyWords + 1) - 1 + 1)];
		KeyWords = new string[((NKeyWords + 1) - 1 + 1)];
		IKeyWordCode = new int[((NKeyWords + 1) - 1 + 1)];

		KeyWordsI[1] = "/SaveFile_Directory="; 
		KeyWordsI[2] = "/End=";
		KeyWordsI[3] = "/DB_Directory=";
		KeyWordsI[4] = "/Excel_Directory=";
		KeyWordsI[5] = "/POD=";
        KeyWordsI[6] = "/Tmp_Directory=";
        KeyWordsI[7] = "/DefSqlServerServer=";
        KeyWordsI[8] = "/DefSqlServerDatabase=";
		KeyWordsI[9] = "/Etd_SaveFile_Directory=";
		KeyWordsI[10] = "/Data_Source_Directory=";
        KeyWordsI[11] = "/Pictures_Directory=";
        KeyWordsI[12] = "/DefPalette=";
		KeyWordsI[13] = "/DefNoFit=";
		KeyWordsI[14] = "/DefDataSourceDBI=";
		KeyWordsI[15] = "/DefMDAAccessDatabase=";
		KeyWordsI[16] = "/DefMDADatabaseType=";

		// IKeyWordCode starts as the identity index, so whatever order GSubs.SortCWB leaves
		// KeyWords in, ReadRec can still map a found position back to the KeyWordsI number.
		for (I = 1; I <= NKeyWords; I++)
		{
			KeyWords[I] = KeyWordsI[I];
			IKeyWordCode[I] = I;
		}

		GSubs.SortCWB(ref KeyWords, ref KeyWords, ref IKeyWordCode, ref NKeyWords, ref NKeyWordsL);

	}

	//**************************************************************************
	bool ReadRec (ref string SRLine, ref string Keyword, ref string Valu, ref int ICurKeyWord)
	{
		int NCurSect = 0;
		int I = 0;
		int NGlbGen = -1;

		// A false return, at end of file or on a blank line, is counted by Read's retry loop
		// rather than treated as a record.
		SRLine = SR.ReadLine();
		if (SRLine == null)
		{
			return false;
		}

		if (SRLine.Length == 0)
		{
			return false;
		}

		// The keyword runs up to and including the first "=", and the value, which may itself
		// contain "=", is everything after it. A line ending in "=" gives an empty value.
		I = SRLine.IndexOf("=");
		if (SRLine.StartsWith("/") && I > 0)
		{
			// For example, "/DefPalette=3" gives Keyword "/DefPalette=" and Valu "3".
			Keyword = SRLine.Substring(0, (I + 1));

            Valu = "";
            if (SRLine.Length > (I + 1))
            {
                Valu = SRLine.Substring(I + 1);
            }

            GSubs.SrchCL(ref Keyword, ref KeyWords, ref NKeyWords, ref NCurSect, ref ICurKeyWord, ref NGlbGen);
			// A zero NCurSect sets ICurKeyWord to 0. Otherwise the position returned in
			// ICurKeyWord is translated through IKeyWordCode into the KeyWordsI index.
			if (NCurSect == 0)
			{
				ICurKeyWord = 0;
			}
			else
			{
				ICurKeyWord = IKeyWordCode[ICurKeyWord];
			}
		}

		return true;

	}


	//**************************************************************************
	public void Write()
	{

		// WritePreferencesFile reports failure only as false, so the message box here is the
		// user's only notice.
		if (PreferencesFile.Length == 0)
		{
			return;
		}

		if (! WritePreferencesFile())
		{
            MessageBox.Show("Preferences File could not be written." + GSubs.GC.CRLF + GSubs.GC.CRLF + PreferencesFile, "Preferences File Problem");
		}

	}

	//**************************************************************************
	public bool CreateFolder(ref string strPrefDir, string strSetting)
	{
		DirectoryInfo di;

		//see if it exists

		if (strSetting.Trim().Length == 0)
		{
			return false;
		}
		if (Directory.Exists(strSetting))
		{
			strPrefDir = strSetting;
			return true;
		}

		try
		{
			// CreateDirectory also makes any missing parent folders, and strPrefDir then receives
			// the full path.
			di = Directory.CreateDirectory(strSetting);
			strPrefDir = di.FullName;
			return true;
		}
		catch (Exception ex)
		{
			MessageBox.Show("Folder: " + strSetting + " could not be created." + GSubs.GC.CRLF + GSubs.GC.CRLF + ex.Message);
			return false;
		}
	}

	//***************************************************************
	public bool WritePreferencesFile()
	{
		StreamWriter Sw;

		// Any exception, including KeyWordsI not yet filled by InitKeyWords, makes this return
		// false so that Write can report it.
		try
		{
			if (File.Exists(PreferencesFile))
			{
				File.Delete(PreferencesFile);
			}
			Sw = new StreamWriter(PreferencesFile);
            
            Sw.WriteLine(KeyWordsI[1] + DefSFDir);
			Sw.WriteLine(KeyWordsI[3] + DefMDA_DB_Dir);
			Sw.WriteLine(KeyWordsI[4] + DefExDir);
            Sw.WriteLine(KeyWordsI[6] + DefTmpDir);
            Sw.WriteLine(KeyWordsI[7] + DefMDASqlServerServer);
            Sw.WriteLine(KeyWordsI[8] + DefMDASqlServerDatabase);
			Sw.WriteLine(KeyWordsI[9] + DefEtdDir);
			Sw.WriteLine(KeyWordsI[10] + DefDataSourceDir);
            Sw.WriteLine(KeyWordsI[11] + DefPicturesDir);
            Sw.WriteLine(KeyWordsI[12] + IPalette.ToString());
			Sw.WriteLine(KeyWordsI[13] + bSetNoFit.ToString());
			// This keyword line carries no value; the connection block follows it directly.
			Sw.WriteLine(KeyWordsI[14]);
			WriteDefInputSqlDataSourceDBI(Sw);
			Sw.WriteLine(KeyWordsI[15] + DefMDAAccessDatabase);
			Sw.WriteLine(KeyWordsI[16] + DefMDADBI.IDatabaseType.ToString());
			
            // /End= is written last, so Read stops at this line.
            Sw.WriteLine(KeyWordsI[2]);

			Sw.Close();

		}
		catch
		{
			return false;
		}

		return true;

	}

	//**************************************************************
	public void WriteDefInputSqlDataSourceDBI(StreamWriter Sw)
	{
		// The order must match ReadDataSourceDBI line for line. Booleans are written as True or
		// False, which Convert.ToBoolean reads back.
		Sw.WriteLine(bUseDefSqlDataSource.ToString());
		Sw.WriteLine(DefSDSDBI.IDatabaseType.ToString());
		Sw.WriteLine(DefSDSDBI.strDbFile);
		Sw.WriteLine(DefSDSDBI.strServer);
		Sw.WriteLine(DefSDSDBI.strDatabase);
		Sw.WriteLine(DefSDSDBI.strUsername);
		// The password is kept encrypted for the current Windows user (DPAPI), not as plain text.
		Sw.WriteLine(Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(DefSDSDBI.strPassword), null, DataProtectionScope.CurrentUser)));
		Sw.WriteLine(DefSDSDBI.IAuthType.ToString());
		Sw.WriteLine(DefSDSDBI.strDefQuery);
		Sw.WriteLine(DefSDSDBI.strExcelFile);
	}

	public void ReadDataSourceDBI(StreamReader SR)
	{
		SRLine = SR.ReadLine();
		// A value that fails to convert leaves the field at its previous value.
		try
		{
			bUseDefSqlDataSource = Convert.ToBoolean(SRLine);
		}
		catch
		{
		}

		SRLine = SR.ReadLine();
		try
		{
			DefSDSDBI.IDatabaseType = Convert.ToInt32(SRLine);
		}
		catch
		{
		}

		SRLine = SR.ReadLine();
		DefSDSDBI.strDbFile = SRLine;

		SRLine = SR.ReadLine();
		DefSDSDBI.strServer = SRLine;

		SRLine = SR.ReadLine();
		DefSDSDBI.strDatabase = SRLine;

		SRLine = SR.ReadLine();
		DefSDSDBI.strUsername = SRLine;

		SRLine = SR.ReadLine();
		DefSDSDBI.strPassword = SRLine;
		// A file written before the password was encrypted holds it as plain text, which stays.
		try
		{
			// A value protected by another Windows user also fails to unprotect and stays as its
			// Base64 text.
			DefSDSDBI.strPassword = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(SRLine), null, DataProtectionScope.CurrentUser));
		}
		catch
		{
		}

		SRLine = SR.ReadLine();
		try
		{
			DefSDSDBI.IAuthType = Convert.ToInt32(SRLine);
		}
		catch
		{
		}

		SRLine = SR.ReadLine();
		DefSDSDBI.strDefQuery = SRLine;

		SRLine = SR.ReadLine();
		DefSDSDBI.strExcelFile = SRLine;

	}

	//***************************************************************
	public void Read() //***************************************************************
	{
		string Keyword = "";
		string Valu = "";
		int ICurKeyWord = 0;
		int I = 0;

		// With no file, every field keeps its default.
		if (!File.Exists(PreferencesFile))
		{
			return;
		}

		Cursor.Current = Cursors.WaitCursor;
		SR = new StreamReader(PreferencesFile);

		bool tempForEndVar = false;
		do
		{
			I = 0;
			// Blank lines and end of file make ReadRec return false, and this loop retries. After
			// 100 such results in a row reading stops, which is how a file without /End= ends.
			while (!ReadRec(ref SRLine, ref Keyword, ref Valu, ref ICurKeyWord) &&
                    tempForEndVar == false)
			{
				I++;
				if (I == 100)
				{
					tempForEndVar = true;
				}
			}
			if (tempForEndVar)
			{
				break;
			}


            // A conversion error shows a message and reading goes on with the next line; the field
            // keeps its value.
            try
            {
                switch (Keyword)
                {

                    case "/End=":
                        tempForEndVar = true;
                        break;
                    case "/SaveFile_Directory=":
                        DefSFDir = Valu;
                        break;
                    case "/DB_Directory=":
                        DefMDA_DB_Dir = Valu;
                        break;
                    case "/Excel_Directory=":
                        DefExDir = Valu;
                        break;
                    case "/Tmp_Directory=":
                        DefTmpDir = Valu;
                        break;
                    case "/DefSqlServerServer=":
                        DefMDASqlServerServer = Valu;
                        DefMDADBI.strServer = DefMDASqlServerServer;
                        break;
                    case "/DefSqlServerDatabase=":
                        DefMDASqlServerDatabase = Valu;
                        DefMDADBI.strDatabase = DefMDASqlServerDatabase;
                        break;
                    case "/DefMDAAccessDatabase=":
                        DefMDAAccessDatabase = Valu;
                        DefMDADBI.strDbFile = Valu;
                        break;
                    case "/Etd_SaveFile_Directory=":
                        DefEtdDir = Valu;
                        break;
                    case "/Data_Source_Directory=":
                        DefDataSourceDir = Valu;
                        break;
                    case "/Pictures_Directory=":
                        DefPicturesDir = Valu;
                        break;
                    case "/DefPalette=":
                        IPalette = System.Convert.ToInt32(Valu);
                        break;
                    case "/DefNoFit=":
                        bSetNoFit = System.Convert.ToBoolean(Valu);
                        break;
                    case "/DefDataSourceDBI=":
                        // ReadDataSourceDBI takes the next ten lines directly from SR, so they
                        // never reach this switch as keywords.
                        ReadDataSourceDBI(SR);
                        break;
                    case "/DefMDADatabaseType=":
                        DefMDADBI.IDatabaseType = System.Convert.ToInt32(Valu);
                        break;

                }
            }
			catch(Exception ex)
			{
                MessageBox.Show("Problem encountered reading Preferences File: " + GSubs.GC.CRLF + GSubs.GC.CRLF + PreferencesFile + GSubs.GC.CRLF + GSubs.GC.CRLF + ex.Message, "Preferences File Read Exception");
			}
		} while (!tempForEndVar);

		// The wait cursor set above is restored after the reader closes.
		SR.Close();

		Cursor.Current = Cursors.Default;
	}
}
