namespace Bridge_Scorer;

partial class F_ViewMovement
  {
  private System.ComponentModel.IContainer? components = null;

  protected override void Dispose( bool disposing )
    {
    if ( disposing && ( components != null ) )
      {
      components.Dispose();
      }
    base.Dispose( disposing );
    }

  private void InitializeComponent()
    {
    DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
    DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
    DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
    DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
    DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( F_ViewMovement ) );
    DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
    DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
    DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
    tabControl1 = new TabControl();
    tabPage1 = new TabPage();
    Gb_SharedBoards = new GroupBox();
    L_TableShares = new Label();
    Tb_MissingTable = new TextBox();
    L_AtTable = new Label();
    Tb_MissingPosn = new TextBox();
    Tb_MissingTeam = new TextBox();
    L_MissingTeam = new Label();
    Gb_RelayTables = new GroupBox();
    L_Table = new Label();
    L_LowestEWPair = new Label();
    Tb_LowestEWPair = new TextBox();
    L_LowestPair = new Label();
    Tb_LowestPair = new TextBox();
    Tb_LowestTable = new TextBox();
    L_LowestTable = new Label();
    L_MovementName1 = new Label();
    Tb_MovementType1 = new TextBox();
    Tb_MovementClass1 = new TextBox();
    L_MovementClass = new Label();
    Gb_ArrowSwitch = new GroupBox();
    DGV_ArrowSwitch = new DataGridView();
    Tables = new DataGridViewTextBoxColumn();
    Chk_ArrowSwitch = new CheckBox();
    Tb_NumberOfTeams = new TextBox();
    L_Teams = new Label();
    RTB_Instructions = new RichTextBox();
    L_Instructions = new Label();
    Tb_BoardsPerRound = new TextBox();
    L_BoardsPerRound = new Label();
    Tb_NumberOfRounds = new TextBox();
    L_NumberOfRounds = new Label();
    Tb_NumberOfWinners = new TextBox();
    L_NumberOfWinners = new Label();
    Tb_NumberOfBoards = new TextBox();
    L_NumberOfBoards = new Label();
    Tb_NumberOfTables = new TextBox();
    L_NumberOfTables = new Label();
    L_MovementType = new Label();
    Tb_MovementName1 = new TextBox();
    tabPage2 = new TabPage();
    DGV_MvmtDetails = new DataGridView();
    Column1 = new DataGridViewTextBoxColumn();
    Column2 = new DataGridViewTextBoxColumn();
    Column3 = new DataGridViewTextBoxColumn();
    Column4 = new DataGridViewTextBoxColumn();
    tabPage3 = new TabPage();
    L_IndividualTriple = new Label();
    DGV_PlayerMvmt = new DataGridView();
    Table = new DataGridViewTextBoxColumn();
    ColNS = new DataGridViewTextBoxColumn();
    ColEW = new DataGridViewTextBoxColumn();
    ColS = new DataGridViewTextBoxColumn();
    ColW = new DataGridViewTextBoxColumn();
    tabPage4 = new TabPage();
    Tb_MvmtSource = new TextBox();
    L_MvmtSource = new Label();
    pictureBox1 = new PictureBox();
    Tb_LibraryDescription = new TextBox();
    L_Description = new Label();
    Tb_MovementType3 = new TextBox();
    Tb_LibraryFolderName = new TextBox();
    L_LibraryFolderName = new Label();
    L_MovementsInfo = new Label();
    Tb_FileNumber = new TextBox();
    L_FileNumber = new Label();
    Tb_MovementType2 = new TextBox();
    LMovementType2 = new Label();
    Tb_MovementClass2 = new TextBox();
    L_MovementClass2 = new Label();
    L_MovementName = new Label();
    Tb_MovementName2 = new TextBox();
    B_Reject = new Button();
    B_Accept = new Button();
    B_Save = new Button();
    SS_MovementDetailsHint = new StatusStrip();
    Sl_Hint = new ToolStripStatusLabel();
    L_ViewMovement = new Label();
    menuStrip1 = new MenuStrip();
    editToolStripMenuItem = new ToolStripMenuItem();
    movementCardsToolStripMenuItem = new ToolStripMenuItem();
    tabControl1.SuspendLayout();
    tabPage1.SuspendLayout();
    Gb_SharedBoards.SuspendLayout();
    Gb_RelayTables.SuspendLayout();
    Gb_ArrowSwitch.SuspendLayout();
    ( (System.ComponentModel.ISupportInitialize) DGV_ArrowSwitch ).BeginInit();
    tabPage2.SuspendLayout();
    ( (System.ComponentModel.ISupportInitialize) DGV_MvmtDetails ).BeginInit();
    tabPage3.SuspendLayout();
    ( (System.ComponentModel.ISupportInitialize) DGV_PlayerMvmt ).BeginInit();
    tabPage4.SuspendLayout();
    ( (System.ComponentModel.ISupportInitialize) pictureBox1 ).BeginInit();
    SS_MovementDetailsHint.SuspendLayout();
    menuStrip1.SuspendLayout();
    SuspendLayout();
    // 
    // tabControl1
    // 
    tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    tabControl1.Controls.Add( tabPage1 );
    tabControl1.Controls.Add( tabPage2 );
    tabControl1.Controls.Add( tabPage3 );
    tabControl1.Controls.Add( tabPage4 );
    tabControl1.Location = new Point( 0, 50 );
    tabControl1.Name = "tabControl1";
    tabControl1.SelectedIndex = 0;
    tabControl1.Size = new Size( 999, 400 );
    tabControl1.TabIndex = 0;
    tabControl1.Deselecting += tabControl1_Deselecting;
    // 
    // tabPage1
    // 
    tabPage1.Controls.Add( Gb_SharedBoards );
    tabPage1.Controls.Add( Tb_MissingTable );
    tabPage1.Controls.Add( L_AtTable );
    tabPage1.Controls.Add( Tb_MissingPosn );
    tabPage1.Controls.Add( Tb_MissingTeam );
    tabPage1.Controls.Add( L_MissingTeam );
    tabPage1.Controls.Add( Gb_RelayTables );
    tabPage1.Controls.Add( L_LowestEWPair );
    tabPage1.Controls.Add( Tb_LowestEWPair );
    tabPage1.Controls.Add( L_LowestPair );
    tabPage1.Controls.Add( Tb_LowestPair );
    tabPage1.Controls.Add( Tb_LowestTable );
    tabPage1.Controls.Add( L_LowestTable );
    tabPage1.Controls.Add( L_MovementName1 );
    tabPage1.Controls.Add( Tb_MovementType1 );
    tabPage1.Controls.Add( Tb_MovementClass1 );
    tabPage1.Controls.Add( L_MovementClass );
    tabPage1.Controls.Add( Gb_ArrowSwitch );
    tabPage1.Controls.Add( Tb_NumberOfTeams );
    tabPage1.Controls.Add( L_Teams );
    tabPage1.Controls.Add( RTB_Instructions );
    tabPage1.Controls.Add( L_Instructions );
    tabPage1.Controls.Add( Tb_BoardsPerRound );
    tabPage1.Controls.Add( L_BoardsPerRound );
    tabPage1.Controls.Add( Tb_NumberOfRounds );
    tabPage1.Controls.Add( L_NumberOfRounds );
    tabPage1.Controls.Add( Tb_NumberOfWinners );
    tabPage1.Controls.Add( L_NumberOfWinners );
    tabPage1.Controls.Add( Tb_NumberOfBoards );
    tabPage1.Controls.Add( L_NumberOfBoards );
    tabPage1.Controls.Add( Tb_NumberOfTables );
    tabPage1.Controls.Add( L_NumberOfTables );
    tabPage1.Controls.Add( L_MovementType );
    tabPage1.Controls.Add( Tb_MovementName1 );
    tabPage1.Location = new Point( 4, 22 );
    tabPage1.Name = "tabPage1";
    tabPage1.Padding = new Padding( 3 );
    tabPage1.Size = new Size( 991, 374 );
    tabPage1.TabIndex = 0;
    tabPage1.Text = "Overview";
    tabPage1.UseVisualStyleBackColor = true;
    tabPage1.Enter += tabPage1_3_4_Enter;
    // 
    // Gb_SharedBoards
    // 
    Gb_SharedBoards.Controls.Add( L_TableShares );
    Gb_SharedBoards.Location = new Point( 191, 262 );
    Gb_SharedBoards.Name = "Gb_SharedBoards";
    Gb_SharedBoards.Size = new Size( 226, 60 );
    Gb_SharedBoards.TabIndex = 36;
    Gb_SharedBoards.TabStop = false;
    Gb_SharedBoards.Text = "Shared Boards";
    // 
    // L_TableShares
    // 
    L_TableShares.AutoSize = true;
    L_TableShares.Location = new Point( 7, 30 );
    L_TableShares.Name = "L_TableShares";
    L_TableShares.Size = new Size( 42, 13 );
    L_TableShares.TabIndex = 0;
    L_TableShares.Text = "Tables:";
    // 
    // Tb_MissingTable
    // 
    Tb_MissingTable.Location = new Point( 386, 126 );
    Tb_MissingTable.Name = "Tb_MissingTable";
    Tb_MissingTable.ReadOnly = true;
    Tb_MissingTable.Size = new Size( 32, 20 );
    Tb_MissingTable.TabIndex = 20;
    Tb_MissingTable.Visible = false;
    // 
    // L_AtTable
    // 
    L_AtTable.AutoSize = true;
    L_AtTable.Location = new Point( 335, 130 );
    L_AtTable.Name = "L_AtTable";
    L_AtTable.Size = new Size( 49, 13 );
    L_AtTable.TabIndex = 260;
    L_AtTable.Text = "at Table:";
    // 
    // Tb_MissingPosn
    // 
    Tb_MissingPosn.Location = new Point( 303, 125 );
    Tb_MissingPosn.Name = "Tb_MissingPosn";
    Tb_MissingPosn.ReadOnly = true;
    Tb_MissingPosn.Size = new Size( 25, 20 );
    Tb_MissingPosn.TabIndex = 15;
    Tb_MissingPosn.Visible = false;
    // 
    // Tb_MissingTeam
    // 
    Tb_MissingTeam.Location = new Point( 267, 126 );
    Tb_MissingTeam.Name = "Tb_MissingTeam";
    Tb_MissingTeam.ReadOnly = true;
    Tb_MissingTeam.Size = new Size( 25, 20 );
    Tb_MissingTeam.TabIndex = 10;
    Tb_MissingTeam.Visible = false;
    // 
    // L_MissingTeam
    // 
    L_MissingTeam.AutoSize = true;
    L_MissingTeam.Location = new Point( 190, 130 );
    L_MissingTeam.Name = "L_MissingTeam";
    L_MissingTeam.Size = new Size( 77, 13 );
    L_MissingTeam.TabIndex = 250;
    L_MissingTeam.Text = "Missimg Team:";
    L_MissingTeam.Visible = false;
    // 
    // Gb_RelayTables
    // 
    Gb_RelayTables.Controls.Add( L_Table );
    Gb_RelayTables.Location = new Point( 190, 157 );
    Gb_RelayTables.Name = "Gb_RelayTables";
    Gb_RelayTables.Size = new Size( 226, 60 );
    Gb_RelayTables.TabIndex = 35;
    Gb_RelayTables.TabStop = false;
    Gb_RelayTables.Text = "Relay Table(s)  between";
    Gb_RelayTables.Visible = false;
    // 
    // L_Table
    // 
    L_Table.AutoSize = true;
    L_Table.Location = new Point( 7, 26 );
    L_Table.Name = "L_Table";
    L_Table.Size = new Size( 42, 13 );
    L_Table.TabIndex = 0;
    L_Table.Text = "Tables:";
    // 
    // L_LowestEWPair
    // 
    L_LowestEWPair.AutoSize = true;
    L_LowestEWPair.Location = new Point( 191, 342 );
    L_LowestEWPair.Name = "L_LowestEWPair";
    L_LowestEWPair.Size = new Size( 86, 13 );
    L_LowestEWPair.TabIndex = 2330;
    L_LowestEWPair.Text = "Lowest EW Pair:";
    // 
    // Tb_LowestEWPair
    // 
    Tb_LowestEWPair.Location = new Point( 280, 338 );
    Tb_LowestEWPair.Name = "Tb_LowestEWPair";
    Tb_LowestEWPair.ReadOnly = true;
    Tb_LowestEWPair.Size = new Size( 32, 20 );
    Tb_LowestEWPair.TabIndex = 60;
    // 
    // L_LowestPair
    // 
    L_LowestPair.AutoSize = true;
    L_LowestPair.Location = new Point( 25, 342 );
    L_LowestPair.Name = "L_LowestPair";
    L_LowestPair.Size = new Size( 65, 13 );
    L_LowestPair.TabIndex = 320;
    L_LowestPair.Text = "Lowest Pair:";
    // 
    // Tb_LowestPair
    // 
    Tb_LowestPair.Location = new Point( 136, 338 );
    Tb_LowestPair.Name = "Tb_LowestPair";
    Tb_LowestPair.ReadOnly = true;
    Tb_LowestPair.Size = new Size( 32, 20 );
    Tb_LowestPair.TabIndex = 55;
    // 
    // Tb_LowestTable
    // 
    Tb_LowestTable.BackColor = SystemColors.Control;
    Tb_LowestTable.Location = new Point( 136, 306 );
    Tb_LowestTable.Name = "Tb_LowestTable";
    Tb_LowestTable.ReadOnly = true;
    Tb_LowestTable.Size = new Size( 32, 20 );
    Tb_LowestTable.TabIndex = 50;
    // 
    // L_LowestTable
    // 
    L_LowestTable.AutoSize = true;
    L_LowestTable.Location = new Point( 25, 310 );
    L_LowestTable.Name = "L_LowestTable";
    L_LowestTable.Size = new Size( 74, 13 );
    L_LowestTable.TabIndex = 310;
    L_LowestTable.Text = "Lowest Table:";
    // 
    // L_MovementName1
    // 
    L_MovementName1.AutoSize = true;
    L_MovementName1.Location = new Point( 25, 22 );
    L_MovementName1.Name = "L_MovementName1";
    L_MovementName1.Size = new Size( 91, 13 );
    L_MovementName1.TabIndex = 200;
    L_MovementName1.Text = "Movement Name:";
    // 
    // Tb_MovementType1
    // 
    Tb_MovementType1.Location = new Point( 136, 82 );
    Tb_MovementType1.Name = "Tb_MovementType1";
    Tb_MovementType1.ReadOnly = true;
    Tb_MovementType1.Size = new Size( 280, 20 );
    Tb_MovementType1.TabIndex = 3;
    // 
    // Tb_MovementClass1
    // 
    Tb_MovementClass1.Location = new Point( 136, 50 );
    Tb_MovementClass1.Name = "Tb_MovementClass1";
    Tb_MovementClass1.ReadOnly = true;
    Tb_MovementClass1.Size = new Size( 113, 20 );
    Tb_MovementClass1.TabIndex = 2;
    // 
    // L_MovementClass
    // 
    L_MovementClass.AutoSize = true;
    L_MovementClass.Location = new Point( 25, 54 );
    L_MovementClass.Name = "L_MovementClass";
    L_MovementClass.Size = new Size( 88, 13 );
    L_MovementClass.TabIndex = 210;
    L_MovementClass.Text = "Movement Class:";
    // 
    // Gb_ArrowSwitch
    // 
    Gb_ArrowSwitch.Controls.Add( DGV_ArrowSwitch );
    Gb_ArrowSwitch.Controls.Add( Chk_ArrowSwitch );
    Gb_ArrowSwitch.Enabled = false;
    Gb_ArrowSwitch.Location = new Point( 439, 18 );
    Gb_ArrowSwitch.Name = "Gb_ArrowSwitch";
    Gb_ArrowSwitch.Size = new Size( 434, 110 );
    Gb_ArrowSwitch.TabIndex = 70;
    Gb_ArrowSwitch.TabStop = false;
    Gb_ArrowSwitch.Text = "Arrow Switch";
    // 
    // DGV_ArrowSwitch
    // 
    DGV_ArrowSwitch.AllowUserToAddRows = false;
    DGV_ArrowSwitch.AllowUserToDeleteRows = false;
    DGV_ArrowSwitch.AllowUserToResizeColumns = false;
    DGV_ArrowSwitch.AllowUserToResizeRows = false;
    DGV_ArrowSwitch.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
    dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle1.BackColor = SystemColors.Control;
    dataGridViewCellStyle1.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
    dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
    dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
    dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
    dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
    DGV_ArrowSwitch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
    DGV_ArrowSwitch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    DGV_ArrowSwitch.Columns.AddRange( new DataGridViewColumn[] { Tables } );
    dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle2.BackColor = SystemColors.Control;
    dataGridViewCellStyle2.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
    dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
    dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
    dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
    dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
    DGV_ArrowSwitch.DefaultCellStyle = dataGridViewCellStyle2;
    DGV_ArrowSwitch.Location = new Point( 88, 23 );
    DGV_ArrowSwitch.Name = "DGV_ArrowSwitch";
    DGV_ArrowSwitch.ReadOnly = true;
    DGV_ArrowSwitch.RowHeadersWidth = 100;
    DGV_ArrowSwitch.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
    DGV_ArrowSwitch.RowTemplate.Height = 20;
    DGV_ArrowSwitch.Size = new Size( 328, 80 );
    DGV_ArrowSwitch.TabIndex = 2;
    // 
    // Tables
    // 
    Tables.HeaderText = "Tables";
    Tables.Name = "Tables";
    Tables.ReadOnly = true;
    Tables.SortMode = DataGridViewColumnSortMode.NotSortable;
    Tables.Width = 280;
    // 
    // Chk_ArrowSwitch
    // 
    Chk_ArrowSwitch.AutoSize = true;
    Chk_ArrowSwitch.Enabled = false;
    Chk_ArrowSwitch.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
    Chk_ArrowSwitch.ForeColor = SystemColors.ControlText;
    Chk_ArrowSwitch.Location = new Point( 22, 18 );
    Chk_ArrowSwitch.Name = "Chk_ArrowSwitch";
    Chk_ArrowSwitch.Size = new Size( 44, 17 );
    Chk_ArrowSwitch.TabIndex = 1;
    Chk_ArrowSwitch.Text = "Yes";
    Chk_ArrowSwitch.UseVisualStyleBackColor = true;
    Chk_ArrowSwitch.CheckedChanged += Chk_ArrowSwitch_CheckedChanged;
    Chk_ArrowSwitch.Enter += Chk_ArrowSwitch_Enter;
    // 
    // Tb_NumberOfTeams
    // 
    Tb_NumberOfTeams.Location = new Point( 136, 146 );
    Tb_NumberOfTeams.Name = "Tb_NumberOfTeams";
    Tb_NumberOfTeams.ReadOnly = true;
    Tb_NumberOfTeams.Size = new Size( 32, 20 );
    Tb_NumberOfTeams.TabIndex = 5;
    // 
    // L_Teams
    // 
    L_Teams.AutoSize = true;
    L_Teams.Location = new Point( 25, 150 );
    L_Teams.Name = "L_Teams";
    L_Teams.Size = new Size( 94, 13 );
    L_Teams.TabIndex = 240;
    L_Teams.Text = "Number of Teams:";
    // 
    // RTB_Instructions
    // 
    RTB_Instructions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    RTB_Instructions.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
    RTB_Instructions.Location = new Point( 439, 157 );
    RTB_Instructions.Name = "RTB_Instructions";
    RTB_Instructions.Size = new Size( 520, 201 );
    RTB_Instructions.TabIndex = 80;
    RTB_Instructions.Text = "";
    // 
    // L_Instructions
    // 
    L_Instructions.AutoSize = true;
    L_Instructions.Location = new Point( 439, 141 );
    L_Instructions.Name = "L_Instructions";
    L_Instructions.Size = new Size( 119, 13 );
    L_Instructions.TabIndex = 307;
    L_Instructions.Text = "Instructions for Director:";
    // 
    // Tb_BoardsPerRound
    // 
    Tb_BoardsPerRound.Location = new Point( 136, 274 );
    Tb_BoardsPerRound.Name = "Tb_BoardsPerRound";
    Tb_BoardsPerRound.ReadOnly = true;
    Tb_BoardsPerRound.Size = new Size( 32, 20 );
    Tb_BoardsPerRound.TabIndex = 45;
    // 
    // L_BoardsPerRound
    // 
    L_BoardsPerRound.AutoSize = true;
    L_BoardsPerRound.Location = new Point( 25, 278 );
    L_BoardsPerRound.Name = "L_BoardsPerRound";
    L_BoardsPerRound.Size = new Size( 96, 13 );
    L_BoardsPerRound.TabIndex = 300;
    L_BoardsPerRound.Text = "Boards per Round:";
    // 
    // Tb_NumberOfRounds
    // 
    Tb_NumberOfRounds.Location = new Point( 136, 178 );
    Tb_NumberOfRounds.Name = "Tb_NumberOfRounds";
    Tb_NumberOfRounds.ReadOnly = true;
    Tb_NumberOfRounds.Size = new Size( 32, 20 );
    Tb_NumberOfRounds.TabIndex = 25;
    // 
    // L_NumberOfRounds
    // 
    L_NumberOfRounds.AutoSize = true;
    L_NumberOfRounds.Location = new Point( 25, 182 );
    L_NumberOfRounds.Name = "L_NumberOfRounds";
    L_NumberOfRounds.Size = new Size( 99, 13 );
    L_NumberOfRounds.TabIndex = 270;
    L_NumberOfRounds.Text = "Number of Rounds:";
    // 
    // Tb_NumberOfWinners
    // 
    Tb_NumberOfWinners.Location = new Point( 136, 114 );
    Tb_NumberOfWinners.Name = "Tb_NumberOfWinners";
    Tb_NumberOfWinners.ReadOnly = true;
    Tb_NumberOfWinners.Size = new Size( 32, 20 );
    Tb_NumberOfWinners.TabIndex = 4;
    // 
    // L_NumberOfWinners
    // 
    L_NumberOfWinners.AutoSize = true;
    L_NumberOfWinners.Location = new Point( 25, 118 );
    L_NumberOfWinners.Name = "L_NumberOfWinners";
    L_NumberOfWinners.Size = new Size( 101, 13 );
    L_NumberOfWinners.TabIndex = 230;
    L_NumberOfWinners.Text = "Number of Winners:";
    // 
    // Tb_NumberOfBoards
    // 
    Tb_NumberOfBoards.Location = new Point( 136, 242 );
    Tb_NumberOfBoards.Name = "Tb_NumberOfBoards";
    Tb_NumberOfBoards.ReadOnly = true;
    Tb_NumberOfBoards.Size = new Size( 32, 20 );
    Tb_NumberOfBoards.TabIndex = 40;
    // 
    // L_NumberOfBoards
    // 
    L_NumberOfBoards.AutoSize = true;
    L_NumberOfBoards.Location = new Point( 25, 246 );
    L_NumberOfBoards.Name = "L_NumberOfBoards";
    L_NumberOfBoards.Size = new Size( 95, 13 );
    L_NumberOfBoards.TabIndex = 290;
    L_NumberOfBoards.Text = "Number of Boards:";
    // 
    // Tb_NumberOfTables
    // 
    Tb_NumberOfTables.Location = new Point( 136, 210 );
    Tb_NumberOfTables.Name = "Tb_NumberOfTables";
    Tb_NumberOfTables.ReadOnly = true;
    Tb_NumberOfTables.Size = new Size( 32, 20 );
    Tb_NumberOfTables.TabIndex = 30;
    // 
    // L_NumberOfTables
    // 
    L_NumberOfTables.AutoSize = true;
    L_NumberOfTables.Location = new Point( 25, 214 );
    L_NumberOfTables.Name = "L_NumberOfTables";
    L_NumberOfTables.Size = new Size( 94, 13 );
    L_NumberOfTables.TabIndex = 280;
    L_NumberOfTables.Text = "Number of Tables:";
    // 
    // L_MovementType
    // 
    L_MovementType.AutoSize = true;
    L_MovementType.Location = new Point( 25, 86 );
    L_MovementType.Name = "L_MovementType";
    L_MovementType.Size = new Size( 87, 13 );
    L_MovementType.TabIndex = 200;
    L_MovementType.Text = "Movement Type:";
    // 
    // Tb_MovementName1
    // 
    Tb_MovementName1.Location = new Point( 136, 18 );
    Tb_MovementName1.Name = "Tb_MovementName1";
    Tb_MovementName1.ReadOnly = true;
    Tb_MovementName1.Size = new Size( 280, 20 );
    Tb_MovementName1.TabIndex = 1;
    // 
    // tabPage2
    // 
    tabPage2.Controls.Add( DGV_MvmtDetails );
    tabPage2.Location = new Point( 4, 24 );
    tabPage2.Name = "tabPage2";
    tabPage2.Padding = new Padding( 3 );
    tabPage2.Size = new Size( 991, 372 );
    tabPage2.TabIndex = 1;
    tabPage2.Text = "Details";
    tabPage2.UseVisualStyleBackColor = true;
    tabPage2.Enter += tabPage2_Enter;
    // 
    // DGV_MvmtDetails
    // 
    DGV_MvmtDetails.AllowUserToAddRows = false;
    DGV_MvmtDetails.AllowUserToDeleteRows = false;
    DGV_MvmtDetails.AllowUserToResizeColumns = false;
    DGV_MvmtDetails.AllowUserToResizeRows = false;
    DGV_MvmtDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    DGV_MvmtDetails.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
    dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.BottomCenter;
    dataGridViewCellStyle3.BackColor = SystemColors.Control;
    dataGridViewCellStyle3.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
    dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
    dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
    dataGridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
    dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
    DGV_MvmtDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
    DGV_MvmtDetails.ColumnHeadersHeight = 45;
    DGV_MvmtDetails.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
    DGV_MvmtDetails.Columns.AddRange( new DataGridViewColumn[] { Column1, Column2, Column3, Column4 } );
    dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
    dataGridViewCellStyle4.BackColor = SystemColors.ButtonFace;
    dataGridViewCellStyle4.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
    dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
    dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
    dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
    dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
    DGV_MvmtDetails.DefaultCellStyle = dataGridViewCellStyle4;
    DGV_MvmtDetails.EnableHeadersVisualStyles = false;
    DGV_MvmtDetails.Location = new Point( 0, 3 );
    DGV_MvmtDetails.Name = "DGV_MvmtDetails";
    DGV_MvmtDetails.ReadOnly = true;
    dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle5.BackColor = SystemColors.Control;
    dataGridViewCellStyle5.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
    dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
    dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
    dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
    dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
    DGV_MvmtDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
    DGV_MvmtDetails.RowHeadersWidth = 100;
    DGV_MvmtDetails.RowTemplate.Height = 21;
    DGV_MvmtDetails.ShowEditingIcon = false;
    DGV_MvmtDetails.Size = new Size( 982, 369 );
    DGV_MvmtDetails.TabIndex = 1;
    DGV_MvmtDetails.CellDoubleClick += DGV_MvmtDetails_CellDoubleClick;
    DGV_MvmtDetails.Scroll += DGV_MvmtDetails_Scroll;
    DGV_MvmtDetails.Paint += DGV_MvmtDetails_Paint;
    // 
    // Column1
    // 
    Column1.HeaderText = "NS";
    Column1.Name = "Column1";
    Column1.ReadOnly = true;
    Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
    Column1.Width = 30;
    // 
    // Column2
    // 
    Column2.HeaderText = "EW";
    Column2.Name = "Column2";
    Column2.ReadOnly = true;
    Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
    Column2.Width = 30;
    // 
    // Column3
    // 
    Column3.HeaderText = "Set";
    Column3.Name = "Column3";
    Column3.ReadOnly = true;
    Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
    Column3.Width = 26;
    // 
    // Column4
    // 
    Column4.DividerWidth = 2;
    Column4.HeaderText = "X";
    Column4.Name = "Column4";
    Column4.ReadOnly = true;
    Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
    Column4.Width = 25;
    // 
    // tabPage3
    // 
    tabPage3.Controls.Add( L_IndividualTriple );
    tabPage3.Controls.Add( DGV_PlayerMvmt );
    tabPage3.Location = new Point( 4, 24 );
    tabPage3.Name = "tabPage3";
    tabPage3.Size = new Size( 991, 372 );
    tabPage3.TabIndex = 2;
    tabPage3.Text = "Player Instructions";
    tabPage3.UseVisualStyleBackColor = true;
    tabPage3.Enter += tabPage1_3_4_Enter;
    // 
    // L_IndividualTriple
    // 
    L_IndividualTriple.Font = new Font( "Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0 );
    L_IndividualTriple.Location = new Point( 27, 317 );
    L_IndividualTriple.Name = "L_IndividualTriple";
    L_IndividualTriple.Size = new Size( 936, 53 );
    L_IndividualTriple.TabIndex = 1;
    L_IndividualTriple.Text = resources.GetString( "L_IndividualTriple.Text" );
    L_IndividualTriple.TextAlign = ContentAlignment.MiddleCenter;
    // 
    // DGV_PlayerMvmt
    // 
    DGV_PlayerMvmt.AllowUserToAddRows = false;
    DGV_PlayerMvmt.AllowUserToDeleteRows = false;
    DGV_PlayerMvmt.AllowUserToResizeColumns = false;
    DGV_PlayerMvmt.AllowUserToResizeRows = false;
    DGV_PlayerMvmt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    DGV_PlayerMvmt.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
    dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
    dataGridViewCellStyle6.BackColor = SystemColors.Control;
    dataGridViewCellStyle6.Font = new Font( "Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0 );
    dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
    dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
    dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
    dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
    DGV_PlayerMvmt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
    DGV_PlayerMvmt.ColumnHeadersHeight = 30;
    DGV_PlayerMvmt.Columns.AddRange( new DataGridViewColumn[] { Table, ColNS, ColEW, ColS, ColW } );
    dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle7.BackColor = SystemColors.Control;
    dataGridViewCellStyle7.Font = new Font( "Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0 );
    dataGridViewCellStyle7.ForeColor = SystemColors.ControlText;
    dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
    dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
    dataGridViewCellStyle7.WrapMode = DataGridViewTriState.False;
    DGV_PlayerMvmt.DefaultCellStyle = dataGridViewCellStyle7;
    DGV_PlayerMvmt.Location = new Point( 32, 6 );
    DGV_PlayerMvmt.Name = "DGV_PlayerMvmt";
    DGV_PlayerMvmt.ReadOnly = true;
    dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle8.BackColor = SystemColors.Control;
    dataGridViewCellStyle8.Font = new Font( "Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0 );
    dataGridViewCellStyle8.ForeColor = SystemColors.WindowText;
    dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
    dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
    dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
    DGV_PlayerMvmt.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
    DGV_PlayerMvmt.RowHeadersVisible = false;
    DGV_PlayerMvmt.RowHeadersWidth = 100;
    DGV_PlayerMvmt.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
    DGV_PlayerMvmt.RowTemplate.Height = 30;
    DGV_PlayerMvmt.ShowEditingIcon = false;
    DGV_PlayerMvmt.Size = new Size( 927, 308 );
    DGV_PlayerMvmt.TabIndex = 0;
    DGV_PlayerMvmt.TabStop = false;
    // 
    // Table
    // 
    Table.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
    Table.HeaderText = "";
    Table.Name = "Table";
    Table.ReadOnly = true;
    // 
    // ColNS
    // 
    ColNS.HeaderText = "NS Movement";
    ColNS.Name = "ColNS";
    ColNS.ReadOnly = true;
    ColNS.SortMode = DataGridViewColumnSortMode.NotSortable;
    // 
    // ColEW
    // 
    ColEW.HeaderText = "EW Movement";
    ColEW.Name = "ColEW";
    ColEW.ReadOnly = true;
    ColEW.SortMode = DataGridViewColumnSortMode.NotSortable;
    // 
    // ColS
    // 
    ColS.HeaderText = "South Movement";
    ColS.Name = "ColS";
    ColS.ReadOnly = true;
    // 
    // ColW
    // 
    ColW.HeaderText = "West Movement";
    ColW.Name = "ColW";
    ColW.ReadOnly = true;
    // 
    // tabPage4
    // 
    tabPage4.Controls.Add( Tb_MvmtSource );
    tabPage4.Controls.Add( L_MvmtSource );
    tabPage4.Controls.Add( pictureBox1 );
    tabPage4.Controls.Add( Tb_LibraryDescription );
    tabPage4.Controls.Add( L_Description );
    tabPage4.Controls.Add( Tb_MovementType3 );
    tabPage4.Controls.Add( Tb_LibraryFolderName );
    tabPage4.Controls.Add( L_LibraryFolderName );
    tabPage4.Controls.Add( L_MovementsInfo );
    tabPage4.Controls.Add( Tb_FileNumber );
    tabPage4.Controls.Add( L_FileNumber );
    tabPage4.Controls.Add( Tb_MovementType2 );
    tabPage4.Controls.Add( LMovementType2 );
    tabPage4.Controls.Add( Tb_MovementClass2 );
    tabPage4.Controls.Add( L_MovementClass2 );
    tabPage4.Controls.Add( L_MovementName );
    tabPage4.Controls.Add( Tb_MovementName2 );
    tabPage4.Location = new Point( 4, 24 );
    tabPage4.Name = "tabPage4";
    tabPage4.Size = new Size( 991, 372 );
    tabPage4.TabIndex = 3;
    tabPage4.Text = "Movement File";
    tabPage4.UseVisualStyleBackColor = true;
    tabPage4.Enter += tabPage1_3_4_Enter;
    // 
    // Tb_MvmtSource
    // 
    Tb_MvmtSource.BorderStyle = BorderStyle.FixedSingle;
    Tb_MvmtSource.Location = new Point( 136, 226 );
    Tb_MvmtSource.Name = "Tb_MvmtSource";
    Tb_MvmtSource.ReadOnly = true;
    Tb_MvmtSource.Size = new Size( 426, 20 );
    Tb_MvmtSource.TabIndex = 4;
    // 
    // L_MvmtSource
    // 
    L_MvmtSource.AutoSize = true;
    L_MvmtSource.Location = new Point( 24, 228 );
    L_MvmtSource.Name = "L_MvmtSource";
    L_MvmtSource.Size = new Size( 97, 13 );
    L_MvmtSource.TabIndex = 34;
    L_MvmtSource.Text = "Movement Source:";
    // 
    // pictureBox1
    // 
    pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    pictureBox1.Image = Bridge_Scorer.Properties.Resources.Bridge_Gem_Copyright_2024;
    pictureBox1.Location = new Point( 643, 88 );
    pictureBox1.Name = "pictureBox1";
    pictureBox1.Size = new Size( 264, 255 );
    pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
    pictureBox1.TabIndex = 33;
    pictureBox1.TabStop = false;
    // 
    // Tb_LibraryDescription
    // 
    Tb_LibraryDescription.BackColor = SystemColors.Control;
    Tb_LibraryDescription.CausesValidation = false;
    Tb_LibraryDescription.Location = new Point( 137, 120 );
    Tb_LibraryDescription.Multiline = true;
    Tb_LibraryDescription.Name = "Tb_LibraryDescription";
    Tb_LibraryDescription.ReadOnly = true;
    Tb_LibraryDescription.ScrollBars = ScrollBars.Vertical;
    Tb_LibraryDescription.Size = new Size( 426, 60 );
    Tb_LibraryDescription.TabIndex = 2;
    // 
    // L_Description
    // 
    L_Description.AutoSize = true;
    L_Description.Location = new Point( 24, 124 );
    L_Description.Name = "L_Description";
    L_Description.Size = new Size( 97, 13 );
    L_Description.TabIndex = 32;
    L_Description.Text = "Library Description:";
    // 
    // Tb_MovementType3
    // 
    Tb_MovementType3.BorderStyle = BorderStyle.FixedSingle;
    Tb_MovementType3.Location = new Point( 192, 288 );
    Tb_MovementType3.Name = "Tb_MovementType3";
    Tb_MovementType3.ReadOnly = true;
    Tb_MovementType3.Size = new Size( 370, 20 );
    Tb_MovementType3.TabIndex = 7;
    // 
    // Tb_LibraryFolderName
    // 
    Tb_LibraryFolderName.BorderStyle = BorderStyle.FixedSingle;
    Tb_LibraryFolderName.Location = new Point( 137, 88 );
    Tb_LibraryFolderName.Name = "Tb_LibraryFolderName";
    Tb_LibraryFolderName.ReadOnly = true;
    Tb_LibraryFolderName.Size = new Size( 426, 20 );
    Tb_LibraryFolderName.TabIndex = 1;
    // 
    // L_LibraryFolderName
    // 
    L_LibraryFolderName.AutoSize = true;
    L_LibraryFolderName.Location = new Point( 24, 92 );
    L_LibraryFolderName.Name = "L_LibraryFolderName";
    L_LibraryFolderName.Size = new Size( 104, 13 );
    L_LibraryFolderName.TabIndex = 30;
    L_LibraryFolderName.Text = "Library Folder Name:";
    // 
    // L_MovementsInfo
    // 
    L_MovementsInfo.Font = new Font( "Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0 );
    L_MovementsInfo.Location = new Point( 24, 32 );
    L_MovementsInfo.Name = "L_MovementsInfo";
    L_MovementsInfo.Size = new Size( 904, 31 );
    L_MovementsInfo.TabIndex = 29;
    L_MovementsInfo.Text = "The information below provides details of where the movement is stored in Bridge Gem's Movements' Library";
    // 
    // Tb_FileNumber
    // 
    Tb_FileNumber.BorderStyle = BorderStyle.FixedSingle;
    Tb_FileNumber.Location = new Point( 136, 320 );
    Tb_FileNumber.Name = "Tb_FileNumber";
    Tb_FileNumber.ReadOnly = true;
    Tb_FileNumber.Size = new Size( 30, 20 );
    Tb_FileNumber.TabIndex = 8;
    // 
    // L_FileNumber
    // 
    L_FileNumber.AutoSize = true;
    L_FileNumber.Location = new Point( 24, 324 );
    L_FileNumber.Name = "L_FileNumber";
    L_FileNumber.Size = new Size( 66, 13 );
    L_FileNumber.TabIndex = 25;
    L_FileNumber.Text = "File Number:";
    // 
    // Tb_MovementType2
    // 
    Tb_MovementType2.BorderStyle = BorderStyle.FixedSingle;
    Tb_MovementType2.Location = new Point( 136, 288 );
    Tb_MovementType2.Name = "Tb_MovementType2";
    Tb_MovementType2.ReadOnly = true;
    Tb_MovementType2.Size = new Size( 30, 20 );
    Tb_MovementType2.TabIndex = 6;
    // 
    // LMovementType2
    // 
    LMovementType2.AutoSize = true;
    LMovementType2.Location = new Point( 24, 292 );
    LMovementType2.Name = "LMovementType2";
    LMovementType2.Size = new Size( 87, 13 );
    LMovementType2.TabIndex = 22;
    LMovementType2.Text = "Movement Type:";
    // 
    // Tb_MovementClass2
    // 
    Tb_MovementClass2.BorderStyle = BorderStyle.FixedSingle;
    Tb_MovementClass2.Location = new Point( 136, 256 );
    Tb_MovementClass2.Name = "Tb_MovementClass2";
    Tb_MovementClass2.ReadOnly = true;
    Tb_MovementClass2.Size = new Size( 150, 20 );
    Tb_MovementClass2.TabIndex = 5;
    // 
    // L_MovementClass2
    // 
    L_MovementClass2.AutoSize = true;
    L_MovementClass2.Location = new Point( 24, 260 );
    L_MovementClass2.Name = "L_MovementClass2";
    L_MovementClass2.Size = new Size( 88, 13 );
    L_MovementClass2.TabIndex = 20;
    L_MovementClass2.Text = "Movement Class:";
    // 
    // L_MovementName
    // 
    L_MovementName.AutoSize = true;
    L_MovementName.Location = new Point( 24, 196 );
    L_MovementName.Name = "L_MovementName";
    L_MovementName.Size = new Size( 91, 13 );
    L_MovementName.TabIndex = 3;
    L_MovementName.Text = "Movement Name:";
    // 
    // Tb_MovementName2
    // 
    Tb_MovementName2.BorderStyle = BorderStyle.FixedSingle;
    Tb_MovementName2.Location = new Point( 136, 192 );
    Tb_MovementName2.Name = "Tb_MovementName2";
    Tb_MovementName2.ReadOnly = true;
    Tb_MovementName2.Size = new Size( 426, 20 );
    Tb_MovementName2.TabIndex = 3;
    // 
    // B_Reject
    // 
    B_Reject.Anchor = AnchorStyles.Bottom;
    B_Reject.Location = new Point( 582, 456 );
    B_Reject.Name = "B_Reject";
    B_Reject.Size = new Size( 75, 23 );
    B_Reject.TabIndex = 110;
    B_Reject.Text = "&Cancel";
    B_Reject.UseVisualStyleBackColor = true;
    B_Reject.Visible = false;
    B_Reject.Click += B_Reject_Click;
    // 
    // B_Accept
    // 
    B_Accept.Anchor = AnchorStyles.Bottom;
    B_Accept.Location = new Point( 462, 456 );
    B_Accept.Name = "B_Accept";
    B_Accept.Size = new Size( 75, 23 );
    B_Accept.TabIndex = 100;
    B_Accept.Text = "&OK";
    B_Accept.UseVisualStyleBackColor = true;
    B_Accept.Click += B_Accept_Click;
    // 
    // B_Save
    // 
    B_Save.Anchor = AnchorStyles.Bottom;
    B_Save.Location = new Point( 342, 456 );
    B_Save.Name = "B_Save";
    B_Save.Size = new Size( 75, 23 );
    B_Save.TabIndex = 90;
    B_Save.Text = "&Save";
    B_Save.UseVisualStyleBackColor = true;
    B_Save.Visible = false;
    B_Save.Click += B_Save_Click;
    // 
    // SS_MovementDetailsHint
    // 
    SS_MovementDetailsHint.AutoSize = false;
    SS_MovementDetailsHint.Items.AddRange( new ToolStripItem[] { Sl_Hint } );
    SS_MovementDetailsHint.Location = new Point( 0, 489 );
    SS_MovementDetailsHint.Name = "SS_MovementDetailsHint";
    SS_MovementDetailsHint.Size = new Size( 999, 22 );
    SS_MovementDetailsHint.TabIndex = 19;
    // 
    // Sl_Hint
    // 
    Sl_Hint.Name = "Sl_Hint";
    Sl_Hint.Size = new Size( 0, 17 );
    // 
    // L_ViewMovement
    // 
    L_ViewMovement.Anchor = AnchorStyles.Top;
    L_ViewMovement.AutoSize = true;
    L_ViewMovement.Font = new Font( "Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0 );
    L_ViewMovement.Location = new Point( 432, 35 );
    L_ViewMovement.Name = "L_ViewMovement";
    L_ViewMovement.Size = new Size( 134, 20 );
    L_ViewMovement.TabIndex = 20;
    L_ViewMovement.Text = "View Movement";
    // 
    // menuStrip1
    // 
    menuStrip1.Items.AddRange( new ToolStripItem[] { editToolStripMenuItem, movementCardsToolStripMenuItem } );
    menuStrip1.Location = new Point( 0, 0 );
    menuStrip1.Name = "menuStrip1";
    menuStrip1.Size = new Size( 999, 24 );
    menuStrip1.TabIndex = 21;
    menuStrip1.Text = "menuStrip1";
    // 
    // editToolStripMenuItem
    // 
    editToolStripMenuItem.Enabled = false;
    editToolStripMenuItem.Name = "editToolStripMenuItem";
    editToolStripMenuItem.Size = new Size( 39, 20 );
    editToolStripMenuItem.Text = "Edit";
    editToolStripMenuItem.Click += editToolStripMenuItem_Click;
    // 
    // movementCardsToolStripMenuItem
    // 
    movementCardsToolStripMenuItem.Name = "movementCardsToolStripMenuItem";
    movementCardsToolStripMenuItem.Size = new Size( 110, 20 );
    movementCardsToolStripMenuItem.Text = "Movement Cards";
    movementCardsToolStripMenuItem.Click += movementCardsToolStripMenuItem_Click;
    // 
    // F_ViewMovement
    // 
    AutoScaleMode = AutoScaleMode.None;
    ClientSize = new Size( 999, 511 );
    Controls.Add( L_ViewMovement );
    Controls.Add( SS_MovementDetailsHint );
    Controls.Add( menuStrip1 );
    Controls.Add( B_Save );
    Controls.Add( B_Reject );
    Controls.Add( tabControl1 );
    Controls.Add( B_Accept );
    Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
    ForeColor = SystemColors.ControlText;
    Icon = (Icon) resources.GetObject( "$this.Icon" );
    MainMenuStrip = menuStrip1;
    MaximizeBox = false;
    MaximumSize = new Size( 2000, 750 );
    MinimizeBox = false;
    MinimumSize = new Size( 1015, 300 );
    Name = "F_ViewMovement";
    Text = "View Movement";
    Activated += F_ViewMovement_Activated;
    Load += F_ViewMovement_Load;
    tabControl1.ResumeLayout( false );
    tabPage1.ResumeLayout( false );
    tabPage1.PerformLayout();
    Gb_SharedBoards.ResumeLayout( false );
    Gb_SharedBoards.PerformLayout();
    Gb_RelayTables.ResumeLayout( false );
    Gb_RelayTables.PerformLayout();
    Gb_ArrowSwitch.ResumeLayout( false );
    Gb_ArrowSwitch.PerformLayout();
    ( (System.ComponentModel.ISupportInitialize) DGV_ArrowSwitch ).EndInit();
    tabPage2.ResumeLayout( false );
    ( (System.ComponentModel.ISupportInitialize) DGV_MvmtDetails ).EndInit();
    tabPage3.ResumeLayout( false );
    ( (System.ComponentModel.ISupportInitialize) DGV_PlayerMvmt ).EndInit();
    tabPage4.ResumeLayout( false );
    tabPage4.PerformLayout();
    ( (System.ComponentModel.ISupportInitialize) pictureBox1 ).EndInit();
    SS_MovementDetailsHint.ResumeLayout( false );
    SS_MovementDetailsHint.PerformLayout();
    menuStrip1.ResumeLayout( false );
    menuStrip1.PerformLayout();
    ResumeLayout( false );
    PerformLayout();
    }

  private TabControl tabControl1;
  private TabPage tabPage1;
  private TabPage tabPage2;
  private Label L_MovementType;
  private TextBox Tb_MovementName1;
  private Label L_NumberOfTables;
  private TextBox Tb_NumberOfBoards;
  private Label L_NumberOfBoards;
  private TextBox Tb_NumberOfTables;
  private TextBox Tb_NumberOfWinners;
  private Label L_NumberOfWinners;
  private TextBox Tb_BoardsPerRound;
  private Label L_BoardsPerRound;
  private TextBox Tb_NumberOfRounds;
  private Label L_NumberOfRounds;
  private Label L_Instructions;
  private TextBox Tb_NumberOfTeams;
  private Label L_Teams;
  private TabPage tabPage3;
  private TabPage tabPage4;
  private GroupBox Gb_ArrowSwitch;
  private CheckBox Chk_ArrowSwitch;
  private TextBox Tb_MovementClass1;
  private Label L_MovementClass;
  private TextBox Tb_FileNumber;
  private Label L_FileNumber;
  private TextBox Tb_MovementType2;
  private Label LMovementType2;
  private TextBox Tb_MovementClass2;
  private Label L_MovementClass2;
  private Label L_MovementName;
  private TextBox Tb_MovementName2;
  private DataGridView DGV_MvmtDetails;
  private DataGridView DGV_PlayerMvmt;
  private Label L_MovementsInfo;
  private DataGridView DGV_ArrowSwitch;
  private TextBox Tb_MovementType3;
  private TextBox Tb_LibraryFolderName;
  private Label L_LibraryFolderName;
  private Label L_MovementName1;
  private TextBox Tb_MovementType1;
  private Button B_Reject;
  private Button B_Accept;
  private Button B_Save;
  private StatusStrip SS_MovementDetailsHint;
  private ToolStripStatusLabel Sl_Hint;
  private Label L_ViewMovement;
  private Label L_Description;
  public TextBox Tb_LibraryDescription;
  private MenuStrip menuStrip1;
  private ToolStripMenuItem editToolStripMenuItem;
  private Label L_LowestPair;
  private TextBox Tb_LowestPair;
  private TextBox Tb_LowestTable;
  private Label L_LowestTable;
  private DataGridViewTextBoxColumn Tables;
  private Label L_LowestEWPair;
  private TextBox Tb_LowestEWPair;
  private PictureBox pictureBox1;
  private Label L_IndividualTriple;
  private DataGridViewTextBoxColumn Column1;
  private DataGridViewTextBoxColumn Column2;
  private DataGridViewTextBoxColumn Column3;
  private DataGridViewTextBoxColumn Column4;
  public RichTextBox RTB_Instructions;
  private TextBox Tb_MvmtSource;
  private Label L_MvmtSource;
  private GroupBox Gb_RelayTables;
  private Label L_MissingTeam;
  private TextBox Tb_MissingTeam;
  private TextBox Tb_MissingTable;
  private Label L_AtTable;
  private TextBox Tb_MissingPosn;
  private Label L_Table;
  private ToolStripMenuItem movementCardsToolStripMenuItem;
  private GroupBox Gb_SharedBoards;
  private Label L_TableShares;
  private DataGridViewTextBoxColumn Table;
  private DataGridViewTextBoxColumn ColNS;
  private DataGridViewTextBoxColumn ColEW;
  private DataGridViewTextBoxColumn ColS;
  private DataGridViewTextBoxColumn ColW;
  }
