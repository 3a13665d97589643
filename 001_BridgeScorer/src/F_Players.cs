/*
 * Shows the records of the shared player database in a ListView and lets the user add, copy, edit,
 * delete, mark, purge and filter them, or, when built with a C_PlayerDetails, pick one player for
 * the caller. Each row's Tag holds the index of its record in pDatabase, and every path that
 * removes records shifts the remaining tags so each row still points at its own record. Copy,
 * delete, mark and purge change pDatabase directly and then call WritePlayerDatabase. Status
 * filtering rebuilds the rows from the database in FilterPlayerList: PlayerFilter is the standing
 * filter, and temporary filters (the current selection, the marked players) are applied and then
 * replaced by it again. In selection mode, closing the form copies the chosen row back into the
 * caller's object and raises PlayerListClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Versioning;
using System.Text;
using System.Windows.Forms;
using static Bridge_Scorer.C_PlayerDatabase;

namespace Bridge_Scorer
{
	
	[SupportedOSPlatform("windows")]
	public class F_Players : Form
	{
		/// <summary>
		/// The caller's object in selection mode; F_Players_FormClosing overwrites its fields from
		/// the chosen row. It is null in the ordinary list mode.
		/// </summary>
		private C_PlayerDetails Player;
		/// <summary>
		/// Comparer installed as the ListView's sorter. InitialSort and Lv_Members_ColumnClick set
		/// its SortColumn and Order before calling Sort.
		/// </summary>
		private readonly C_ListViewColumnSorter lvwColumnSorter;
		/// <summary>
		/// ModalMode is true when a player was passed to the constructor. NativeMode keeps rows in
		/// database order by skipping InitialSort.
		/// </summary>
		private bool ModalMode = false, NativeMode = false;
		/// <summary>
		/// Set only by a double-click in selection mode, so closing by Escape or the Close menu
		/// leaves the caller's player unchanged.
		/// </summary>
		private bool PlayerSelected;
		private IContainer components;
		private ListView Lv_Members;
		private ColumnHeader FullName;
		private ColumnHeader EBUNumber;
		private ColumnHeader TelephoneNbr;
		private ColumnHeader MobileNbr;
		private ColumnHeader Email;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripMenuItem detailToolStripMenuItem;
		private ToolStripMenuItem listToolStripMenuItem;
		private ColumnHeader Address;
		private ColumnHeader Member;
		private ToolStripMenuItem playersToolStripMenuItem;
		private ToolStripMenuItem newToolStripMenuItem;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ColumnHeader MemberNbr;
		private ColumnHeader JoinDate;
		private StatusStrip Players_StatusStrip;
		private ToolStripStatusLabel Ss_Hint;
		private ContextMenuStrip LV_RightClickContextMenuStrip;
		private ToolStripMenuItem RCCM_MarkPlayer;
		private ToolStripMenuItem RCCM_EditPlayer;
		private ToolStripMenuItem filterToolStripMenuItem;
		private ToolStripStatusLabel Ss_Progress;
		private ToolStripMenuItem purgeToolStripMenuItem;
		private ToolStripMenuItem RCCM_DeletePlayer;
		private ToolStripMenuItem editStatusToolStripMenuItem;
		private ToolStripMenuItem closeToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		public Label L_FormTitle;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem RCCM_CopyPlayer;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem markToolStripMenuItem;
		private ToolStripMenuItem RCCM_EditStatus;
		private ToolStripSeparator toolStripSeparator6;

		/// <summary>
		/// Status names currently let through by the list. It starts with every string in
		/// MemberState, so at first every status is shown. Temporary filters are always followed by
		/// a call that reapplies this list.
		/// </summary>
		public List<string> PlayerFilter = new List<string> (S_Globals.MemberState.OfType<string>());

		/// <summary>
		/// A null player gives the ordinary editable list. A non-null player gives a selection
		/// dialog that fills that object on close. nativeMode shows the rows unsorted, in database
		/// order.
		/// </summary>
		public F_Players(C_PlayerDetails player, bool nativeMode)
		{
			InitializeComponent();

			NativeMode = nativeMode;

			// The sorter keeps a reference to the ListView it sorts, so it must be created after
			// InitializeComponent has built Lv_Members.
			lvwColumnSorter = new C_ListViewColumnSorter(Lv_Members);
			Lv_Members.ListViewItemSorter = lvwColumnSorter;

			Player = player;

			if (player == null)							// non-modal dialog
			{
				ModalMode = false;
			}
			else                                        // modal dialog
			{
				ModalMode = true;
				Text = "Select Player";
			}

			// Builds one row per database record. The row colour follows the Status subitem: the
			// texts MemberState[1] to [4] use StateColour[1] to [4], and any other text uses
			// StateColour[0].
			for (int i = 0; i < iPlayerCount; i++)
			{
				ListViewItem item = DbToLvi(i);
				if (item.SubItems["Status"].Text == S_Globals.MemberState[1])
				{
					item.ForeColor = S_Globals.StateColour[1];
				}
				else if (item.SubItems["Status"].Text == S_Globals.MemberState[2])
				{
					item.ForeColor = S_Globals.StateColour[2];
				}
				else if (item.SubItems["Status"].Text == S_Globals.MemberState[3])
				{
					item.ForeColor = S_Globals.StateColour[3];
				}
				else if (item.SubItems["Status"].Text == S_Globals.MemberState[4])
				{
					item.ForeColor = S_Globals.StateColour[4];
				}
				else
				{
					item.ForeColor = S_Globals.StateColour[0];
				}
				// The Tag is the record's index in pDatabase. Every later lookup, edit and delete
				// goes through this value rather than through the row's position in the list.
				item.Tag = i;
				Lv_Members.Items.Add(item);
			}

			if (!NativeMode)
			{
				InitialSort();
			}

			// Overrides the Details view set by the designer, so the form opens as a plain list
			// until View > Detail is chosen.
			Lv_Members.View = View.List;
		}

		private void F_Players_Activated(object sender, EventArgs e)
		{
			// Registers this form as the application's current form each time it gains focus.
			C_BridgeScorer.CurrentActiveForm = this;

			// L_FormTitle has AutoSize set, so its Width already reflects the new text when the
			// next line centres it. For example, a form 1050 wide and a label 120 wide put the
			// label at X = 465.
			L_FormTitle.Text = $"Players  ({pDatabase.Count})";
			L_FormTitle.Location = new Point((Width - L_FormTitle.Width) / 2, L_FormTitle.Location.Y);
		}

		/// <summary>
		/// Runs on every close, whatever caused it. Only a double-click in selection mode
		/// (ModalMode and PlayerSelected both set) copies a row back into Player.
		/// </summary>
		private void F_Players_FormClosing(object sender, FormClosingEventArgs e)
		{
			StringBuilder PlayerName = new StringBuilder();

			if (ModalMode && PlayerSelected)
			{
				if (Lv_Members.SelectedItems.Count > 0)
				{
					// Splits the displayed name on spaces. The last word becomes Surname and all
					// earlier words, rejoined with single spaces, become FirstName. A three-word
					// name gives two words of first name and one surname. A single word gives an
					// empty first name.
					string[] s = Lv_Members.SelectedItems[0].SubItems[0].Text.Split(' ');
					if (s.Length >= 2)
					{
						Player.Surname = s[s.Length - 1];
						PlayerName.Clear();
						for (int i = 0; i < s.Length - 1; i++)
						{
							PlayerName = PlayerName.Append(s[i] + " ");
						}
						Player.FirstName = PlayerName.ToString().Trim();
					}
					else if (s.Length == 1)
					{
						Player.FirstName = string.Empty;
						Player.Surname = s[0];
					}

					// The EBUNo and ClubId subitem texts must parse as integers, or int.Parse
					// throws here while the form is closing.
					Player.EBUNbr = int.Parse(Lv_Members.SelectedItems[0].SubItems["EBUNo"].Text);
					Player.MemberNbr = int.Parse(Lv_Members.SelectedItems[0].SubItems["ClubId"].Text);
					Player.TelephoneNbr = Lv_Members.SelectedItems[0].SubItems["Telephone"].Text;
					Player.MobileNbr = Lv_Members.SelectedItems[0].SubItems["Mobile"].Text;
					Player.Status = Lv_Members.SelectedItems[0].SubItems["Status"].Text;
					Player.EmailAddress = Lv_Members.SelectedItems[0].SubItems["Email"].Text;
					Player.Address = Lv_Members.SelectedItems[0].SubItems["Address"].Text;
					Player.JoinDate = Lv_Members.SelectedItems[0].SubItems["JoinDate"].Text;
				}
			}
			// PlayerListClosed is raised on every close, in both modes, before PlayerSelected is
			// reset for any later showing.
			OnPlayerListClosed(EventArgs.Empty);
			PlayerSelected = false;
			// DialogResult is OK even when nothing was selected. The caller must rely on the
			// contents of Player, not on this result, to tell whether a player was chosen.
			DialogResult = DialogResult.OK;
		}

		private void F_Players_Load(object sender, EventArgs e)
		{
			StringBuilder A = new StringBuilder();

			if (ModalMode)
			{
				// Selection mode places the form offset from its Owner, so it must be shown with
				// an owner. The list mode instead offsets from the form named F_Main, one
				// WndOffset step further for each entry in C_BridgeScorer.Events.
				Location = new Point(Owner.Location.X + S_Globals.WndOffset, Owner.Location.Y + S_Globals.WndOffset);
			}
			else
			{
				Location = new Point(Application.OpenForms["F_Main"].Location.X + ((C_BridgeScorer.Events.Count + 1) * S_Globals.WndOffset), Application.OpenForms["F_Main"].Location.Y + ((C_BridgeScorer.Events.Count + 1) * S_Globals.WndOffset));
			}

			// Form.Modal is true only when the form was opened with ShowDialog. That is separate
			// from ModalMode, which depends only on the constructor argument.
			if (Modal)
			{
				Lv_Members.MultiSelect = false;

				// First tries the player's EBU number, searching subitems as well as names.
				// FindItemWithText returns the first item whose text starts with the search
				// string.
				if (Player.EBUNbr > 0)									// First time - mode dependant chcck for EBU Nbr
				{
					ListViewItem FoundItem = Lv_Members.FindItemWithText(Player.EBUNbr.ToString(), true, 0);    // Should find on Col 0
					if (FoundItem != null)
					{
						FoundItem.Selected = true;
						Lv_Members.EnsureVisible(FoundItem.Index);
					}
				}

				// If the number found nothing, falls back to "FirstName Surname", trimmed, or to
				// whichever part is present. This matches the start of the name column.
				if (Lv_Members.SelectedItems.Count == 0)				// Not found - look for Surname if First anmed only
				{
					if (!string.IsNullOrEmpty(Player.FirstName) || !string.IsNullOrEmpty(Player.Surname))
					{
						StringBuilder search = new StringBuilder();
						if (!string.IsNullOrEmpty(Player.FirstName))
						{
							search.Append($"{Player.FirstName} ");
						}
						if (!string.IsNullOrEmpty(Player.Surname))
						{
							search.Append($"{Player.Surname}");
						}
						ListViewItem FoundItem = Lv_Members.FindItemWithText(search.ToString().Trim());    // Should find on Col 0
						if (FoundItem != null)
						{
							FoundItem.Selected = true;
							Lv_Members.EnsureVisible(FoundItem.Index);
						}
					}
				}
				Text = "Select Player";
				L_FormTitle.Text = "Select Player";

				Ss_Hint.Text = "Double click on a Player to Select.  Right click for other options";
				Ss_Hint.ForeColor = Color.Blue;
			}
			else
			{
				if (NativeMode)
				{
					Text = "Database View";
					L_FormTitle.Text = "Players in Database Order";
				}
				else
				{
					Text = "Players";
					L_FormTitle.Text = "Players";
				}

				Lv_Members.MultiSelect = true;
				Ss_Hint.Text = "Double click on a Player to Edit.  Right click for other options";
				Ss_Hint.ForeColor = Color.Blue;
			}

			// With nothing selected, the single-player commands start disabled.
			// playersToolStripMenuItem_Click sets them again each time the Players menu is
			// clicked.
			if (Lv_Members.SelectedItems.Count == 0)
			{
				copyToolStripMenuItem.Enabled = false;
				markToolStripMenuItem.Enabled = false;
				editToolStripMenuItem.Enabled = false;
				editStatusToolStripMenuItem.Enabled = false;
				markToolStripMenuItem.Enabled = false;
			}

			// Lists the active filter in the status bar. Two entries A and B give "A", "B": the
			// final two characters, a trailing comma and space, are cut off.
			A.Clear();
			for (int i = 0; i < PlayerFilter.Count; i++)
			{
				A.Append("\"" + PlayerFilter[i] + "\", ");
			}
			A.Length -= 2;
			Ss_Progress.Text = "Filtered in:  " + A.ToString();
			Ss_Progress.ForeColor = Color.Black;

			// Update and DoEvents make the status strip paint before the form finishes loading.
			Players_StatusStrip.Update();
			Application.DoEvents();
		}

		private void closeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only reachable with exactly one row selected, as enforced by
			// playersToolStripMenuItem_Click. The Tag gives the record to clone.
			int index = (int)Lv_Members.SelectedItems[0].Tag;
			C_PlayerData OriginalData = pDatabase[index];
			// Copies every stored field and appends " - Copy" to the surname, so the duplicate is
			// visibly distinct in the list.
			C_PlayerData NewData = new C_PlayerData
			{
				address1 = OriginalData.address1,
				address2 = OriginalData.address2,
				address3 = OriginalData.address3,
				address4 = OriginalData.address4,
				address5 = OriginalData.address5,
				sid = OriginalData.sid,
				ClubId = OriginalData.ClubId,
				cstat = OriginalData.cstat,
				ClubStatus = OriginalData.ClubStatus,
				ebu = OriginalData.ebu,
				email = OriginalData.email,
				join = OriginalData.join,
				mobile = OriginalData.mobile,
				FirstName = OriginalData.FirstName,
				Surname = $"{OriginalData.Surname} - Copy",
				pc = OriginalData.pc,
				phone = OriginalData.phone,
				PreviousStatus = OriginalData.PreviousStatus
			};
			// The copy is appended to pDatabase, so IndexOf returns the last index. That index
			// becomes the new row's Tag, and iPlayerCount is brought back in step with the list's
			// size.
			pDatabase.Add(NewData);
			ListViewItem NewPlayer = DbToLvi(pDatabase.IndexOf(NewData));
			Lv_Members.Items.Add(NewPlayer);
			NewPlayer.Tag = pDatabase.IndexOf(NewData);
			iPlayerCount = pDatabase.Count;
			WritePlayerDatabase();
			L_FormTitle.Text = $"Players  ({pDatabase.Count})";
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DeletePlayer();
		}

		/// <summary>
		/// Deletes the first selected row after a Yes/No confirmation centred on this form by
		/// CenterWinDialog.
		/// </summary>
		private void DeletePlayer()
		{
			DialogResult YN;
			using (CenterWinDialog cwd = new CenterWinDialog(this))
			{
				YN = MessageBox.Show(this, "Delete " + Lv_Members.SelectedItems[0].SubItems[0].Text + "  ? ", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}

			if (YN == DialogResult.Yes)
			{
				// The record index is read from the Tag before the row is removed, because
				// removing it also drops it from SelectedItems.
				int p = (int)Lv_Members.SelectedItems[0].Tag;
				C_HistoryLog.Log($"F_PLayer.DeletePlayer - Deleting Player {Lv_Members.SelectedItems[0].SubItems[0].Text}, Dbase Index {p}");
				Lv_Members.SelectedItems[0].Remove();
				C_PlayerDatabase.DeletePlayer(p);
				// After record p is removed, every later record moves down one place, so each Tag
				// at or above p is decreased. Deleting index 3 of 6 turns tags 4 and 5 into 3 and
				// 4.
				for (int i = 0; i < Lv_Members.Items.Count; i++)
				{
					if ((int)Lv_Members.Items[i].Tag >= p)
					{
						Lv_Members.Items[i].Tag = (int)Lv_Members.Items[i].Tag - 1;
					}
				}
				iPlayerCount = pDatabase.Count;
				WritePlayerDatabase();
				L_FormTitle.Text = $"Players  ({pDatabase.Count})";
			}
		}

		/// <summary>
		/// Details view with full-row selection shows all nine columns.
		/// </summary>
		private void detailToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Lv_Members.FullRowSelect = true;
			Lv_Members.View = View.Details;
		}

		/// <summary>
		/// Opens F_PlayerDetails modelessly for the first selected record, passing its database
		/// index and this form. EditResults is the method that takes an edited or new player back
		/// into the list.
		/// </summary>
		private void EditPlayer()
		{
			C_PlayerDetails PlayerInfo = new C_PlayerDetails();
			if (Lv_Members.SelectedIndices.Count > 0)
			{
				int DbIndex = (int)Lv_Members.SelectedItems[0].Tag;

				F_PlayerDetails Edit_Form = new F_PlayerDetails(PlayerInfo, DbIndex, this);
				Edit_Form.Show(this);
			}
		}

		/// <summary>
		/// Applies the outcome of a details edit. Nothing changes unless the result is OK. The new
		/// row gets its colour from its Status text, using the same mapping as the constructor.
		/// </summary>
		internal void EditResults(C_PlayerDetails PlayerInfo, int DbIndex, DialogResult result)
		{
			if (result == DialogResult.OK)
			{
				ListViewItem NewPlayerItem = PlayerToLvi(PlayerInfo);

				if (NewPlayerItem.SubItems["Status"].Text == S_Globals.MemberState[1])
				{
					NewPlayerItem.ForeColor = S_Globals.StateColour[1];
				}
				else if (NewPlayerItem.SubItems["Status"].Text == S_Globals.MemberState[2])
				{
					NewPlayerItem.ForeColor = S_Globals.StateColour[2];
				}
				else if (NewPlayerItem.SubItems["Status"].Text == S_Globals.MemberState[3])
				{
					NewPlayerItem.ForeColor = S_Globals.StateColour[3];
				}
				else if (NewPlayerItem.SubItems["Status"].Text == S_Globals.MemberState[4])
				{
					NewPlayerItem.ForeColor = S_Globals.StateColour[4];
				}
				else
				{
					NewPlayerItem.ForeColor = S_Globals.StateColour[0];
				}

				// A negative DbIndex means a new player. The code takes its record to be already
				// the last one in pDatabase, with iPlayerCount updated, so its Tag is iPlayerCount
				// - 1.
				if (DbIndex < 0)
				{
					NewPlayerItem.Tag = iPlayerCount - 1;
					Lv_Members.Items.Add(NewPlayerItem);
					C_HistoryLog.Log($"New Player - {NewPlayerItem.SubItems[0].Text}");
				}
				else
				{
					NewPlayerItem.Tag = DbIndex;
					// The row is found by its DbIndex tag, not by its position when EditPlayer opened
					// the details: the form is modeless, and the list may have been sorted or
					// filtered since. The edited row replaces it, keeping its database index.
					int PlayerIndex = -1;
					for (int i = 0; i < Lv_Members.Items.Count; i++)
					{
						if ((int)Lv_Members.Items[i].Tag == DbIndex)
						{
							PlayerIndex = i;
							break;
						}
					}
					if (PlayerIndex >= 0)
					{
						Lv_Members.Items[PlayerIndex] = NewPlayerItem;
					}
					else
					{
						Lv_Members.Items.Add(NewPlayerItem);
					}
					C_HistoryLog.Log($"Edit Player - {NewPlayerItem.SubItems[0].Text}");
				}

				// Leaves only the new or edited row selected and focused, and scrolls it into
				// view.
				Lv_Members.SelectedItems.Clear();
				NewPlayerItem.Selected = true;
				NewPlayerItem.Focused = true;
				Lv_Members.EnsureVisible(NewPlayerItem.Index);
			}
		}

		/// <summary>
		/// With rows selected, it narrows the list to them so the confirmation can give the count,
		/// opens F_EditStatus modally, and then reapplies PlayerFilter.
		/// </summary>
		private void EditStatus()
		{
			List<string> CurrentFilter = new List<string>(5);
			List<string> SelectedPlayers = new List<string>(50);

			C_HistoryLog.Log("F_Players.EditStatus");

			using (CenterWinDialog cwd = new CenterWinDialog(this))
			{
				if (Lv_Members.SelectedIndices.Count > 0)
				{
					CurrentFilter.Clear();
					CurrentFilter.Add("Selected Players");
					FilterPlayerList(CurrentFilter);

					if (MessageBox.Show(this, $"Do you wish to edit the status of these {Lv_Members.Items.Count} players ? ", $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						F_EditStatus EditStatus = new F_EditStatus(this);
						EditStatus.ShowDialog(this);
					}
					FilterPlayerList(PlayerFilter);
				}
				else
				{
					// With no selection, it records the visible names, reapplies PlayerFilter and
					// reselects each row by a prefix match on its name.
					SelectedPlayers.Clear();
					for (int i = 0; i < Lv_Members.Items.Count; i++)
					{
						SelectedPlayers.Add(Lv_Members.Items[i].Text);
					}

					FilterPlayerList(PlayerFilter);
					for (int i = 0; i < SelectedPlayers.Count; i++)
					{
						Lv_Members.FindItemWithText(SelectedPlayers[i]).Selected = true;
					}
				}
			}
		}

		/// <summary>
		/// Only acts when more than one row is selected. This matches the Players menu, which
		/// enables Edit Status only then.
		/// </summary>
		private void editStatusToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Lv_Members.SelectedItems.Count > 1)
			{
				EditStatus();
			}
		}

		private void editToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Lv_Members.SelectedItems.Count > 0)
			{
				EditPlayer();
			}
		}

		/// <summary>
		/// Rebuilds all rows from pDatabase. A first entry of "Selected Players" keeps only the
		/// currently selected records. Any other entries are status names to let through. An empty
		/// list leaves the view empty.
		/// </summary>
		public void FilterPlayerList(List<string> Filter)
		{
			ListViewItem NewPlayerItem;
			StringBuilder Filters = new StringBuilder();
			List<int> SelectedIndexs = new List<int>(20);

			if (Filter.Count > 0)
			{
				if (Filter[0] == "Selected Players")
				{
					// The selected Tags must be captured before Items.Clear, which also clears the
					// selection. The rows are then rebuilt in selection order, and indices at or
					// past iPlayerCount are skipped.
					SelectedIndexs.Clear();
					for (int i = 0; i < Lv_Members.SelectedItems.Count; i++)
					{
						SelectedIndexs.Add((int)Lv_Members.SelectedItems[i].Tag);
					}
					Lv_Members.Items.Clear();

					for (int i = 0; i < SelectedIndexs.Count; i++)
					{
						for (int j = 0; j < iPlayerCount; j++)
						{
							if (j == SelectedIndexs[i])
							{
								NewPlayerItem = DbToLvi(j);
								NewPlayerItem.Tag = j;
								Lv_Members.Items.Add(NewPlayerItem);

								if (NewPlayerItem.SubItems["Status"].Text == S_Globals.MemberState[1])
								{
									NewPlayerItem.ForeColor = S_Globals.StateColour[1];
								}
								else if (NewPlayerItem.SubItems["Status"].Text == S_Globals.MemberState[2])
								{
									NewPlayerItem.ForeColor = S_Globals.StateColour[2];
								}
								else if (NewPlayerItem.SubItems["Status"].Text == S_Globals.MemberState[3])
								{
									NewPlayerItem.ForeColor = S_Globals.StateColour[3];
								}
								else if (NewPlayerItem.SubItems["Status"].Text == S_Globals.MemberState[4])
								{
									NewPlayerItem.ForeColor = S_Globals.StateColour[4];
								}
								else
								{
									NewPlayerItem.ForeColor = S_Globals.StateColour[0];
								}

								break;
							}
						}
					}
				}
				else
				{
					Lv_Members.Items.Clear();
					for (int i = 0; i < iPlayerCount; i++)
					{
						foreach (string s in Filter)
						{
							// A record passes when its numeric ClubStatus equals the position of a
							// filter string in MemberState, or when its status is 0 and the filter
							// holds "Not Defined". The break adds each record at most once, even
							// when several filter entries match it.
							if ((int)pDatabase[i].ClubStatus == Array.IndexOf(S_Globals.MemberState, s) || ((int)pDatabase[i].ClubStatus == 0 && s == "Not Defined"))
							{
								NewPlayerItem = DbToLvi(i);
								NewPlayerItem.Tag = i;
								Lv_Members.Items.Add(NewPlayerItem);

								if (NewPlayerItem.SubItems["Status"].Text == S_Globals.MemberState[1])
								{
									NewPlayerItem.ForeColor = S_Globals.StateColour[1];
								}
								else if (NewPlayerItem.SubItems["Status"].Text == S_Globals.MemberState[2])
								{
									NewPlayerItem.ForeColor = S_Globals.StateColour[2];
								}
								else if (NewPlayerItem.SubItems["Status"].Text == S_Globals.MemberState[3])
								{
									NewPlayerItem.ForeColor = S_Globals.StateColour[3];
								}
								else if (NewPlayerItem.SubItems["Status"].Text == S_Globals.MemberState[4])
								{
									NewPlayerItem.ForeColor = S_Globals.StateColour[4];
								}
								else
								{
									NewPlayerItem.ForeColor = S_Globals.StateColour[0];
								}

								break;
							}
						}
					}
				}
				// The window caption "Database View" marks native mode, whose database order must
				// not be re-sorted.
				if (Text != "Database View")
				{
					InitialSort();
				}
			}
			else
			{
				Lv_Members.Items.Clear();
			}

			Filters.Clear();
			for (int i = 0; i < Filter.Count; i++)
			{
				Filters.Append("\"" + Filter[i] + "\", ");
			}
			// Guarded so that an empty filter does not shorten an empty builder.
			if (Filters.Length >= 2)
			{
				Filters.Length -= 2;
			}
			Ss_Progress.Text = "Filtered in:  " + Filters.ToString();
			Players_StatusStrip.Update();
		}

		private void filterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			F_PlayerFilter PlayerListFilter = new F_PlayerFilter();
			PlayerListFilter.Show(this);
		}

		/// <summary>
		/// Resets to ascending order on the first column, the name.
		/// </summary>
		public void InitialSort()
		{
			lvwColumnSorter.Order = SortOrder.Ascending;
			lvwColumnSorter.SortColumn = 0;
			Lv_Members.Sort();
		}

		private void listToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Lv_Members.View = View.List;
		}

		/// <summary>
		/// Clicking the current sort column flips between ascending and descending, and clicking
		/// another column sorts it ascending. Nothing happens in Database View, which keeps the
		/// database order.
		/// </summary>
		private void Lv_Members_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (Text != "Database View")
			{
				if (e.Column == lvwColumnSorter.SortColumn)
				{
					if (lvwColumnSorter.Order == SortOrder.Ascending)
					{
						lvwColumnSorter.Order = SortOrder.Descending;
					}
					else
					{
						lvwColumnSorter.Order = SortOrder.Ascending;
					}
				}
				else
				{
					lvwColumnSorter.SortColumn = e.Column;

					lvwColumnSorter.Order = SortOrder.Ascending;
				}

				Lv_Members.Sort();
			}
		}

		/// <summary>
		/// In selection mode a double-click chooses the row and closes the form, and
		/// F_Players_FormClosing then copies that row into Player. Otherwise it opens the row for
		/// editing.
		/// </summary>
		private void Lv_Members_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (ModalMode)
			{
				PlayerSelected = true;
				Close();
			}
			else
			{
				EditPlayer();
			}
		}

		/// <summary>
		/// Makes sure a right-click acts on the row under the pointer before the context menu
		/// opens. The menu is shown 40 pixels to the right of the click point.
		/// </summary>
		private void Lv_Members_MouseDown(object sender, MouseEventArgs e)
		{
			ListViewHitTestInfo hit = Lv_Members.HitTest(e.X, e.Y);
			// Check to see that the RightButton was pressed 
			if (hit.Item != null)
			{
				if (e.Button == MouseButtons.Right)
				{
					C_HistoryLog.Log($"Lv_Members_MouseDown - Right-clicked on Item {hit.Item}");

					if (!hit.Item.Selected) Lv_Members.SelectedItems.Clear();	// as Windows does on a right click; Mono adds to the selection
					hit.Item.Focused = true;
					hit.Item.Selected = true;
					hit.Item.EnsureVisible();
					C_HistoryLog.Log($"Item {hit.Item} Focused: {hit.Item.Focused}, Selected: {hit.Item.Selected}", false);

					LV_RightClickContextMenuStrip.Show(this, new Point(e.X + 40, e.Y));
				}
			}
		}

		/// <summary>
		/// Scrolls to the most recently added entry of the selection.
		/// </summary>
		private void Lv_Members_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Lv_Members.SelectedItems.Count > 0)
			{
				Lv_Members.EnsureVisible(Lv_Members.SelectedItems[Lv_Members.SelectedItems.Count - 1].Index);
			}
		}

		/// <summary>
		/// One selected row enables every item and labels the mark item "UnMark" when the row
		/// already shows the marked status text, MemberState[2]. Several rows allow only marking.
		/// With none selected, the items keep the state left by the last opening.
		/// </summary>
		private void Lv_RightClickContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			C_HistoryLog.Log($"Lv_RightClickContextMenuStrip_Opening - Number of Selected Players: {Lv_Members.SelectedItems.Count}");
			if (Lv_Members.SelectedItems.Count == 1)
			{
				RCCM_CopyPlayer.Enabled = true;
				RCCM_DeletePlayer.Enabled = true;
				RCCM_EditPlayer.Enabled = true;
				RCCM_MarkPlayer.Enabled = true;
				RCCM_MarkPlayer.Text = Lv_Members.SelectedItems[0].SubItems["Status"].Text == S_Globals.MemberState[2] ? "UnMark" : "Mark";
			}
			else if (Lv_Members.SelectedItems.Count > 1)
			{
				RCCM_CopyPlayer.Enabled = false;
				RCCM_DeletePlayer.Enabled = false;
				RCCM_EditPlayer.Enabled = false;
				RCCM_MarkPlayer.Enabled = true;
				RCCM_MarkPlayer.Text = "Mark";
			}
		}

		/// <summary>
		/// One selected row toggles between marked and unmarked. Several rows are all marked after
		/// a confirmation. Any marking keeps the prior status in PreviousStatus, and
		/// WritePlayerDatabase runs at the end whatever was chosen.
		/// </summary>
		private void MarkPlayer()
		{
			List<string> CurrentFilter = new List<string>(5);

			C_HistoryLog.Log($"F_Players.MarkPlayer - Number of Selected Players: {Lv_Members.SelectedItems.Count}, Selected Indicies: {Lv_Members.SelectedIndices.Count}");

			using (CenterWinDialog cwd = new CenterWinDialog(this))
			{
				if (Lv_Members.SelectedIndices.Count == 1)
				{
					// Unmarking restores PreviousStatus, shows the matching MemberState text and
					// draws the row in black.
					if (Lv_Members.Items[Lv_Members.SelectedIndices[0]].SubItems["Status"].Text == S_Globals.MemberState[2])
					{
						C_HistoryLog.Log($"F_Players.MarkPlayer - Unmark Player - " + Lv_Members.Items[Lv_Members.SelectedIndices[0]].SubItems[0].Text);
						int i = Convert.ToInt32(Lv_Members.Items[Lv_Members.SelectedIndices[0]].Tag);
						pDatabase[i].ClubStatus = pDatabase[i].PreviousStatus;
						Lv_Members.Items[Lv_Members.SelectedIndices[0]].SubItems["Status"].Text = S_Globals.MemberState[(int)pDatabase[i].ClubStatus];
						Lv_Members.Items[Lv_Members.SelectedIndices[0]].ForeColor = Color.Black;
					}
					else
					{
						if (MessageBox.Show(this, "Mark player " + Lv_Members.Items[Lv_Members.SelectedIndices[0]].SubItems[0].Text + "?", $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							C_HistoryLog.Log($"F_Players.MarkPlayer -  " + Lv_Members.Items[Lv_Members.SelectedIndices[0]].SubItems[0].Text);
							int i = Convert.ToInt32(Lv_Members.Items[Lv_Members.SelectedIndices[0]].Tag);
							// Saves the current status before ClubStatus becomes Marked, which is
							// shown with the MemberState[2] text in red.
							pDatabase[i].PreviousStatus = pDatabase[i].ClubStatus;
							pDatabase[i].ClubStatus = S_Globals.ClubMemberState.Marked;
							Lv_Members.Items[Lv_Members.SelectedIndices[0]].SubItems["Status"].Text = S_Globals.MemberState[2];
							Lv_Members.Items[Lv_Members.SelectedIndices[0]].ForeColor = Color.Red;
						}
					}
				}
				else if (Lv_Members.SelectedIndices.Count > 1)
				{
					// Narrows the list to the selected rows so that the confirmation count and the
					// marking loop cover exactly those records. PlayerFilter is reapplied
					// afterwards.
					CurrentFilter.Clear();
					CurrentFilter.Add("Selected Players");
					FilterPlayerList(CurrentFilter);

					if (MessageBox.Show(this, "Do you wish to mark these " + Lv_Members.Items.Count.ToString() + " players\" ? ", $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						C_HistoryLog.Log($"F_Players.MarkPlayer - {Lv_Members.Items.Count} players");
						for (int i = 0; i < Lv_Members.Items.Count; i++)
						{
							C_HistoryLog.Log($"F_Players.MarkPlayer - {Lv_Members.Items[i].SubItems[0].Text}");
							int j = Convert.ToInt32(Lv_Members.Items[i].Tag);
							// PreviousStatus is updated only for players not yet marked.
							// Re-marking a marked player would otherwise store Marked as its
							// previous status, and unmarking would then leave it marked.
							if (pDatabase[j].ClubStatus != S_Globals.ClubMemberState.Marked)
							{
								pDatabase[j].PreviousStatus = pDatabase[j].ClubStatus;
							}
							pDatabase[j].ClubStatus = S_Globals.ClubMemberState.Marked;
							Lv_Members.Items[i].SubItems["Status"].Text = S_Globals.MemberState[2];
							Lv_Members.Items[i].ForeColor = Color.Red;
						}
					}
					FilterPlayerList(PlayerFilter);
				}
			}
			WritePlayerDatabase();
		}

		private void markToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MarkPlayer();
		}

		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// DbIndex -1 opens the details form for a new player, which EditResults treats as an
			// addition.
			F_PlayerDetails EditForm = new F_PlayerDetails(new C_PlayerDetails(), -1, this);
			EditForm.Show(this);
		}

		protected virtual void OnPlayerListClosed(EventArgs e)
		{
			PlayerListClosed?.Invoke(this, e);
		}

		public event EventHandler PlayerListClosed;

		/// <summary>
		/// Builds a row from a C_PlayerDetails. The subitems are in the order of the designer's
		/// columns, and each carries a Name key, because the rest of the form reads cells by key,
		/// such as SubItems["Status"].
		/// </summary>
		public static ListViewItem PlayerToLvi(C_PlayerDetails PlayerData)
		{
			ListViewItem Player = new ListViewItem();
			List<ListViewItem.ListViewSubItem> subItems = new List<ListViewItem.ListViewSubItem>(8);

			if (!string.IsNullOrEmpty(PlayerData.Address))
			{
				// Rewrites the caller's Address in place: line breaks become ", " and leading or
				// trailing spaces and commas are trimmed, so the address fits on one line.
				PlayerData.Address = PlayerData.Address.Replace(Environment.NewLine, ", ");
				PlayerData.Address = PlayerData.Address.Trim(' ', ',');
			}

			Player.Text = (PlayerData.FirstName + " " + PlayerData.Surname).Trim();
			Player.SubItems[0].Name = "Name";

			// Build subitems in correct order with both Name and Text
			subItems.Add(new ListViewItem.ListViewSubItem { Name = "EBUNo", Text = PlayerData.EBUNbr.ToString() });
			subItems.Add(new ListViewItem.ListViewSubItem { Name = "ClubId", Text = PlayerData.MemberNbr.ToString() });
			subItems.Add(new ListViewItem.ListViewSubItem { Name = "Telephone", Text = PlayerData.TelephoneNbr });
			subItems.Add(new ListViewItem.ListViewSubItem { Name = "Mobile", Text = PlayerData.MobileNbr });
			subItems.Add(new ListViewItem.ListViewSubItem { Name = "Email", Text = PlayerData.EmailAddress });
			subItems.Add(new ListViewItem.ListViewSubItem { Name = "Status", Text = PlayerData.Status });
			subItems.Add(new ListViewItem.ListViewSubItem { Name = "Address", Text = PlayerData.Address });
			subItems.Add(new ListViewItem.ListViewSubItem { Name = "JoinDate", Text = PlayerData.JoinDate });

			for (int i = 0; i < subItems.Count; i++)
			{
				Player.SubItems.Add(subItems[i]);
			}

			return Player;
		}

		/// <summary>
		/// Sets the Players menu items each time it is clicked. One selection enables the
		/// single-row commands, several enable only Mark and Edit Status, and none disables all of
		/// them.
		/// </summary>
		private void playersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Lv_Members.SelectedItems.Count == 1)
			{
				copyToolStripMenuItem.Enabled = true;
				deleteToolStripMenuItem.Enabled = true;
				editToolStripMenuItem.Enabled = true;
				markToolStripMenuItem.Enabled = true;
				markToolStripMenuItem.Text = Lv_Members.SelectedItems[0].SubItems["Status"].Text == S_Globals.MemberState[2] ? "Unmark" : "Mark";
				editStatusToolStripMenuItem.Enabled = false;
			}
			else if (Lv_Members.SelectedItems.Count > 1)
			{
				copyToolStripMenuItem.Enabled = false;
				deleteToolStripMenuItem.Enabled = false;
				editToolStripMenuItem.Enabled = false;
				markToolStripMenuItem.Enabled = true;
				markToolStripMenuItem.Text = "Mark";
				editStatusToolStripMenuItem.Enabled = true;
			}
			else
			{
				copyToolStripMenuItem.Enabled = false;
				deleteToolStripMenuItem.Enabled = false;
				editToolStripMenuItem.Enabled = false;
				markToolStripMenuItem.Enabled = false;
				markToolStripMenuItem.Text = "Mark";
				editStatusToolStripMenuItem.Enabled = false;
			}

			// Purge is enabled only if some visible row shows the marked text. Marked players
			// hidden by the current filter do not count.
			purgeToolStripMenuItem.Enabled = false;
			for (int i = 0; i < Lv_Members.Items.Count; i++)
			{
				if (Lv_Members.Items[i].SubItems["Status"].Text == S_Globals.MemberState[2])
				{
					purgeToolStripMenuItem.Enabled = true;
					break;
				}
			}
		}

		/// <summary>
		/// Without modifier keys, Escape closes the form, Enter edits the single selected row and
		/// Delete deletes it. Every other key goes to the normal dialog handling.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if ((ModifierKeys == 0) && keyData == Keys.Escape)
			{
				Close();
				return true;
			}

			if ((ModifierKeys == 0) && keyData == Keys.Enter && (Lv_Members.SelectedItems.Count == 1))
			{
				EditPlayer();
				return true;
			}

			if ((ModifierKeys == 0) && keyData == Keys.Delete && (Lv_Members.SelectedItems.Count == 1))
			{
				DeletePlayer();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Filters the list to "Marked", asks for confirmation, deletes those records, saves, and
		/// then reapplies PlayerFilter whether or not anything was deleted.
		/// </summary>
		private void purgeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<string> CurrentFilter = new List<string>(5);

			using (CenterWinDialog cwd = new CenterWinDialog(this))
			{
				CurrentFilter.Clear();
				CurrentFilter.Add("Marked");
				FilterPlayerList(CurrentFilter);

				if (Lv_Members.Items.Count > 0)
				{
					if (MessageBox.Show(this, "Do you wish to permanently delete these " + Lv_Members.Items.Count.ToString() + " players  ? ", $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						C_HistoryLog.Log("Purge - " + Lv_Members.Items.Count.ToString() + " players");
						// Collects the database indices of the marked rows in display order, which
						// need not be ascending.
						List<int> PlayerToDelete = new List<int>(200);
						for (int i = 0; i < Lv_Members.Items.Count; i++)
						{
							PlayerToDelete.Add((int)Lv_Members.Items[i].Tag);
						}

						// Converts each index into its position after the earlier deletions have
						// happened. The comparisons use the earlier entries' original values,
						// since those are adjusted later in this descending pass. Tags 5, 2, 8
						// become 5, 2, 6: deleting record 5 and then record 2 moves the original
						// record 8 down to 6.
						for (int i = PlayerToDelete.Count - 1; i > 0; i--)
						{
							int j = PlayerToDelete[i];
							for (int k = i - 1; k > -1; k--)
							{
								if (PlayerToDelete[k] < j)
								{
									PlayerToDelete[i]--;
								}
							}
						}

						for (int i = 0; i < PlayerToDelete.Count; i++)
						{
							C_HistoryLog.Log("Purge - " + pDatabase[PlayerToDelete[i]].FirstName + " " + pDatabase[PlayerToDelete[i]].Surname);
							C_PlayerDatabase.DeletePlayer(PlayerToDelete[i]);
							// Keeps the remaining rows' Tags in step with each deletion, using the
							// same shift as DeletePlayer. The whole list is rebuilt afterwards in
							// any case.
							for (int j = 0; j < Lv_Members.Items.Count; j++)
							{
								if ((int)Lv_Members.Items[j].Tag >= PlayerToDelete[i])
								{
									Lv_Members.Items[j].Tag = (int)Lv_Members.Items[j].Tag - 1;
								}
							}
						}
						iPlayerCount = pDatabase.Count;
						WritePlayerDatabase();
					}
				}
				else
				{
					MessageBox.Show(this, $"There are no 'marked' players", $"Bridge Gem ({S_Globals.VersionNumber})", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				FilterPlayerList(PlayerFilter);
			}
			L_FormTitle.Text = $"Players  ({pDatabase.Count})";
		}

		/// <summary>
		/// Copies the selected record in the same way as copyToolStripMenuItem_Click, then closes
		/// the context menu.
		/// </summary>
		private void RCCM_CopyPlayer_Click(object sender, EventArgs e)
		{
			int index = (int)Lv_Members.SelectedItems[0].Tag;
			C_PlayerData OriginalData = pDatabase[index];
			C_PlayerData NewData = new C_PlayerData
			{
				address1 = OriginalData.address1,
				address2 = OriginalData.address2,
				address3 = OriginalData.address3,
				address4 = OriginalData.address4,
				address5 = OriginalData.address5,
				sid = OriginalData.sid,
				ClubId = OriginalData.ClubId,
				cstat = OriginalData.cstat,
				ClubStatus = OriginalData.ClubStatus,
				ebu = OriginalData.ebu,
				email = OriginalData.email,
				join = OriginalData.join,
				mobile = OriginalData.mobile,
				FirstName = OriginalData.FirstName,
				Surname = $"{OriginalData.Surname} - Copy",
				pc = OriginalData.pc,
				phone = OriginalData.phone,
				PreviousStatus = OriginalData.PreviousStatus
			};
			pDatabase.Add(NewData);
			ListViewItem NewPlayer = DbToLvi(pDatabase.IndexOf(NewData));
			Lv_Members.Items.Add(NewPlayer);
			NewPlayer.Tag = pDatabase.IndexOf(NewData);
			iPlayerCount = pDatabase.Count;
			L_FormTitle.Text = $"Players  ({pDatabase.Count})";
			WritePlayerDatabase();

			LV_RightClickContextMenuStrip.Close();
		}

		/// <summary>
		/// Runs the same confirmation and tag-shifting delete as DeletePlayer, then closes the
		/// context menu.
		/// </summary>
		private void RCCM_DeletePlayer_Click(object sender, EventArgs e)
		{
			DialogResult YN;
			using (CenterWinDialog cwd = new CenterWinDialog(this))
			{
				YN = MessageBox.Show(this, "Delete " + Lv_Members.SelectedItems[0].SubItems[0].Text + "  ? ", "Bridge Gem (" + S_Globals.VersionNumber + ")", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}

			if (YN == DialogResult.Yes)
			{
				int p = (int)Lv_Members.SelectedItems[0].Tag;
				C_HistoryLog.Log($"F_PLayer.DeletePlayer - Deleting Player {Lv_Members.SelectedItems[0].SubItems[0].Text}, Dbase Index {p}");
				Lv_Members.SelectedItems[0].Remove();
				C_PlayerDatabase.DeletePlayer(p);
				for (int i = 0; i < Lv_Members.Items.Count; i++)
				{
					if ((int)Lv_Members.Items[i].Tag >= p)
					{
						Lv_Members.Items[i].Tag = (int)Lv_Members.Items[i].Tag - 1;
					}
				}
				iPlayerCount = pDatabase.Count;
				WritePlayerDatabase();
				L_FormTitle.Text = $"Players  ({pDatabase.Count})";
			}

			LV_RightClickContextMenuStrip.Close();
		}

		private void RCCM_EditPlayer_Click(object sender, EventArgs e)
		{
			EditPlayer();
			LV_RightClickContextMenuStrip.Close();
		}

		private void RCCM_EditStatus_Click(object sender, EventArgs e)
		{
			EditStatus();
			LV_RightClickContextMenuStrip.Close();
		}

		private void RCCM_MarkPlayer_Click(object sender, EventArgs e)
		{
			MarkPlayer();
			LV_RightClickContextMenuStrip.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the form's controls and wires all event handlers. The list's nine columns are in
		/// the same order as the subitems built by PlayerToLvi. Its Details view is replaced by
		/// List in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Players));
			Lv_Members = new ListView();
			FullName = new ColumnHeader();
			EBUNumber = new ColumnHeader();
			MemberNbr = new ColumnHeader();
			TelephoneNbr = new ColumnHeader();
			MobileNbr = new ColumnHeader();
			Email = new ColumnHeader();
			Member = new ColumnHeader();
			Address = new ColumnHeader();
			JoinDate = new ColumnHeader();
			menuStrip1 = new MenuStrip();
			playersToolStripMenuItem = new ToolStripMenuItem();
			newToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			copyToolStripMenuItem = new ToolStripMenuItem();
			deleteToolStripMenuItem = new ToolStripMenuItem();
			editToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator4 = new ToolStripSeparator();
			editStatusToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator5 = new ToolStripSeparator();
			markToolStripMenuItem = new ToolStripMenuItem();
			purgeToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			closeToolStripMenuItem1 = new ToolStripMenuItem();
			viewToolStripMenuItem = new ToolStripMenuItem();
			detailToolStripMenuItem = new ToolStripMenuItem();
			filterToolStripMenuItem = new ToolStripMenuItem();
			listToolStripMenuItem = new ToolStripMenuItem();
			Players_StatusStrip = new StatusStrip();
			Ss_Hint = new ToolStripStatusLabel();
			Ss_Progress = new ToolStripStatusLabel();
			LV_RightClickContextMenuStrip = new ContextMenuStrip(components);
			RCCM_CopyPlayer = new ToolStripMenuItem();
			RCCM_DeletePlayer = new ToolStripMenuItem();
			RCCM_EditPlayer = new ToolStripMenuItem();
			toolStripSeparator3 = new ToolStripSeparator();
			RCCM_EditStatus = new ToolStripMenuItem();
			toolStripSeparator6 = new ToolStripSeparator();
			RCCM_MarkPlayer = new ToolStripMenuItem();
			L_FormTitle = new Label();
			menuStrip1.SuspendLayout();
			Players_StatusStrip.SuspendLayout();
			LV_RightClickContextMenuStrip.SuspendLayout();
			SuspendLayout();
			// 
			// Lv_Members
			// 
			Lv_Members.Activation = ItemActivation.TwoClick;
			Lv_Members.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Lv_Members.Columns.AddRange(new ColumnHeader[] { FullName, EBUNumber, MemberNbr, TelephoneNbr, MobileNbr, Email, Member, Address, JoinDate });
			Lv_Members.GridLines = true;
			Lv_Members.HideSelection = false;
			Lv_Members.Location = new Point(0, 74);
			Lv_Members.Margin = new Padding(4, 3, 4, 3);
			Lv_Members.Name = "Lv_Members";
			Lv_Members.Size = new Size(1033, 358);
			Lv_Members.TabIndex = 0;
			Lv_Members.UseCompatibleStateImageBehavior = false;
			Lv_Members.View = View.Details;
			Lv_Members.ColumnClick += Lv_Members_ColumnClick;
			Lv_Members.SelectedIndexChanged += Lv_Members_SelectedIndexChanged;
			Lv_Members.MouseDoubleClick += Lv_Members_MouseDoubleClick;
			Lv_Members.MouseDown += Lv_Members_MouseDown;
			// 
			// FullName
			// 
			FullName.Text = "Name";
			FullName.Width = 125;
			// 
			// EBUNumber
			// 
			EBUNumber.Text = "EBU No.";
			EBUNumber.Width = 75;
			// 
			// MemberNbr
			// 
			MemberNbr.Text = "Club Id";
			MemberNbr.Width = 75;
			// 
			// TelephoneNbr
			// 
			TelephoneNbr.Text = "Telephone No.";
			TelephoneNbr.Width = 120;
			// 
			// MobileNbr
			// 
			MobileNbr.Text = "Mobile No.";
			MobileNbr.Width = 120;
			// 
			// Email
			// 
			Email.Text = "Email";
			Email.Width = 180;
			// 
			// Member
			// 
			Member.Text = "Club Status";
			Member.Width = 110;
			// 
			// Address
			// 
			Address.Text = "Address";
			Address.Width = 300;
			// 
			// JoinDate
			// 
			JoinDate.Text = "Join Date";
			JoinDate.Width = 85;
			// 
			// menuStrip1
			// 
			menuStrip1.AutoSize = false;
			menuStrip1.Items.AddRange(new ToolStripItem[] { playersToolStripMenuItem, viewToolStripMenuItem });
			menuStrip1.Location = new Point(0, 0);
			menuStrip1.Name = "menuStrip1";
			menuStrip1.Padding = new Padding(7, 2, 0, 2);
			menuStrip1.Size = new Size(1034, 28);
			menuStrip1.TabIndex = 1;
			menuStrip1.Text = "menuStrip1";
			// 
			// playersToolStripMenuItem
			// 
			playersToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { newToolStripMenuItem, toolStripSeparator1, copyToolStripMenuItem, deleteToolStripMenuItem, editToolStripMenuItem, toolStripSeparator4, editStatusToolStripMenuItem, toolStripSeparator5, markToolStripMenuItem, purgeToolStripMenuItem, toolStripSeparator2, closeToolStripMenuItem1 });
			playersToolStripMenuItem.Name = "playersToolStripMenuItem";
			playersToolStripMenuItem.Size = new Size(56, 24);
			playersToolStripMenuItem.Text = "Players";
			playersToolStripMenuItem.Click += playersToolStripMenuItem_Click;
			// 
			// newToolStripMenuItem
			// 
			newToolStripMenuItem.Name = "newToolStripMenuItem";
			newToolStripMenuItem.Size = new Size(188, 22);
			newToolStripMenuItem.Text = "New";
			newToolStripMenuItem.Click += newToolStripMenuItem_Click;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(185, 6);
			// 
			// copyToolStripMenuItem
			// 
			copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			copyToolStripMenuItem.Size = new Size(188, 22);
			copyToolStripMenuItem.Text = "Copy";
			copyToolStripMenuItem.Click += copyToolStripMenuItem_Click;
			// 
			// deleteToolStripMenuItem
			// 
			deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			deleteToolStripMenuItem.Size = new Size(188, 22);
			deleteToolStripMenuItem.Text = "Delete";
			deleteToolStripMenuItem.Click += deleteToolStripMenuItem_Click;
			// 
			// editToolStripMenuItem
			// 
			editToolStripMenuItem.Name = "editToolStripMenuItem";
			editToolStripMenuItem.Size = new Size(188, 22);
			editToolStripMenuItem.Text = "Edit";
			editToolStripMenuItem.Click += editToolStripMenuItem_Click;
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new Size(185, 6);
			// 
			// editStatusToolStripMenuItem
			// 
			editStatusToolStripMenuItem.Name = "editStatusToolStripMenuItem";
			editStatusToolStripMenuItem.Size = new Size(188, 22);
			editStatusToolStripMenuItem.Text = "Edit Status";
			editStatusToolStripMenuItem.Click += editStatusToolStripMenuItem_Click;
			// 
			// toolStripSeparator5
			// 
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new Size(185, 6);
			// 
			// markToolStripMenuItem
			// 
			markToolStripMenuItem.Name = "markToolStripMenuItem";
			markToolStripMenuItem.Size = new Size(188, 22);
			markToolStripMenuItem.Text = "Mark for Deletion";
			markToolStripMenuItem.Click += markToolStripMenuItem_Click;
			// 
			// purgeToolStripMenuItem
			// 
			purgeToolStripMenuItem.Name = "purgeToolStripMenuItem";
			purgeToolStripMenuItem.Size = new Size(188, 22);
			purgeToolStripMenuItem.Text = "Purge Marked Players";
			purgeToolStripMenuItem.Click += purgeToolStripMenuItem_Click;
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(185, 6);
			// 
			// closeToolStripMenuItem1
			// 
			closeToolStripMenuItem1.Name = "closeToolStripMenuItem1";
			closeToolStripMenuItem1.Size = new Size(188, 22);
			closeToolStripMenuItem1.Text = "Close";
			closeToolStripMenuItem1.Click += closeToolStripMenuItem_Click;
			// 
			// viewToolStripMenuItem
			// 
			viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { detailToolStripMenuItem, filterToolStripMenuItem, listToolStripMenuItem });
			viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			viewToolStripMenuItem.Size = new Size(44, 24);
			viewToolStripMenuItem.Text = "View";
			// 
			// detailToolStripMenuItem
			// 
			detailToolStripMenuItem.Name = "detailToolStripMenuItem";
			detailToolStripMenuItem.Size = new Size(104, 22);
			detailToolStripMenuItem.Text = "Detail";
			detailToolStripMenuItem.Click += detailToolStripMenuItem_Click;
			// 
			// filterToolStripMenuItem
			// 
			filterToolStripMenuItem.Name = "filterToolStripMenuItem";
			filterToolStripMenuItem.Size = new Size(104, 22);
			filterToolStripMenuItem.Text = "Filter";
			filterToolStripMenuItem.Click += filterToolStripMenuItem_Click;
			// 
			// listToolStripMenuItem
			// 
			listToolStripMenuItem.Name = "listToolStripMenuItem";
			listToolStripMenuItem.Size = new Size(104, 22);
			listToolStripMenuItem.Text = "List";
			listToolStripMenuItem.Click += listToolStripMenuItem_Click;
			// 
			// Players_StatusStrip
			// 
			Players_StatusStrip.Items.AddRange(new ToolStripItem[] { Ss_Hint, Ss_Progress });
			Players_StatusStrip.Location = new Point(0, 439);
			Players_StatusStrip.Name = "Players_StatusStrip";
			Players_StatusStrip.Padding = new Padding(1, 0, 16, 0);
			Players_StatusStrip.Size = new Size(1034, 22);
			Players_StatusStrip.TabIndex = 2;
			// 
			// Ss_Hint
			// 
			Ss_Hint.Name = "Ss_Hint";
			Ss_Hint.Size = new Size(0, 17);
			Ss_Hint.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// Ss_Progress
			// 
			Ss_Progress.ForeColor = Color.Blue;
			Ss_Progress.Name = "Ss_Progress";
			Ss_Progress.Size = new Size(1017, 17);
			Ss_Progress.Spring = true;
			Ss_Progress.TextAlign = ContentAlignment.MiddleRight;
			// 
			// LV_RightClickContextMenuStrip
			// 
			LV_RightClickContextMenuStrip.Items.AddRange(new ToolStripItem[] { RCCM_CopyPlayer, RCCM_DeletePlayer, RCCM_EditPlayer, toolStripSeparator3, RCCM_EditStatus, toolStripSeparator6, RCCM_MarkPlayer });
			LV_RightClickContextMenuStrip.Name = "LV_RightClickContextMenuStrip";
			LV_RightClickContextMenuStrip.Size = new Size(130, 126);
			LV_RightClickContextMenuStrip.Opening += Lv_RightClickContextMenuStrip_Opening;
			// 
			// RCCM_CopyPlayer
			// 
			RCCM_CopyPlayer.Name = "RCCM_CopyPlayer";
			RCCM_CopyPlayer.Size = new Size(129, 22);
			RCCM_CopyPlayer.Text = "Copy";
			RCCM_CopyPlayer.Click += RCCM_CopyPlayer_Click;
			// 
			// RCCM_DeletePlayer
			// 
			RCCM_DeletePlayer.Name = "RCCM_DeletePlayer";
			RCCM_DeletePlayer.Size = new Size(129, 22);
			RCCM_DeletePlayer.Text = "Delete";
			RCCM_DeletePlayer.Click += RCCM_DeletePlayer_Click;
			// 
			// RCCM_EditPlayer
			// 
			RCCM_EditPlayer.Name = "RCCM_EditPlayer";
			RCCM_EditPlayer.Size = new Size(129, 22);
			RCCM_EditPlayer.Text = "Edit";
			RCCM_EditPlayer.Click += RCCM_EditPlayer_Click;
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new Size(126, 6);
			// 
			// RCCM_EditStatus
			// 
			RCCM_EditStatus.Name = "RCCM_EditStatus";
			RCCM_EditStatus.Size = new Size(129, 22);
			RCCM_EditStatus.Text = "Edit Status";
			RCCM_EditStatus.Click += RCCM_EditStatus_Click;
			// 
			// toolStripSeparator6
			// 
			toolStripSeparator6.Name = "toolStripSeparator6";
			toolStripSeparator6.Size = new Size(126, 6);
			// 
			// RCCM_MarkPlayer
			// 
			RCCM_MarkPlayer.Name = "RCCM_MarkPlayer";
			RCCM_MarkPlayer.Size = new Size(129, 22);
			RCCM_MarkPlayer.Text = "Mark";
			RCCM_MarkPlayer.Click += RCCM_MarkPlayer_Click;
			// 
			// L_FormTitle
			// 
			L_FormTitle.Anchor = AnchorStyles.Top;
			L_FormTitle.AutoSize = true;
			L_FormTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			L_FormTitle.Location = new Point(479, 40);
			L_FormTitle.Margin = new Padding(4, 0, 4, 0);
			L_FormTitle.Name = "L_FormTitle";
			L_FormTitle.Size = new Size(67, 20);
			L_FormTitle.TabIndex = 3;
			L_FormTitle.Text = "Players";
			// 
			// F_Players
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.None;
			AutoScroll = true;
			ClientSize = new Size(1034, 461);
			Controls.Add(L_FormTitle);
			Controls.Add(Players_StatusStrip);
			Controls.Add(Lv_Members);
			Controls.Add(menuStrip1);
			Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Icon = (Icon)resources.GetObject("$this.Icon");
			MainMenuStrip = menuStrip1;
			Margin = new Padding(4, 3, 4, 3);
			MinimumSize = new Size(850, 500);
			Name = "F_Players";
			Text = "Players";
			Activated += F_Players_Activated;
			FormClosing += F_Players_FormClosing;
			Load += F_Players_Load;
			menuStrip1.ResumeLayout(false);
			menuStrip1.PerformLayout();
			Players_StatusStrip.ResumeLayout(false);
			Players_StatusStrip.PerformLayout();
			LV_RightClickContextMenuStrip.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
