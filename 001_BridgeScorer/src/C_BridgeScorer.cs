/*
 * Shared static state for the scorer: lists of events, sections and SIM pairs, and the lowest and
 * highest section IDs, which are recomputed from the section list. GapEliminator picks the
 * smallest unused positive section ID and refreshes that range afterwards. GetRegisteredSIMs
 * fetches a list over HTTP and passes the response text to a callback unless the text reports a
 * failure.
 */
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Bridge_Scorer;

[ SupportedOSPlatform( "windows" )]
public static class C_BridgeScorer
{
	public static int ComputerID { get; set; }
	public static List<C_Event> Events;
	public static System.Windows.Forms.Form CurrentActiveForm = null;
	public static int LowestSectionID  { get; set; }
	public static int HighestSectionID { get; set; }
	public static List<C_Section> Sections;
	public static int ResultId { get; set; } = 0;

	public static List<C_SIMPair> SIMs;

	static C_BridgeScorer()
	{
		Events			= [];
		Sections		= [];
		SIMs			= [];
		LowestSectionID	= 10000;
		HighestSectionID= 0;
	}

	public static int GapEliminator(int CurrentID)
	{
		int i;
		int ID				= CurrentID;

		// Uses the cached HighestSectionID from before the refresh. With sections 1, 2 and 4 it
		// returns 3. With sections 1, 2 and 3 no gap exists, so CurrentID comes back unchanged.
		for( i = 1; i <= HighestSectionID; i++ )
		{
			int x;
			for ( x = 0; x < Sections.Count; x++ )
			{
				if( i == Sections[ x ].ID )
				{
					break;
				}
			}
			
			if( x == Sections.Count )
			{
				ID = i;
				break;
			}
		}
		UpdateHiAndLowSectionIDs();
		
		return( ID );
	}

	public static async void GetRegisteredSIMs( Action<string> SuccessFunct )
	{
		C_HttpClient Http					= new C_HttpClient();
		
		String		URL				= Properties.Settings.Default.EBUGetSIMsURL;
		// Basic authorization value: base64 of the UTF-8 bytes of "club:password".
		string		AuthHeaderValue	= System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes( C_Settings.EbuClubNumber + ":" + C_Settings.EbuPassword ));
		HttpResponseMessage? Response;

		try
		{
			C_HistoryLog.Log( "C_BridgeScorer.GetRegisteredSIMs - Requesting list of forthcoming SIM Pairs events" );
			Response = await Http.SendGetRequest( S_Globals.RemoteRequestType.EBUGetSIMPairs, URL, AuthHeaderValue );
			if( Response == null ) return;

			Response.EnsureSuccessStatusCode();
			Http.Response = await Http.ReceiveHttpResponse( Response, S_Globals.RemoteRequestType.EBUGetMemberName );

			if( !string.IsNullOrEmpty( Http.Response ) )          // just in case we got a 0-length file - should not happen
			{
                string t = Http.Response.ToLower();
                int failIndex = t.IndexOf( "failure\":" );
                if ( failIndex > 0 )
                {
                    int procTimeIndex = t.IndexOf( "process_time" );
                    // When "process_time" is absent, the +3 here cancels the -13 below, so the
                    // error text runs to the end of the response.
                    if( procTimeIndex == -1 ) procTimeIndex = Http.Response.Length + 3;
                    // Starts 10 characters after the "failure": match and stops 3 characters
                    // before "process_time".
                    string errortext = Http.Response.Substring( failIndex + 10, ( procTimeIndex - failIndex - 13 ) );
                    C_HistoryLog.Log( "C_BridgeScorer.GetRegisteredSIMs - Error getting the list of forthcoming SIMs: " + errortext, true, true, System.Drawing.Color.Red );
                    return;
                }
				SuccessFunct( Http.Response );
			}
		}
		catch( Exception e )
		{
			// Exceptions land here, including a non-success status from EnsureSuccessStatusCode.
			// The method is async void, so callers cannot observe them.
			C_HistoryLog.Log( "C_BridgeScorer.GetRegisteredSIMs- Failed retrieve the list of forthcoming SIMs: " + e.Message, true, true, System.Drawing.Color.Red );
		}
	}

	public static void UpdateHiAndLowSectionIDs()
	{
		// Reset values so the first section counted replaces both bounds.
		LowestSectionID		= 10000;
		HighestSectionID	= 0;
		for( int i = 0; i < Sections.Count; i++ )
		{
			// ID 1000 is left out of the range.
			if( Sections[ i ].ID != 1000 )
			{
                if( Sections[ i ].ID > HighestSectionID )
                {
                    HighestSectionID = Sections[ i ].ID;
                }

                if( Sections[ i ].ID < LowestSectionID )
                {
                    LowestSectionID = Sections[ i ].ID;
                }
            }
		}
	}
}
