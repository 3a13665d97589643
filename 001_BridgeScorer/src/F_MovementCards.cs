/*
 * Draws a movement card for each table of one movement as a bitmap and shows the cards in a
 * scrolling panel. The constructor takes the section and the movement and gets the event from the
 * section. Load picks the column headings from the event class and the movement type, then asks
 * DrawCard for one card per table. The form needs an owner, because Load places it relative to
 * that owner.
 */
using System;
using System.Runtime.Versioning;

namespace Bridge_Scorer
{
    /// <summary>
    /// One movement card per table, drawn from ThisMovement.MvmtCardInfo (one row per round, the
    /// same columns per table as the movement grid of F_ViewMovement that fills it), with
    /// MvmtCardFooter under each card.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class F_MovementCards : F_Bridge_Scorer
    {
        private FlowLayoutPanel Flp_Cards;
        private Button B_Close;

        public F_MovementCards(C_Section thisSection, C_Movement thisMovement)
        {
            InitializeComponent();
            ThisSection = thisSection;
            ThisEvent = thisSection.Event;
            ThisMovement = thisMovement;
        }

        private void F_MovementCards_Load(object sender, EventArgs e)
        {
            C_HistoryLog.Log($"F_MovementCards.F_MovementCards_Load - Section {ThisSection.Letter}, Movement {ThisMovement.MvmtName}");
            Location = new Point(Owner.Location.X + S_Globals.WndOffset, Owner.Location.Y + S_Globals.WndOffset);

            // The columns per table, as F_ViewMovement adds them to DGV_MvmtDetails
            string[] Heads = ThisEvent.Class == S_Globals.MovementClass.Pairs ? ["NS", "EW", "Set", "X"]
                : ThisMovement.Type == (int)S_Globals.MovememtType.mtiTriplesQuintuple ? ["N", "S", "E", "W", "Q", "Set"]
                : ["N", "S", "E", "W", "Set"];

            // Table is zero-based here. DrawCard adds MvmtLowestTable only to the number it prints
            // on the card.
            for (int Table = 0; Table < ThisMovement.NbrTables; Table++)
            {
                Flp_Cards.Controls.Add(new PictureBox { Image = DrawCard(Table, Heads), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(8) });
            }
        }

        /// <summary>
        /// A title row, a header row, then one row per round: the round number and this table's
        /// columns of MvmtCardInfo. The footer is scaled to the card's width.
        /// </summary>
        private Bitmap DrawCard(int Table, string[] Heads)
        {
            // With the four pairs headings, CardWidth = 60 + 4 × 40 = 220.
            const int RowHeight = 22, RoundWidth = 60, ColWidth = 40;
            Bitmap Footer = Properties.Resources.MvmtCardFooter;
            int CardWidth = RoundWidth + Heads.Length * ColWidth;
            // The two extra rows are the title row and the header row.
            int NbrRows = ThisMovement.MvmtCardInfo.Count + 2;
            // The footer keeps its aspect ratio: a 440 × 100 footer on a 220-wide card becomes 110
            // × 50.
            int FooterHeight = Footer.Height * CardWidth / Footer.Width;
            // The extra pixel in each direction keeps the right and bottom edges of the outermost
            // cell rectangles inside the bitmap.
            Bitmap Card = new(CardWidth + 1, NbrRows * RowHeight + FooterHeight + 1);
            using Graphics G = Graphics.FromImage(Card);
            using Font CellFont = new("Arial", 9), BoldFont = new("Arial", 9, FontStyle.Bold);
            using StringFormat Centred = new() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            G.Clear(Color.White);
            G.DrawString($"Section {ThisSection.Letter}  -  Table {ThisMovement.MvmtLowestTable + Table}", BoldFont, Brushes.Black, new RectangleF(0, 0, CardWidth, RowHeight), Centred);
            // Row 0 is the title. Row 1 holds the headings, and each row r from 2 on shows round r
            // − 1, taken from MvmtCardInfo[r − 2].
            for (int Row = 1; Row < NbrRows; Row++)
            {
                for (int Col = 0; Col <= Heads.Length; Col++)
                {
                    Rectangle Cell = Col == 0 ? new(0, Row * RowHeight, RoundWidth, RowHeight)
                        : new(RoundWidth + (Col - 1) * ColWidth, Row * RowHeight, ColWidth, RowHeight);
                    // Each round row holds Heads.Length entries per table, one table after
                    // another. For pairs, table index 2 and column 3 ("Set") read entry 2 × 4 + 2
                    // = 10.
                    string Text = Row == 1 ? (Col == 0 ? "Round" : Heads[Col - 1])
                        : Col == 0 ? (Row - 1).ToString() : ThisMovement.MvmtCardInfo[Row - 2][Table * Heads.Length + Col - 1];
                    G.DrawRectangle(Pens.Black, Cell);
                    G.DrawString(Text, Row == 1 ? BoldFont : CellFont, Brushes.Black, Cell, Centred);
                }
            }
            // Scaling up a small footer blends its edge into the rows above, unless clipped
            G.SetClip(new Rectangle(0, NbrRows * RowHeight + 1, CardWidth, FooterHeight));
            // The footer starts one pixel below the bottom line of the grid and ends exactly at
            // the bitmap's last row.
            G.DrawImage(Footer, 0, NbrRows * RowHeight + 1, CardWidth, FooterHeight);
            return Card;
        }

        private void B_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// CancelButton lets Esc close the form, and the auto-scrolling panel anchored on all sides
        /// scrolls when the cards do not fit.
        /// </summary>
        private void InitializeComponent()
        {
            Flp_Cards = new FlowLayoutPanel();
            B_Close = new Button();
            SuspendLayout();

            Flp_Cards.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Flp_Cards.AutoScroll = true;
            Flp_Cards.Location = new Point(0, 0);
            Flp_Cards.Name = "Flp_Cards";
            Flp_Cards.Size = new Size(900, 560);

            B_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            B_Close.Location = new Point(813, 568);
            B_Close.Name = "B_Close";
            B_Close.Size = new Size(75, 25);
            B_Close.TabIndex = 0;
            B_Close.Text = "&Close";
            B_Close.Click += B_Close_Click;

            CancelButton = B_Close;
            ClientSize = new Size(900, 601);
            Controls.Add(Flp_Cards);
            Controls.Add(B_Close);
            Name = "F_MovementCards";
            StartPosition = FormStartPosition.Manual;
            Text = "Movement Cards";
            Load += F_MovementCards_Load;
            ResumeLayout(false);
        }
    }
}
