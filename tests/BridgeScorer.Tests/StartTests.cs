/*
 * Drives two windows as a user would. The settings dialog must persist a changed value through OK
 * and a reload, drop it when closed without OK, and close without throwing while a box holds an
 * entry it refuses. The history log must show entries logged both before and after it opened.
 */
using System.Reflection;
using Bridge_Scorer;

namespace BridgeScorer.Tests;

public class StartTests
{
    /// <summary>
    /// Calls the form's non-public handler named after the button plus _Click directly, with a null
    /// sender, so no real click or focus is needed.
    /// </summary>
    private static void Click(Form form, string button) =>
        form.GetType().GetMethod(button + "_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, [null, EventArgs.Empty]);

    [Fact]
    public void SettingsSavedByTheDialogAreThereAfterARestart()
    {
        C_Settings.LoadPersistentData();
        string before = C_Settings.EventName;
        using Form owner = new();
        owner.Show();
        try
        {
            F_Settings dialog = new() { Owner = owner };
            dialog.Show();
            // A fresh Guid makes the name differ from anything saved before, so the check after
            // the reload proves this save.
            C_Settings.EventName = "Tuesday Pairs " + Guid.NewGuid().ToString("N");
            string saved = C_Settings.EventName;
            Click(dialog, "B_OK");
            dialog.Close();

            // Rereads the settings from disk and empties the static value, so only what OK saved
            // can fill it again.
            Bridge_Scorer.Properties.Settings.Default.Reload();
            C_Settings.EventName = null;
            C_Settings.LoadPersistentData();
            Assert.Equal(saved, C_Settings.EventName);

            // Cancel drops what the pages changed
            dialog = new() { Owner = owner };
            dialog.Show();
            C_Settings.EventName = "dropped";
            // Closing without OK must put back the value held when the dialog opened.
            dialog.Close();
            Assert.Equal(saved, C_Settings.EventName);

            // Cancel closes it with an entry its box refuses (the box's message closed), and nothing throws
            dialog = new() { Owner = owner };
            dialog.Show();
            dialog.Tv_Settings.SelectedNode = dialog.Tv_Settings.Nodes["Program Defaults"];
            Control accuracy = dialog.Controls.Find("Tb_Accuracy", true)[0];
            accuracy.Focus();
            accuracy.Text = string.Empty;
            using System.Windows.Forms.Timer closer = new() { Interval = 100 };
            // Closes any open message box form every 100 ms, so the refused entry's message cannot
            // hold up the close below.
            closer.Tick += (_, _) => Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList().ForEach(x => x.Close());
            closer.Start();
            Exception thrown = null;
            // Exceptions thrown in UI event handlers go to ThreadException rather than up to this
            // call, so they are caught here.
            System.Threading.ThreadExceptionEventHandler caught = (_, e) => thrown = e.Exception;
            Application.ThreadException += caught;
            dialog.Close();
            Application.ThreadException -= caught;
            Assert.Null(thrown);
        }
        finally
        {
            C_Settings.EventName = before;
            C_Settings.SavePersistentData();
        }
    }

    [Fact]
    public void EntriesLoggedAfterTheLogOpensAreShownInIt()
    {
        C_HistoryLog.Log("before the log opened");
        F_HistoryLog log = new();
        log.Show();
        C_HistoryLog.Log("logged while it is open", true, true, System.Drawing.Color.Red);
        // Lets queued UI work run so the entry logged after opening reaches the text box.
        Application.DoEvents();
        string text = ((RichTextBox)log.Controls["Rtb_Log"]).Text;
        log.Close();
        Assert.Contains("before the log opened", text);
        Assert.Contains("logged while it is open", text);
    }
}
