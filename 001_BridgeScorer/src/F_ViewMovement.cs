/*
 * Shows a section's movement on four tabs: an overview of counts, relays, shared boards, a missing
 * pair and arrow switches; a per-round grid of seatings and board sets; per-table player
 * instructions; and the movement's library entry. For an editable, not yet started, single-winner
 * section it also lets the user toggle arrow switches. An edit works on a deep copy appended to
 * the section's Movements list, with the first entry left as the original, so a count above one
 * means an edit is pending. Accept keeps only the last copy for this session. Save also writes the
 * movement file and its index line, and Cancel drops every copy. SetupMovementForm rebuilds every
 * tab after each of these steps.
 */
using System.Text;

namespace Bridge_Scorer;

[System.Runtime.Versioning.SupportedOSPlatform("windows")]
/// <summary>
/// Form to view Movements and their details.
/// </summary>
public partial class F_ViewMovement : Form
  {
  /// <summary>
  /// Section that owns the movement; its Movements list holds the original at index 0 and any
  /// edited copy after it.
  /// </summary>
  C_Section ThisSection;
  /// <summary>
  /// Movement being shown; it is repointed to the last list entry while an edit is open and back to
  /// index 0 on cancel.
  /// </summary>
  C_Movement ThisMovement;
  /// <summary>
  /// When false, double-clicks on the Details grid are ignored and the Edit menu stays disabled.
  /// </summary>
  private bool IsEditable;
  /// <summary>
  /// Check state captured when the arrow-switch box gets focus; CheckedChanged puts it back, so the
  /// user cannot change the box.
  /// </summary>
  private CheckState Switched;
  /// <summary>
  /// Set while SetupArrowSwitch fills the arrow-switch area, so CheckedChanged lets programmatic
  /// changes through.
  /// </summary>
  private bool bUpdatingForm;

  /// <summary>
  /// Keeps the movement and its section and records whether edits are allowed; the form is filled
  /// later in Load, not here.
  /// </summary>
  public F_ViewMovement( C_Movement thisMovement, bool isEditable )
    {
    // Must come before any use of the controls, including the Mono handler hooked below.
    InitializeComponent();
    ThisMovement = thisMovement;
    ThisSection = ThisMovement.Section;
    IsEditable = isEditable;
    bUpdatingForm = false;
    // Mono raises CellDoubleClick for cells only, so a double-click on a round's header is passed
    // on as Windows passes it: column -1
    if ( Type.GetType( "Mono.Runtime" ) != null )
      DGV_MvmtDetails.MouseDoubleClick += ( s, e ) =>
        {
        // Only a hit on a row header is forwarded; it reaches the shared handler with column -1,
        // the same case Windows reports, which toggles every table in that round.
        if ( DGV_MvmtDetails.HitTest( e.X, e.Y ) is { Type: DataGridViewHitTestType.RowHeader } Hit )
          DGV_MvmtDetails_CellDoubleClick( s, new DataGridViewCellEventArgs( -1, Hit.RowIndex ) );
        };
    }
  //**************************************************************************
  //
  // Movement Details
  //
  //**************************************************************************
  private void F_ViewMovement_Activated( object? sender, EventArgs e )
    {
    // Registers this form as the current one; other forms such as F_MovementCards use it as their
    // reference when they open.
    C_BridgeScorer.CurrentActiveForm = this;

    // Hints only apply when arrow switches can be edited, which the double-click handler allows
    // just for single-winner events.
    if ( IsEditable && ThisSection.Event.NbrWinners == 1 )
      {
      // Index 1 is the Details tab, the only place where a double-click toggles switches.
      if ( tabControl1.SelectedIndex == 1 )
        {
        // Details Tab
        Sl_Hint.Text = "Double click on a Round or Arrow Switch cell to toggle the Arrow Switch settings";
        }
      else
        {
        Sl_Hint.Text = "Select the 'Details' tab to edit the Movement's settings";
        }
      }
    else
      {
      // Clears any stale hint so a read-only view shows an empty status bar.
      Sl_Hint.Text = string.Empty;
      }
    Sl_Hint.ForeColor = Color.Blue;
    SS_MovementDetailsHint.Update();
    }

  /// <summary>
  /// Load runs before Activated, so at this point CurrentActiveForm is still the form that opened
  /// this one. The window is offset from that form, and the title is set before the tabs are
  /// filled.
  /// </summary>
  private void F_ViewMovement_Load( object? sender, EventArgs e )
    {
    C_HistoryLog.Log("F_ViewMovement.F_ViewMovement_Load - IsEditable = " + $"{IsEditable}");

    // Places the window S_Globals.WndOffset pixels right of and below the opener, so both stay
    // visible.
    Location = new()
      {
      X = C_BridgeScorer.CurrentActiveForm!.Location.X + S_Globals.WndOffset,
      Y = C_BridgeScorer.CurrentActiveForm.Location.Y + S_Globals.WndOffset
      };

    // With a single event the event name adds nothing, so only the section letter and movement
    // name are shown.
    if ( C_BridgeScorer.Events.Count == 1 )
      {
      Text = "Section " + ThisSection.Letter + " - " + ThisMovement.MvmtName;
      }
    else
      {
      Text = "Event " + ThisSection.Event + ", Section " + ThisSection.Letter + " - " + ThisMovement.MvmtName;
      }

    SetupMovementForm(ThisMovement);
    }

  /// <summary>
  /// The button has two roles, set by its text: OK closes the form, and Accept (only while an edit
  /// is pending on the Details tab) makes the edited copy the section's movement for this session
  /// without writing any file.
  /// </summary>
  private void B_Accept_Click( object sender, EventArgs e )
    {
    // Both tests are needed: Accept mode is only entered from the Details tab, and
    // tabControl1_Deselecting keeps the user there until the edit is settled.
    if ( tabControl1.SelectedTab == tabPage2 && B_Accept.Text == "&Accept" )
      {
      DialogResult Result;

      // Changed movement and Accept Save buttons enables.

      using ( new CenterWinDialog( this ) )
        {
        Result = MessageBox.Show( this, " Modified Movement will be used but not saved",
                                        "Bridge Gem (" + S_Globals.VersionNumber + ")",
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Information );
        }
      // On Cancel nothing changes and the Save, Accept and Cancel buttons stay, so the user can
      // still save or discard.
      if ( Result == DialogResult.OK )
        {
        C_HistoryLog.Log("F_ViewMovement.B_Accept_Click - Modified Movement will be used but not saved");
        // Drops the original so the edited copy becomes Movements[0], then refreshes the section's
        // lowest numbers and the form.
        ApplyMovementEdit();
        ThisMovement.ArrowSwitchedRound(); // After this, Rounds' arrow switch will match TableMvts' arrow switch

        // Change buttons to OK
        B_Save.Visible = false;
        // Back to view mode: only OK remains, and the next press closes the form.
        B_Save.Enabled = false;
        B_Reject.Visible = false;
        B_Reject.Enabled = false;
        B_Accept.Text = "&OK";
        B_Accept.Focus();
        }
      }
    else
      {
      // This form is closing
      this.Close();
      }
    }

  /// <summary>
  /// Throws away every edited copy by trimming Movements back to its first, original entry, then
  /// repaints from it. Outside the Details tab the button is hidden, so nothing is done.
  /// </summary>
  private void B_Reject_Click( object sender, EventArgs e )
    {
    if ( tabControl1.SelectedTab == tabPage2 )
      {
      // Removing from the end keeps index 0. For example, with three entries the third and then
      // the second go, leaving the original.
      while ( ThisSection.Movements.Count > 1 )
        {
        ThisSection.Movements.RemoveAt( ThisSection.Movements.Count - 1 );
        }
      ThisMovement = ThisSection.Movements[0];
      // Repainting also restores the grid's check marks to the original switches, undoing the
      // on-screen toggles.
      SetupMovementForm( ThisMovement );
      C_HistoryLog.Log("F_ViewMovement.B_Reject_Click - Edit of Movement cancelled");

      // Change buttons to OK
      B_Save.Visible = false;
      B_Save.Enabled = false;
      B_Reject.Visible = false;
      B_Reject.Enabled = false;
      B_Accept.Text = "&OK";
      B_Accept.Focus();
      }
    }

  /// <summary>
  /// Saves the edited movement to the library. F_NewMovement is shown first, and if it returns OK
  /// the edit is applied, the movement file is written, and the library index line is replaced or
  /// inserted. Errors on the movement file and on the index are caught and reported separately, and
  /// view mode is restored either way.
  /// </summary>
  private void B_Save_Click( object? sender, EventArgs e )
    {
    // Kept before the dialog, which may give the movement a new file number; the original number
    // is needed to find where a new index line goes.
    int OriginalFileNbr = ThisMovement.FileNbr;
    int ix = -1;
    string sIdxLine;
    string[]? sIdxFields;
    string sFile = "";
    string sMovementsPath = string.Empty;
    bool bReplace = false;

    // Environment variables in the base folder are expanded here for disk access; the Movement
    // File tab shows the unexpanded path.
    string sLibraryPath = Environment.ExpandEnvironmentVariables( C_Settings.ProgramBaseFolder ) +
                     C_Settings.MovementLibSubFolder + ThisMovement.LibraryName;

    F_NewMovement F_NewMovement = new( ThisMovement );
    // If the dialog is cancelled, nothing is applied or written and the Save, Accept and Cancel
    // buttons stay as they are.
    if ( F_NewMovement.ShowDialog( this ) == DialogResult.OK )
      {
      ApplyMovementEdit();
      ThisMovement.ArrowSwitchedRound(); // After this, Rounds' arrow switch will match TableMvts' arrow switch
      // The file name is built from the possibly new file number after the edit is applied; for
      // example FileNbr 42 gives "M00042.mvt" in the library folder.
      sMovementsPath = sLibraryPath + "\\M" + ThisMovement.FileNbr.ToString( "D5" ) + ".mvt";
      SetupMovementForm( ThisMovement );
      // Save New Movement File
      try
        {
        // After ApplyMovementEdit, Movements[0] is the edited movement, so this serialises the
        // edited version.
        sFile = ThisSection.Movements[0].UpdateMovementFile();
        File.WriteAllText( sMovementsPath, sFile );
        C_HistoryLog.Log("F_ViewMovement.B_Save_Click - Modified Movements file saved");
        C_HistoryLog.Log(sMovementsPath, false, false);

        // Add Index File record
        try
          {
          // Assume the file number already has an index line, so that line is overwritten in
          // place.
          bReplace = true;
          List<string> IdxFile = [.. File.ReadLines( sLibraryPath + "\\index.idx" )]; // Read Index file

          // Index lines start with the five-digit file number, so a prefix match finds the record;
          // for example FileNbr 42 matches lines starting "00042".
          ix = IdxFile.FindIndex( x => x.StartsWith( ThisMovement.FileNbr.ToString( "D5" ) ) );

          if ( ix < 0 )
            { // File Nbr not found, use Original File Nbr
            // A new file number has no line yet, so the original's line is used as a template and
            // as the insert position.
            bReplace = false;
            ix = IdxFile.FindIndex( x => x.StartsWith( OriginalFileNbr.ToString( "D5" ) ) );
            }
          sIdxLine = IdxFile[ix];
          // Index lines are tab-separated; only the number, source and quoted name fields are
          // replaced, and every other field is carried over from the matched line.
          sIdxFields = sIdxLine.Split( '\t' );

          sIdxFields[0] = ThisMovement.FileNbr.ToString( "D5" );
          sIdxFields[8] = ThisMovement.Source;
          sIdxFields[9] = "\"" + ThisMovement.MvmtName + "\"";
          if ( bReplace )
            {
            C_HistoryLog.Log("F_ViewMovement.B_Save_Click - Overwriting Index for movement number " +
                      ThisMovement.FileNbr.ToString( "D5" ));
            IdxFile[ix] = string.Join( "\t", sIdxFields );
            }
          else
            {
            C_HistoryLog.Log("F_ViewMovement.B_Save_Click - Inserting Index for movement number " +
                      ThisMovement.FileNbr.ToString( "D5" ));
            // List.Insert at ix puts the new record just before the original's line, so both
            // movements stay listed.
            IdxFile.Insert( ix, string.Join( "\t", sIdxFields ) );
            }
          // The whole index is rewritten from the in-memory list, so it holds exactly the lines
          // read plus this change.
          File.WriteAllLines( sLibraryPath + "\\index.idx", IdxFile );
          C_HistoryLog.Log("F_ViewMovement.B_Save_Click - Modified Index file saved");
          C_HistoryLog.Log(sLibraryPath + "\\Index.idx", false);

          using ( new CenterWinDialog( this ) )
            {
            MessageBox.Show( this,
                             "Modified Movements file saved\r\n\n" +
                             sMovementsPath,
                             "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK,
                             MessageBoxIcon.Information );
            }
          }
        catch ( Exception E )
          {
          C_HistoryLog.Log("F_ViewMovement.B_Save_Click - Error writing Library Index file to disk - " + sLibraryPath + " + \"\\\\index.idx\"",
                    true, true, Color.Red);
          C_HistoryLog.Log(E.Message, true, true, Color.Red);
          using ( new CenterWinDialog( this ) )
            {
            MessageBox.Show( this, "Error writing Library Index file to disk" + Environment.NewLine +
                                   Environment.NewLine + "Library Name: " + sLibraryPath +
                                   "\\index.idx" + Environment.NewLine + Environment.NewLine +
                                   E.Message,
                             "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK,
                             MessageBoxIcon.Error );
            }
          }
        }
      catch ( Exception ex )
        {
        C_HistoryLog.Log("F_ViewMovement.B_Save_Click - Error saving Modified Movement file - " + sMovementsPath, true, true,
                  Color.Red);
        C_HistoryLog.Log(ex.Message, true, true, Color.Red);
        using ( new CenterWinDialog( this ) )
          {
          MessageBox.Show( this, "Error saving Modified Movement file" + Environment.NewLine +
                                 Environment.NewLine + sMovementsPath + Environment.NewLine +
                                 Environment.NewLine + ex.Message,
                           "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK,
                           MessageBoxIcon.Error );
          }
        }
      // Change buttons to OK
      B_Save.Visible = false;
      B_Save.Enabled = false;
      B_Reject.Visible = false;
      B_Reject.Enabled = false;
      B_Accept.Text = "&OK";
      B_Accept.Focus();
      }
    }

  /// <summary>
  /// Makes the edit permanent for the session by deleting entries from the front until one is left.
  /// The last, edited copy survives as Movements[0]; for example a list of original plus one copy
  /// loses the original. The section's lowest table, team and EW team are then taken from the kept
  /// movement, and the form is repainted.
  /// </summary>
  private void ApplyMovementEdit()
    {
    while ( ThisSection.Movements.Count > 1 )
      {
      ThisSection.Movements.RemoveAt( 0 );
      }
    ThisMovement = ThisSection.Movements[0];
    ThisSection.UpdateSectionLowestValues(
      ThisMovement.MvmtLowestTable, ThisMovement.MvmtLowestTeam, ThisMovement.MvmtLowestEWTeam );
    SetupMovementForm( ThisMovement );
    }

  /// <summary>
  /// Undoes any change that did not come from the form's own updates, so the box only shows the
  /// movement's switched state.
  /// </summary>
  private void Chk_ArrowSwitch_CheckedChanged( object? sender, EventArgs e )
    {
    if ( !bUpdatingForm )
      {
      Chk_ArrowSwitch.CheckState = Switched;
      }
    }

  /// <summary>
  /// Captures the state before any user click, giving CheckedChanged the value to restore.
  /// </summary>
  private void Chk_ArrowSwitch_Enter( object? sender, EventArgs e )
    {
    Switched = Chk_ArrowSwitch.CheckState;
    }

  /// <summary>
  /// Toggles arrow switches on the Details grid. A double-click on a round's header flips every
  /// table in that round; a double-click in a table's X column flips just that table. The first
  /// toggle makes a deep copy of the movement so the original stays at index 0, and each toggle
  /// updates that copy's table config and the cell mark together. The buttons then switch to Save,
  /// Accept and Cancel.
  /// </summary>
  private void DGV_MvmtDetails_CellDoubleClick( object? sender, DataGridViewCellEventArgs e )
    {
    int iRow;
    int iCol;
    int iTable = -1;

    iRow = e.RowIndex;
    iCol = e.ColumnIndex;

    if ( !IsEditable )
      {
      return;
      }

    C_HistoryLog.Log("F_ViewMovement.DGV_MvmtDetails_CellDoubleClick - Row: " + ( iRow + 1 ) +
              "; Column: " + ( iCol + 1 ));

    // Switches can only change before play starts and only for single-winner events.
    if ( ThisSection.Status != C_Section.State.Not_Started || ThisSection.Event.NbrWinners == 2 )
      {
      return;
      }

    // Column -1 is the header column

    if ( e.RowIndex < 0 )
      {
      // A negative row is the column-header row, which holds no round.
      return;
      }

    if ( iCol >= 0 )
      {
      // Pairs grids have four columns per table, so the column divided by 4, offset by the lowest
      // table, gives the table number. For example, column 7 with lowest table 1 gives table 2.
      iTable = ( e.ColumnIndex / 4 ) + ThisMovement.MvmtLowestTable;
      }

    // Column -1 is the row header; otherwise (iCol + 1) % 4 == 0 selects the X columns 3, 7, 11
    // and so on. Other cells change nothing, but the code below still runs.
    if ( iCol == -1 || ( iCol + 1 ) % 4 == 0 )
      {
      // The copy is made only once per edit; later toggles change the same copy, which stays last
      // in the list.
      if ( ThisSection.Movements.Count == 1 )
        {
        ThisSection.Movements.Add( ThisSection.Movements[^1].DeepCopy() );
        ThisMovement = ThisSection.Movements[^1];
        }

      foreach ( C_TableConfig TC in ThisMovement.Rounds[e.RowIndex].TableConfigs )
        {
        if ( e.ColumnIndex == -1 || TC.TableNbr == iTable )
          {
          TC.Switched = !TC.Switched;
          // Recomputes the X column from the table number, which matters for a row-header click.
          // For example, table 3 with lowest table 1 gives column 11.
          iCol = ( TC.TableNbr - ThisMovement.MvmtLowestTable ) * 4 + 3;
          if ( TC.Switched )
            {
            DGV_MvmtDetails.Rows[iRow].Cells[iCol].Value = char.ConvertFromUtf32( 0x2713 );
            }
          else
            {
            DGV_MvmtDetails.Rows[iRow].Cells[iCol].Value = "";
            }
          }
        }
      }

    // These lines are reached for any double-click that passed the checks above, so the user is
    // offered Save, Accept or Cancel.
    Sl_Hint.Text = "Click 'Save' to save these Arrow Switch settings permanently, or click 'Accept' to use them just this time";
    Sl_Hint.ForeColor = Color.Blue;
    SS_MovementDetailsHint.Update();

    // Change buttons to Save Accept
    B_Save.Visible = true;
    B_Save.Enabled = true;
    B_Reject.Visible = true;
    B_Reject.Enabled = true;
    B_Accept.Text = "&Accept";
    }

  /// <summary>
  /// Draws a "Table N" banner over the top half of the column headers across each table's group of
  /// columns. Drawing starts at the first visible column, so a group only partly scrolled into view
  /// still gets a banner sized to its visible columns. This handler runs on every paint and is
  /// triggered again by Scroll.
  /// </summary>
  private void DGV_MvmtDetails_Paint( object? sender, PaintEventArgs e )
    {
    Rectangle r;
    StringFormat DataGridViewStringFormat = new( StringFormatFlags.NoWrap );
    int iHeaderColLo = DGV_MvmtDetails.FirstDisplayedScrollingColumnIndex;
    int iWidth;
    // Columns per table: four for pairs (NS, EW, Set, X), six for triples/quintuple individuals
    // and five for other individuals, matching the layout SetupMovementForm builds.
    int iColsPerTable = 4;

    DataGridViewStringFormat.Alignment = StringAlignment.Center; // Horizontally
    DataGridViewStringFormat.LineAlignment = StringAlignment.Center; // Vertically

    C_HistoryLog.Log( $"F_ViewMovent.MvntDetails_Paint - Size {e.ClipRectangle.Size}" );

    // Set Table headers on DGV_MvmtDetails
    if ( ThisSection.Event.Class == S_Globals.MovementClass.Pairs )
      {
      _ = DGV_MvmtDetails.Columns[0].Width; // Add widths of adjacent columns
      _ = DGV_MvmtDetails.Columns[3].Width; // to adjust width of the column header
      iColsPerTable = 4;
      }
    else if ( ThisSection.Movements[0].Type == (int)S_Globals.MovememtType.mtiTriplesQuintuple )
      {
      _ = DGV_MvmtDetails.Columns[0].Width; // Add widths of adjacent columns
      iColsPerTable = 6;
      }
    else
      {
      _ = DGV_MvmtDetails.Columns[0].Width; // Add widths of adjacent columns
      iColsPerTable = 5;
      }
    // Row -1 asks for the header cell of the first visible column, clipped to what is on screen.
    r = DGV_MvmtDetails.GetCellDisplayRectangle( iHeaderColLo, -1, true );
    iWidth = r.Width;

    // Adds widths up to the end of that column's table group. For example, with four per table and
    // first visible column 6, column 7 is added and the loop stops at 8.
    for ( int j = iHeaderColLo + 1; j % iColsPerTable != 0; j++ )
      {
      iWidth += DGV_MvmtDetails.Columns[j].Width;
      }
    r.Location = new Point( r.X + 2, r.Y + 2 );
    // Height is halved so the banner covers only the top of the two-line header, leaving the
    // NS/EW/Set/X captions visible; 2 pixels are trimmed on each side.
    r.Height = ( r.Height / 2 ) - 2 - 2;
    r.Width = iWidth - 2 - 2;

    e.Graphics.FillRectangle( new SolidBrush( Color.FromKnownColor( KnownColor.Control ) ), r );

    // Integer division of the column by the group size gives the table offset; for example, column
    // 6 with four per table and lowest table 1 gives "Table 2".
    e.Graphics.DrawString( "Table " + ( ( iHeaderColLo /
                         iColsPerTable ) + ThisMovement.MvmtLowestTable ).ToString(),
                         DGV_MvmtDetails.ColumnHeadersDefaultCellStyle.Font,
                         new SolidBrush( DGV_MvmtDetails.ColumnHeadersDefaultCellStyle.ForeColor ),
                         r, DataGridViewStringFormat );

    // Rest of headers
    iHeaderColLo += iColsPerTable - ( iHeaderColLo % iColsPerTable );  // Move index to next table
    // Each later group starts on a multiple of iColsPerTable, so its banner spans exactly that
    // many columns.
    while ( iHeaderColLo < DGV_MvmtDetails.Columns.Count )
      {
      iWidth = 0;
      for ( int k = iHeaderColLo; k < iHeaderColLo + iColsPerTable; k++ )
        {
        iWidth += DGV_MvmtDetails.Columns[k].Width;
        }
      r = DGV_MvmtDetails.GetCellDisplayRectangle( iHeaderColLo, -1, true /* Get scrolled dimensions */);

      // A column that is not displayed gives an empty rectangle at X 0, which means the rest are
      // off screen and drawing stops.
      if ( r.X == 0 )
        {
        return;
        }

      r.Location = new Point( r.X + 2, r.Y + 2 );
      r.Height = ( r.Height / 2 );
      r.Width = iWidth - 2 - 2;

      e.Graphics.FillRectangle( new SolidBrush( Color.FromKnownColor( KnownColor.Control ) ), r );

      e.Graphics.DrawString( "Table " + ( ( iHeaderColLo /
                             iColsPerTable ) + ThisMovement.MvmtLowestTable ).ToString(),
                             DGV_MvmtDetails.ColumnHeadersDefaultCellStyle.Font,
                             new SolidBrush( DGV_MvmtDetails.ColumnHeadersDefaultCellStyle.ForeColor ),
                             r, DataGridViewStringFormat );
      iHeaderColLo += iColsPerTable; // move to next column
      }
    C_HistoryLog.Log("F_ViewMovement.DGV_MvmtDetails_Paint - Complete");
    }

  /// <summary>
  /// Scrolling moves which group is first and partly visible, so the whole grid is invalidated to
  /// redraw the banners.
  /// </summary>
  private void DGV_MvmtDetails_Scroll( object? sender, ScrollEventArgs e )
    {
    C_HistoryLog.Log("F_ViewMovement.DGV_MvmtDetails.Scroll");
    DGV_MvmtDetails.Invalidate();
    }

  /// <summary>
  /// Puts the form in view mode: Save and Cancel hidden and disabled, and the main button labelled
  /// OK with focus, so Enter closes.
  /// </summary>
  public void DisplayButtons()
    {
    B_Reject.Visible = false;
    B_Reject.Enabled = false;
    B_Save.Visible = false;
    B_Save.Enabled = false;
    B_Accept.Text = "&OK";
    B_Accept.Focus();
    }
 
  /// <summary>
  /// Opens F_EditMovement on the current movement. On OK the edited version is taken from the end
  /// of Movements, where the dialog is expected to leave it; the form is repainted and the Save,
  /// Accept and Cancel choices are offered.
  /// </summary>
  private void editToolStripMenuItem_Click( object sender, EventArgs e )
    {
    F_EditMovement FEMvmt = new( ThisMovement );
    if ( FEMvmt.ShowDialog( this ) == DialogResult.OK )
      {
      ThisMovement = ThisSection.Movements[^1];
      SetupMovementForm( ThisMovement );
      Sl_Hint.Text = "Click 'Save' to save these changes permanently, or click 'Accept' to use them just once";
      Sl_Hint.ForeColor = Color.Blue;
      SS_MovementDetailsHint.Update();

      // Change buttons to Save/Accept
      B_Save.Visible = true;
      B_Save.Enabled = true;
      B_Reject.Visible = true;
      B_Reject.Enabled = true;
      B_Accept.Text = "&Accept";
      }
    }

  /// <summary>
  /// Shown modeless with this form as owner, for whichever movement is shown now, including an
  /// unaccepted edit.
  /// </summary>
  private void movementCardsToolStripMenuItem_Click( object sender, EventArgs e )
    {
    new F_MovementCards( ThisSection, ThisMovement ).Show( this );
    }

  /// <summary>
  /// Keyboard shortcuts without modifiers: Escape cancels a pending edit when Cancel is visible and
  /// otherwise acts as OK, and Enter always acts as the main button, so in Accept mode it asks to
  /// accept. Any other key goes to the default handling.
  /// </summary>
  protected override bool ProcessDialogKey( Keys keyData )
    {
    if ( ModifierKeys == Keys.None && keyData == Keys.Escape && B_Reject.Visible)
      {
      B_Reject.PerformClick();
      return true; // Indicate that this key has been handled
      }
    if ( ModifierKeys == Keys.None && keyData == Keys.Escape )
      {
      B_Accept.PerformClick();
      return true; // Indicate that this key has been handled
      }
    if ( ModifierKeys == Keys.None && keyData == Keys.Enter )
      {
      B_Accept.PerformClick();
      return true; // Indicate that this key has been handled
      }
    return base.ProcessDialogKey( keyData );
    }

  /// <summary>
  /// Lists the rounds with any arrow switch in the overview grid: "All Tables" when the whole round
  /// is switched, otherwise a comma list of switched tables, for example "2,4". The check box is
  /// reset first, and bUpdatingForm is held so CheckedChanged does not undo the reset. This reads
  /// the ThisMovement field, not SetupMovementForm's parameter.
  /// </summary>
  private void SetupArrowSwitch()
    {
    bUpdatingForm = true;
    DGV_ArrowSwitch.Rows.Clear();
    Chk_ArrowSwitch.CheckState = CheckState.Unchecked;
    foreach ( C_Round Rnd in ThisMovement.Rounds)
      {
      if ( Rnd.ArrowX != C_Round.ArrowXState.Not_ArrowX )
        {
        StringBuilder SB = new( "", 50 );
        foreach ( int Tbl in Rnd.ArrowSwitchTables)
          {
          SB.Append( $"{Tbl}," );
          }
        if ( SB.Length > 0 )
          {
          // Drops the trailing comma left by the loop, so tables 2 and 4 give "2,4" rather than
          // "2,4,".
          SB.Remove( SB.Length - 1, 1 );  // Remove trailing ','
          }
        if ( Rnd.ArrowX == C_Round.ArrowXState.ArrowX )
          {
          SB.Clear();
          SB.Append( "All Tables" );
          }
        DGV_ArrowSwitch.Rows.Add();
        DGV_ArrowSwitch.Rows[DGV_ArrowSwitch.Rows.Count - 1].HeaderCell.Value = "Round " + Rnd.RoundNbr;
        DGV_ArrowSwitch.Rows[DGV_ArrowSwitch.Rows.Count - 1].Cells[0].Value = SB.ToString();
        }
      }
    bUpdatingForm = false;
    }

  /// <summary>
  /// Fills every tab from the given movement and the section's counts. The parameter hides the
  /// field of the same name, while SetupArrowSwitch reads the field, so callers pass the field to
  /// keep both in step. The Details grid is rebuilt from scratch, and the movement's MvmtCardInfo
  /// is refilled with the same row strings.
  /// </summary>
  public void SetupMovementForm(C_Movement ThisMovement)
    {
    Tb_MovementName1.Text = ThisMovement.MvmtName;
    Tb_MovementClass1.Text = S_Globals.MovementClassName[ThisMovement.Class];
    Tb_MovementType1.Text = S_Globals.MovementTypeName[ThisMovement.Type];
    Tb_NumberOfTeams.Text = ThisSection.NbrTeams.ToString();
    Tb_NumberOfRounds.Text = ThisSection.NbrRounds.ToString();
    Tb_NumberOfWinners.Text = ThisSection.Event.NbrWinners.ToString();
    Tb_BoardsPerRound.Text = ThisSection.BoardsPerRound.ToString();
    Tb_NumberOfBoards.Text = ThisSection.NbrBoards.ToString();
    Tb_NumberOfTables.Text = ThisMovement.NbrTables.ToString();
    Tb_LowestTable.Text = ThisMovement.MvmtLowestTable.ToString();
    Tb_LowestPair.Text = ThisMovement.MvmtLowestTeam.ToString();
    if ( ThisSection.Event.Class == S_Globals.MovementClass.Pairs )
      {
      L_Teams.Text = "Number of Pairs:";
      L_LowestPair.Visible = true;
      Tb_LowestPair.Visible = true;
      L_LowestTable.Visible = true;
      Tb_LowestTable.Visible = true;
      // With one winner there is one pair sequence; with two, the lowest NS and EW pair numbers
      // are shown separately.
      if ( ThisSection.Event.NbrWinners == 1 )
        {
        L_LowestPair.Text = "Lowest Pair";
        L_LowestEWPair.Visible = false;
        Tb_LowestEWPair.Visible = false;
        }
      else
        {
        L_LowestPair.Text = "Lowest NS Pair";
        L_LowestEWPair.Visible = true;
        Tb_LowestEWPair.Visible = true;
        Tb_LowestEWPair.Text = ThisMovement.MvmtLowestEWTeam.ToString();
        }
      }
    else
      {
      L_Teams.Text = "Number of Players:";
      L_LowestPair.Visible = false;
      Tb_LowestPair.Visible = false;
      L_LowestEWPair.Visible = false;
      Tb_LowestEWPair.Visible = false;
      L_LowestTable.Visible = false;
      Tb_LowestTable.Visible = false;
      }
    Chk_ArrowSwitch.Checked = ThisMovement.Switched;
    // A movement with no instructions leaves the box's previous text in place.
    if ( ThisMovement.Instructions != null )
      {
      RTB_Instructions.Text = ThisMovement.Instructions;
      }

    // Relay Bridge Tables

    while ( Gb_RelayTables.Controls.Count > 1 )
      {
      // Index 0 is the design-time "Tables:" label; everything after it was added by an earlier
      // call and is removed, so repeated calls do not pile up rows.
      Gb_RelayTables.Controls.RemoveAt( 1 );
      }
    if ( ThisMovement.Relays.Count > 0 )
      {
      int i = 50;
      int iY = 22;
      int iSet = 1;

      // One 30-pixel row per relay on top of a 60-pixel base; for example three relays give a
      // height of 120.
      Gb_RelayTables.Height = 60 + ( 30 * ( ThisMovement.Relays.Count - 1 ) );
      foreach ( C_Relay Rly in ThisMovement.Relays )
        {
        // Each relay row reads "Lo and Hi N Boardset(s)", with the fields placed at fixed offsets
        // from x = 50.
        Gb_RelayTables.Controls.Add( new TextBox
                                     {
                                     Height = 25,
                                     Width = 20,
                                     Text = Rly.TableLo.ToString(),
                                     Name = $"Table{Rly.TableLo}",
                                     Location = new Point( i, iY )
                                     } );
        Gb_RelayTables.Controls.Add( new TextBox
                                     {
                                     Height = 25,
                                     Width = 20,
                                     Text = Rly.TableHi.ToString(),
                                     Name = $"Table{Rly.TableHi}",
                                     Location = new Point( i + 56, iY )
                                     } );
        Gb_RelayTables.Controls.Add( new TextBox
                                     {
                                     Height = 25,
                                     Width = 15,
                                     Text = Rly.NbrBrdSets.ToString(),
                                     Name = $"Set{iSet}",
                                     Location = new Point( i + 95, iY )
                                     } );
        Gb_RelayTables.Controls.Add( new Label
                                     {
                                     Text = "and",
                                     Location = new Point( i + 28, iY + 4 ),
                                     AutoSize = true
                                     } );
        Gb_RelayTables.Controls.Add( new Label
                                     {
                                     Text = "Boardset(s)",
                                     Location = new Point( i + 110, iY + 4 ),
                                     AutoSize = true
                                     } );
        iY += 30;
        iSet++;
        }
      Gb_RelayTables.Visible = true;
      }
    else
      {
      Gb_RelayTables.Visible = false;
      }

    // Shared Boards

    while ( Gb_SharedBoards.Controls.Count > 1 )
      {
      Gb_SharedBoards.Controls.RemoveAt( 1 );
      }
    // Placement is taken from the design-time label, so shared-table boxes line up after its text.
    int iLocX = Gb_SharedBoards.Controls[( "L_TableShares" )].Location.X + 33;
    int iLocY = Gb_SharedBoards.Controls[( "L_TableShares" )].Location.Y;

    List<int> Tables;
    Tables = [];
    Tables.Clear();
    for ( int i = 0; i < ThisMovement.Tables.Count; i++ )
      {
      // Both the table and its share partner are recorded, so when the loop reaches the partner's
      // own entry it is skipped and each pair is shown once.
      if ( ThisMovement.Tables[i].IsSharedBoard && Tables.FindIndex( x => x == ThisMovement.Tables[i].TableNbr ) == -1)
        {
        Tables.Add( ThisMovement.Tables[i].TableNbr ); // Prevent repeat shared tables
        Tables.Add( ThisMovement.Tables[i].ShareTableNbr );
        Gb_SharedBoards.Controls.Add( new TextBox
                                      {
                                      Height = 25,
                                      Width = 20,
                                      Text = ThisMovement.Tables[i].TableNbr.ToString(),
                                      Location = new Point( iLocX + 10, iLocY - 4 )
                                      } );
        Gb_SharedBoards.Controls.Add( new Label
                                      {
                                      Text = "and",
                                      Location = new Point( iLocX + 36, iLocY ),
                                      AutoSize = true
                                      } );
        Gb_SharedBoards.Controls.Add( new TextBox
                                      {
                                      Height = 25,
                                      Width = 20,
                                      Text = ThisMovement.Tables[i].ShareTableNbr.ToString(),
                                      Location = new Point( iLocX + 62, iLocY - 4 )
                                      } );
        }
      }
    // The group is shown only when at least one shared pair was found.
    Gb_SharedBoards.Visible = ( Tables.Count != 0);

    // Missing Pairs

    if ( ThisSection.MissingPair )
      {
      L_MissingTeam.Visible = true;
      L_AtTable.Visible = true;
      Tb_MissingTeam.Visible = true;
      Tb_MissingTable.Visible = true;
      Tb_MissingPosn.Visible = true;
      Tb_MissingTeam.Text = ThisSection.MissingPairNbr.ToString();
      Tb_MissingTable.Text = ThisSection.MissingPairTable.ToString();
      // The position shows which side of the table the missing pair would sit, NS or EW.
      Tb_MissingPosn.Text = ThisSection.IsNSMissing ? "NS" : "EW";
      }
    else
      {
      L_MissingTeam.Visible = false;
      L_AtTable.Visible = false;
      Tb_MissingTeam.Visible = false;
      Tb_MissingPosn.Visible = false;
      Tb_MissingTable.Visible = false;
      Tb_MissingTeam.Text = string.Empty;
      Tb_MissingPosn.Text = string.Empty;
      Tb_MissingTable.Text = string.Empty;
      }

    // Arrow Switch grid

    SetupArrowSwitch();

    // Movement Details
    //
    DGV_MvmtDetails.Rows.Clear();
    // Columns are cleared too, because their number and kind depend on the table count and the
    // event class.
    DGV_MvmtDetails.Columns.Clear();

    // Add columns, headers and formatting
    DGV_MvmtDetails.TopLeftHeaderCell.Value = "Tables " +
                                              char.ConvertFromUtf32( 0x279C ); // Hotizontal => arrow
    DGV_MvmtDetails.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
    // Pairs use four columns per table (NS, EW, Set, X). Individuals use N, S, E, W, a Q column
    // for triples/quintuple movements, and Set, with no arrow-switch column.
    if ( ThisSection.Event.Class == S_Globals.MovementClass.Pairs )
      {
      for ( int i = 0; i < ThisMovement.NbrTables; i++ )
        {
        DGV_MvmtDetails.Columns.Add( $"NS{i + 1}", "NS" );
        DGV_MvmtDetails.Columns.Add( $"EW{i + 1}", "EW" );
        DGV_MvmtDetails.Columns.Add( $"BoardSet{i + 1}", "Set" );
        DGV_MvmtDetails.Columns.Add( $"ArrowSwitch{i + 1}", "X" );
        }
      }
    else
      {
      for ( int i = 0; i < ThisMovement.NbrTables; i++ )
        {
        DGV_MvmtDetails.Columns.Add( $"N{i + 1}", "N" );
        DGV_MvmtDetails.Columns.Add( $"S{i + 1}", "S" );
        DGV_MvmtDetails.Columns.Add( $"E{i + 1}", "E" );
        DGV_MvmtDetails.Columns.Add( $"W{i + 1}", "W" );
        if ( ThisSection.Movements[0].Type == (int)S_Globals.MovememtType.mtiTriplesQuintuple )
          {
          DGV_MvmtDetails.Columns.Add( $"Q{i + 1}", "Q" );
          }
        DGV_MvmtDetails.Columns.Add( $"BoardSet{i + 1}", "Set" );
        }
      }
    foreach ( DataGridViewColumn DGVC in DGV_MvmtDetails.Columns )
      {
      DGVC.Width = 30;
      DGVC.SortMode = DataGridViewColumnSortMode.NotSortable;
      }

    // Group size for the divider loop, matching the column layout above.
    int iModDiv = 4; // Mitchell
    if ( ThisSection.Event.Class == S_Globals.MovementClass.Individual)
      {
      if ( ThisSection.Movements[0].Type == (int)S_Globals.MovememtType.mtiTriplesQuintuple )
        {
        iModDiv = 6;
        }
      else
        {
        iModDiv = 5;
        }
      }

    // Mark the last column of each group of tables, and narrow the Xswitch column for Mitchells
    for ( int i = iModDiv - 1; i < DGV_MvmtDetails.Columns.Count; i += iModDiv )
      {
      DGV_MvmtDetails.Columns[i].DividerWidth = 1;
      if ( ThisSection.Event.Class == S_Globals.MovementClass.Pairs )
        {
        DGV_MvmtDetails.Columns[i].Width = 25;
        }
      }

    int iRoundNbr = 0;
    ThisMovement.MvmtCardInfo.Clear();

    foreach ( C_Round R in ThisMovement.Rounds )
      {
      List<string> dgvRowData = [];

      foreach ( C_TableConfig TC in R.TableConfigs )
        {
        if ( ThisSection.Event.Class == S_Globals.MovementClass.Pairs )
          {
          dgvRowData.Add( TC.NSPairNbr.ToString() );
          dgvRowData.Add( TC.EWPairNbr.ToString() );
          dgvRowData.Add( TC.BoardSetNbr.ToString() );
          // The marker goes in the X column only when that table is switched in this round; the
          // double-click handler toggles the same cell.
          dgvRowData.Add( TC.Switched ? char.ConvertFromUtf32( 0x2713 ) : "" );
          }
        else
          {
          dgvRowData.Add( TC.NSPairNbr.ToString() );
          dgvRowData.Add( TC.SPlayerNbr.ToString() );
          dgvRowData.Add( TC.EWPairNbr.ToString() );
          dgvRowData.Add( TC.WPlayerNbr.ToString() );
          if ( ThisSection.Movements[0].Type == (int)S_Globals.MovememtType.mtiTriplesQuintuple )
            {
            // Rounds that are not quintuple show "-" in the Q column so every row keeps six
            // columns per table.
            if (R.IsQuintuple)
              {
              dgvRowData.Add( TC.QPlayerNbr.ToString() );
              }
            else
              {
              dgvRowData.Add( "-" );
              }
            }
          dgvRowData.Add( TC.BoardSetNbr.ToString() );
          }
        }
      // The same strings go to the movement's card data and to the grid row, so both show the same
      // seatings.
      ThisMovement.MvmtCardInfo.Add( dgvRowData );
      DGV_MvmtDetails.Rows.Add( dgvRowData.ToArray() );
      DGV_MvmtDetails.Rows[iRoundNbr].HeaderCell.Value = "Round " + ( iRoundNbr + 1 );
      iRoundNbr++;
      }

    //  Setup Individual Movement Details
    //
    DGV_PlayerMvmt.Rows.Clear();
    // Pairs need only the NS and EW columns, widened to fill the grid; individuals show all four
    // seats at half width.
    if ( ThisSection.Event.Class == S_Globals.MovementClass.Pairs )
      {
      DGV_PlayerMvmt.Columns[( "ColS" )].Visible = false;
      DGV_PlayerMvmt.Columns[( "ColW" )].Visible = false;
      DGV_PlayerMvmt.Columns[( "ColNS" )].HeaderText = "NS Movement";
      DGV_PlayerMvmt.Columns[( "ColEW" )].HeaderText = "EW Movement";
      DGV_PlayerMvmt.Columns[( "ColNS" )].Width = 412;
      DGV_PlayerMvmt.Columns[( "ColEW" )].Width = 412;
      DGV_PlayerMvmt.Width = 927;
      DGV_PlayerMvmt.Location = new Point( 32, 6 );
      DGV_PlayerMvmt.Height = 360;

      L_IndividualTriple.Visible = false;
      }
    else
      {
      DGV_PlayerMvmt.Columns[( "ColS" )].Visible = true;
      DGV_PlayerMvmt.Columns[( "ColS" )].Width = 206;
      DGV_PlayerMvmt.Columns[( "ColW" )].Visible = true;
      DGV_PlayerMvmt.Columns[( "ColW" )].Width = 206;
      DGV_PlayerMvmt.Columns[( "ColNS" )].HeaderText = "North Movement";
      DGV_PlayerMvmt.Columns[( "ColEW" )].HeaderText = "East Movement";
      DGV_PlayerMvmt.Columns[( "ColNS" )].Width = 206;
      DGV_PlayerMvmt.Columns[( "ColEW" )].Width = 206;
      DGV_PlayerMvmt.Width = 927;
      DGV_PlayerMvmt.Location = new Point( 32, 6 );

      // The shorter grid leaves room for the explanatory label placed below it.
      if ( ThisSection.Movements[0].IsTriple )
        {
        DGV_PlayerMvmt.Height = 310;
        L_IndividualTriple.Visible = true;
        }
      else
        {
        DGV_PlayerMvmt.Height = 360;
        L_IndividualTriple.Visible = false;
        }
      }

    foreach ( S_TableMovement TblMvmt in ThisMovement.TableMovements )
      {
      // One row per table: column 0 holds the table label and the next columns hold each seat's
      // instructions.
      DGV_PlayerMvmt.Rows.Add();
      DGV_PlayerMvmt.Rows[DGV_PlayerMvmt.Rows.Count - 1].Cells[1].Value = TblMvmt.NSMovement;
      DGV_PlayerMvmt.Rows[DGV_PlayerMvmt.Rows.Count - 1].Cells[2].Value = TblMvmt.EWMovement;
      if ( ThisSection.Event.Class == S_Globals.MovementClass.Individual )
        {
        DGV_PlayerMvmt.Rows[DGV_PlayerMvmt.Rows.Count - 1].Cells[3].Value = TblMvmt.SMovement;
        DGV_PlayerMvmt.Rows[DGV_PlayerMvmt.Rows.Count - 1].Cells[4].Value = TblMvmt.WMovement;
        }
      DGV_PlayerMvmt.Rows[DGV_PlayerMvmt.Rows.Count - 1].Cells[0].Value = "Table " + TblMvmt.TableNbr;
      }

    //Setup details
    //
    Tb_MovementName2.Text = ThisMovement.MvmtName;
    Tb_MovementClass2.Text = S_Globals.MovementClassName[ThisMovement.Class];
    // The raw type number and its name are shown side by side on the Movement File tab.
    Tb_MovementType2.Text = ThisMovement.Type.ToString();
    Tb_MovementType3.Text = S_Globals.MovementTypeName[ThisMovement.Type];
    Tb_LibraryFolderName.Text = C_Settings.ProgramBaseFolder +
                                C_Settings.MovementLibSubFolder + ThisMovement.LibraryName;
    Tb_LibraryDescription.Text = ThisMovement.LibraryDescription;
    Tb_FileNumber.Text = ThisMovement.FileNbr.ToString();
    Tb_MvmtSource.Text = ThisMovement.Source;

    }

  /// <summary>
  /// Blocks leaving a tab while an edited copy exists, so the pending edit is settled on the
  /// Details tab where it started.
  /// </summary>
  private void tabControl1_Deselecting( object? sender, TabControlCancelEventArgs e )
    {
    if ( ThisSection.Movements.Count > 1 )
      {
      using ( new CenterWinDialog( this ) )
        {
        MessageBox.Show( this,
                         "Save, Accept or Cancel the Edits to the Movement before Selecting another Tab",
                         "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.OK,
                         MessageBoxIcon.Warning );
        }
      e.Cancel = true;
      }
    }

  /// <summary>
  /// Shared Enter handler for the Overview, Player Instructions and Movement File tabs. It returns
  /// to view mode, disables Edit, and, on the Overview, rebuilds the arrow-switch list because the
  /// movement may have changed since it was last drawn.
  /// </summary>
  private void tabPage1_3_4_Enter( object? sender, EventArgs e )
    {
    if ( ( sender as TabPage )!.Name == "tabPage1" ) // Overview show Arrow Switch when ThisMovement changed
      {
      SetupArrowSwitch();
      }
    DisplayButtons();
    editToolStripMenuItem.Enabled = false;

    if (IsEditable && ThisSection.Event.NbrWinners == 1)
      {
      Sl_Hint.Text = "Select the '" + tabPage2.Text +
          "' tab to edit the Movement's settings";
      Sl_Hint.ForeColor = Color.Blue;
      SS_MovementDetailsHint.Update();
      }

    // CurrentCell does not respond to lost focus, so this stops it showing the pair
    // number next to the player when this tab has just been seledted. Other CurrentCell
    // activities are not affected.

    if ( ( sender as TabPage )!.Name == "tabPage3" )
      {
      // Clearing the current cell stops the grid highlighting a cell when the tab opens.
      DGV_PlayerMvmt.CurrentCell = null;
      }
    }

  /// <summary>
  /// Edit is enabled only on this tab and only for an editable view, and the hint explains how to
  /// toggle switches when that is allowed.
  /// </summary>
  private void tabPage2_Enter( object? sender, EventArgs e )
    {
    // Display Hints and enable Edit menu

    if ( IsEditable )
      {
      editToolStripMenuItem.Enabled = true;
      }
    else
      {
      editToolStripMenuItem.Enabled = false;
      }
    if ( IsEditable && ThisSection.Event.NbrWinners == 1 )
      {
      Sl_Hint.Text = "Double click on a Round or Arrow Switch cell to toggle the Arrow Switch settings";
      Sl_Hint.ForeColor = Color.Blue;
      SS_MovementDetailsHint.Update();
      }
    }
  }  // End Public Partial Class F_ViewMovement
