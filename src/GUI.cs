/*
 * Reads a language file into two string grids, one for labels and one for messages, and returns an
 * entry with its '$' markers filled from parameters. LoadMessages must succeed before GetMessage
 * is used; until then GetMessage shows an error box and returns "...". A row is the order of a
 * line among lines with the same letter, and a column is a language.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace MosariZer
{
	internal class GUI
	{
		/// <summary> This is one double array to store the interface labels. </summary>
		string[,] txt_gui;
		/// <summary> This is one double array to store the messages. </summary>
		string[,] txt_mes;
		string errstr = "Bazinga!";
		/// <summary>
		/// Switches the debug output of GetMessage on or off.
		/// </summary>
		bool B_diagn = true;

		/// <summary> This is an initialisation method for the messages. </summary>
		public bool LoadMessages(string filename)
		{
			#region declarations
			string temp;
			string[] array, texts;
			char delim = '#';
			char delim2 = ';';
			StreamReader sr = null;
			#endregion
			try
			{
				
				#region determine dim
				int dimgui = 0;
				int dimmes = 0;
				int dimlang = 0;
				
				sr = new StreamReader( File.OpenRead( filename ) );
				while( !sr.EndOfStream )
				{
					temp = sr.ReadLine();
					// Lines starting with '#' are skipped; an empty line throws here and the whole
					// load fails.
					if(temp[0] != '#')
					{
						// Languages are counted once, on the first M or G line, by splitting the
						// whole line, so "G#Datei;File" gives 2.
						if(dimgui == 0 && dimmes == 0)
						{
							texts = temp.Split( delim2 );
							dimlang = texts.Length;
						}
						array = temp.Split( delim );
						
						switch(array[0][0])
						{
							case 'M':
								dimmes++;
								break;
							case 'G':
								dimgui++;
								break;
						}
					}
				}
				sr.Close();
				#endregion
				#region array filling
				sr = new StreamReader( File.OpenRead( filename ) );
				#region array allocation
				txt_gui = new string[dimgui, dimlang];
				txt_mes = new string[dimmes, dimlang];
				#endregion
				dimgui = 0;
				dimmes = 0;
				while( !sr.EndOfStream )
				{
					temp = sr.ReadLine();
					if(temp[0] != '#')
					{
						array = temp.Split( delim );
						texts = array[1].Split( delim2 );
						
						switch(array[0][0])
						{
							case 'M':
								// Each line needs at least dimlang texts after the '#'; fewer make
								// the load fail, and extra ones are dropped.
								for(int i=0; i < dimlang; i++)
									txt_mes[dimmes, i] = texts[i];
								
								dimmes++;
								break;
							case 'G':
								for(int i=0; i < dimlang; i++)
									txt_gui[dimgui, i] = texts[i];
								
								dimgui++;
								break;
						}
					}
				}
				sr.Close();
				sr.Dispose();
				#endregion
				return true;
			}
			catch
			{
				// The reader that a bad line left open is closed.
				if(sr != null)
					sr.Close();
				MessageBox.Show("Konnte Sprachdatei "+filename+" nicht laden./ Could not load language file "+filename+".", errstr);
				return false;
			}
		}
		
		#region get messages
		/// <summary>
		/// Example: "Datei $ fehlt" with { "a.png" } gives "Datei a.png fehlt"; parameters beyond
		/// the number of markers are ignored.
		/// </summary>
		public string GetMessage(bool GUI, int LangID, int MessID, object[] parameter = null)
		{
			int count = 0, pos;

			string mess = "...", filled;
			char marker = '$';
			
			try
			{
				if( GUI )
					mess = txt_gui[MessID, LangID];
				else
					mess = txt_mes[MessID, LangID];
				
				// This loop only counts markers and cuts mess down while doing so, so the entry is
				// read again below.
				pos = mess.IndexOf( marker );
				
				while(pos != -1)
				{
					count++;
					mess = mess.Substring( pos + 1 );
					pos = mess.IndexOf( marker );
				}
				if( GUI )
					mess = txt_gui[MessID, LangID];
				else
					mess = txt_mes[MessID, LangID];
				
				// With fewer parameters than markers, the last markers stay as '$'.
				if(parameter != null && count > parameter.Length)
				{
					count = parameter.Length;
					Debug.WriteLineIf( B_diagn, "GUI:GetMessage: Falsche Parameterzahl übergeben." );
				}
				// Each search starts behind the text filled in before, so a '$' in a parameter
				// is not taken for a marker.
				pos = 0;
				for(int i=0; i < count; i++)
				{
					pos = mess.IndexOf( marker, pos );
					filled = mess.Substring( 0, pos ) + parameter[i].ToString();
					mess = filled + mess.Substring( pos + 1 );
					pos = filled.Length;
				}
			}
			catch
			{
				MessageBox.Show("Meldungen und GUI Beschriftugnen wurden noch nicht geladen.", errstr);
			}
			return mess;
		}
		#endregion
	}
}
