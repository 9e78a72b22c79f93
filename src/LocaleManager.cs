/*
 * Loads a semicolon-separated localisation table from a text stream and looks strings up in it by
 * language and by key. Read must run first, because it fills the jagged table that the index and
 * lookup methods scan. Read also disposes the reader it is given, so the caller cannot use that
 * reader afterwards.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Resources;

public class LocaleManager
{
	private int    m_nLanguages;
	private string m_sSrcFileName;
	/// <summary>
	/// Row 0 is the first data line and serves as the language header; column 0 of each row holds
	/// that entry's key.
	/// </summary>
	private string[][] m_Table;

	private DateTime m_oInputDate;

	public LocaleManager()
	{
		m_nLanguages   = 0;
		m_sSrcFileName = null;
		m_Table        = null;
	}

	public int GetLanguageIndex(string lang)
	{
		int nLanguageIndex = -1;
		for(int l=0; l<m_Table[0].Length; l++)
			if(m_Table[0][l] == lang)
				return l;

		return nLanguageIndex;
	}

	public int GetLocaIndex(string sLoca)
	{
		int nLocaIndex = -1;
		for(int p=0; p<m_Table.Length; p++)
			if(m_Table[p] != null && m_Table[p][0] == sLoca)
				return p;

		return nLocaIndex;
	}

	/// <summary>
	/// Returns "ERR" when GetLocaIndex found no key, so a missing key shows up as text instead of
	/// an exception.
	/// </summary>
	public string GetLoca(int langIndex, int locaIndex)
	{
		if(locaIndex == -1)
			return "ERR";

		return m_Table[locaIndex][langIndex];
	}

	public void Read(StreamReader srcFile)
	{

		// Get Header
	    m_nLanguages = Int32.Parse(srcFile.ReadLine());
		int nLocas   = Int32.Parse(srcFile.ReadLine());

		// Create Table
		string sLine;
		int nLocaCounter = 0;
		// The second header line sets the row count; for example, 2 gives two rows, filled in file
		// order.
		m_Table = new string[nLocas][];

		// Read Languages
		while((sLine = srcFile.ReadLine()) != null)
		{
			// Each line becomes one row, so column positions line up with the language names in
			// row 0.
			string[] spl = sLine.Split(new char[]{';'});
			m_Table[nLocaCounter++] = spl;
		}

		srcFile.Dispose();
	}

	// Validation functions
	private bool ValidateID(string sID)
	{
		return sID != "" && sID != "NOT USED";
	}

	private bool ValidateLanguage(string sLan)
	{
		return sLan != "" && sLan != ".PAF" && sLan != "TIME CONSTRAINT";
	}


}
