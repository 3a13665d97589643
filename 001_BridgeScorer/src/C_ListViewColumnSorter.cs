/*
 * Compares two ListViewItems by their subitem text in the column given by SortColumn, so a
 * ListView can sort on a clicked column. The comparison kind comes from that column's header text
 * in the ListView passed to the constructor: the id columns compare as integers, "Join Date"
 * compares as a date, and any other column compares as case-insensitive text. The result is then
 * kept, negated or replaced by zero according to Order.
 */
using System.Collections;

namespace Bridge_Scorer
{
    public class C_ListViewColumnSorter : IComparer
    {
        private int ColumnToSort;
        private SortOrder OrderOfSort;
        private CaseInsensitiveComparer ObjectCompare;
        private ListView PlayerList;

        public int SortColumn
        {
            set { ColumnToSort = value; }
            get { return ColumnToSort; }
        }

        public SortOrder Order
        {
            set { OrderOfSort = value; }
            get { return OrderOfSort; }
        }

        public C_ListViewColumnSorter(ListView playerlist)
        {
            ColumnToSort = 0;
            // Order starts as None, and Compare returns 0 for every pair until the caller sets
            // Ascending or Descending.
            OrderOfSort = SortOrder.None;
            ObjectCompare = new CaseInsensitiveComparer();
            PlayerList = playerlist;
        }

        public int Compare(object x, object y)
        {
            int CompareResult;
            ListViewItem listviewX, listviewY;

            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            // The branch is chosen by header text, so renaming a column header moves it to text
            // sorting. Comparing as integers puts "9" before "12", where text order would put "12"
            // first; text that does not parse counts as 0.
            if (PlayerList.Columns[ColumnToSort].Text == "Club Id" || PlayerList.Columns[ColumnToSort].Text == "EBU No.")
            { // sort Club Id nnnnnnnn numerically
                int intX;
                if (!int.TryParse(listviewX.SubItems[ColumnToSort].Text, out intX)) { intX = 0; }
                int intY;
                if (!int.TryParse(listviewY.SubItems[ColumnToSort].Text, out intY)) { intY = 0; }
                CompareResult = ObjectCompare.Compare(intX, intY);
            }
            else if (PlayerList.Columns[ColumnToSort].Text == "Join Date")
            { // sort Join Date dd/mm/yyyy by date
                DateTime dtX;
                // Text that does not parse becomes DateTime.MinValue, so such rows sort before
                // every real date in ascending order. TryParse reads the text with the current
                // culture's date format.
                if (!DateTime.TryParse(listviewX.SubItems[ColumnToSort].Text, out dtX)) { dtX = DateTime.MinValue; }
                DateTime dtY;
                if (!DateTime.TryParse(listviewY.SubItems[ColumnToSort].Text, out dtY)) { dtY = DateTime.MinValue; }
                CompareResult = ObjectCompare.Compare(dtX, dtY);
            }
            else
            {
                CompareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
            }

            // Descending negates the ascending result, and SortOrder.None makes all items compare
            // equal.
            if (OrderOfSort == SortOrder.Ascending) { return CompareResult; }
            else if (OrderOfSort == SortOrder.Descending) { return (-CompareResult); }
            else { return 0; }
        }
    }
}
