/*
 * Drives the program's forms through TestSupport. Each test arms WhenShown handlers before the
 * click that shows a window, writes what the handler sees into locals, and asserts on those locals
 * after Ui returns. Controls are found by name, some through StringResolver.Lookup. Refusals are
 * read through MessageOf and compared with the expected text.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Every menu button opens its window, and closing the window brings the menu back; the rules
/// that the windows' inputs follow.
/// </summary>
public class WindowTests : TestSupport
{
    [Fact]
    public void EveryMenuButtonOpensItsWindowAndClosingItBringsTheMenuBack()
    {
        // Keys are menu button names and values are the type names of the windows they must show;
        // several buttons share CashBookForm or EntryDialog.
        Dictionary<string, string> windows = new Dictionary<string, string>
        {
            { "TheCashUp", "InvoiceForm" }, { "listAllCust", "CustListView" }, { "list_sales_rep", "MainForm" },
            { "All_Records_order", "SettingsForm" }, { "bu_Damagereport", "EntryForm" },
            { "CustGrp1Button", "CashBookForm" }, { "CustGrp2Button", "CashBookForm" }, { "CustGrp3Button", "CashBookForm" },
            { "CustGrp4Button", "CashBookForm" }, { "CustGrp5Button", "CashBookForm" }, { "eingänge", "CashBookForm" },
            { "ausg√§nge", "CashBookForm" },
            { "menu_gassi", "EntryDialog" }, { "button_EAN", "EntryDialog" }, { "listAllColors", "EntryDialog" },
            { "listAllDepartments", "EntryDialog" }, { "bu_Dep_Grp_1", "EntryDialog" }, { "bu_Dep_Grp_2", "EntryDialog" },
            { "bc_1", "EntryDialog" }, { "bc_5", "EntryDialog" }
        };
        MainMenu menu = Start("admin", "admin");
        foreach (KeyValuePair<string, string> button in windows)
        {
            // These are reset for every button, so a handler that never fires leaves opened null
            // and fails the check for that key.
            string opened = null;
            bool menuHidden = false;
            bool customerOpened = false;
            Ui(() =>
            {
                // The predicate excludes the menu itself, so the handler catches only the window
                // that the click brings up.
                WhenShown<Form>(f => !(f is MainMenu), window =>
                {
                    opened = window.GetType().Name;
                    // This is read while the window is still open; after it closes, the menu must
                    // be visible again.
                    menuHidden = !menu.Visible;
                    // Only the customer list gets this extra step, so customerOpened must stay
                    // false for every other window.
                    if (window is Kasse.CustListView)
                    {
                        // Its "Neu" button (named Delete) opens the customer window.
                        WhenShown<Kasse.CustView>(customer => { customerOpened = true; customer.Close(); });
                        // The CustView handler is armed before this click, so it is in place when
                        // the customer window appears.
                        Control<Button>(window, "Delete").PerformClick();
                    }
                    window.Close();
                });
                Control<Button>(menu, button.Key).PerformClick();
            });
            // opened holds the runtime type name, which is compared with the expected name for
            // this button.
            Assert.Equal(button.Value, opened);
            Assert.True(menuHidden, button.Key);
            // The button key is the assertion message, so a failure names the button that did not
            // bring the menu back.
            Assert.True(menu.Visible, button.Key);
            Assert.Equal(opened == "CustListView", customerOpened);
        }
    }

    [Fact]
    public void TheCashUpRefusesAnInvalidDate()
    {
        MainMenu menu = Start("admin", "admin");
        string message = null;
        bool stayed = false;
        Ui(() =>
        {
            WhenShown<InvoiceForm>(sale =>
            {
                // 32 December is not a date, so the cash-up must refuse it.
                Control<TextBox>(sale, "txtDatum").Text = "32.12.2026";
                message = MessageOf(() => Control<Button>(sale, "button6").PerformClick());
                // Checking visibility after the click shows that the refusal left the sale window
                // open.
                stayed = sale.Visible;
                sale.Close();
            });
            Control<Button>(menu, "TheCashUp").PerformClick();
        });
        Assert.Equal(StringResolver.Lookup(-1358736256), message);
        Assert.True(stayed);
        Assert.True(menu.Visible);
    }

    [Fact]
    public void TheGroupPanelKeepsGroupNamesUniqueAndNeedsASelectionForEntries()
    {
        // Two groups are seeded in the repository, and the panel shows the first, Bandagen, as
        // selected.
        GroupRepository groups = new GroupRepository();
        groups.AddRecord("Bandagen");
        groups.AddRecord("Schuhe");
        Ui(() =>
        {
            Form settings = new Form();
            PageEditorPanel panel = new PageEditorPanel();
            settings.Controls.Add(panel);
            settings.Show();
            Assert.Equal("Bandagen", Control<ListBox>(panel, StringResolver.Lookup(-1358704652)).Text);

            // The group has no entries, so there is none to edit.
            Timer entry = WhenShown<InputDialog>(d => { d.SetText("x"); d.AcceptButton.PerformClick(); });
            Control<Button>(panel, StringResolver.Lookup(-1358704830)).PerformClick();
            entry.Dispose();

            // Schuhe already exists, so entering it again must be refused with a message.
            WhenShown<InputDialog>(d => { d.SetText("Schuhe"); d.AcceptButton.PerformClick(); });
            string refusal = MessageOf(() => Control<Button>(panel, StringResolver.Lookup(-1358704728)).PerformClick());
            Assert.Equal(StringResolver.Lookup(-1358705127), refusal);

            // Deleting the last group leaves none selected, and no entry can be added.
            groups.DeleteById(groups.LookupId("Schuhe"));
            // Answering the confirmation with Yes lets the click delete the selected Bandagen;
            // with Schuhe already gone from the repository, the list ends empty.
            WhenShown<Form>(f => f.GetType().Name.Contains("MessageBox"), box => box.DialogResult = DialogResult.Yes);
            Control<Button>(panel, StringResolver.Lookup(-1358704688)).PerformClick();
            Assert.Empty(Control<ListBox>(panel, StringResolver.Lookup(-1358704652)).Items);
            entry = WhenShown<InputDialog>(d => { d.SetText("x"); d.AcceptButton.PerformClick(); });
            Control<Button>(panel, StringResolver.Lookup(-1358704768)).PerformClick();
            entry.Dispose();
            settings.Close();
        });
        // This is checked in the repository rather than in the list box, so the click must have
        // deleted the group there.
        Assert.False(groups.Exists("Bandagen"));
    }

    [Fact]
    public void TheItemEditorRecomputesThePurchasePricesWhenARateIsTyped()
    {
        Ui(() =>
        {
            EntryEditorForm editor = new EntryEditorForm(EntryEditorForm.FormMode.Cj_Verkauf, EntryDialog.UserRole.Artikel);
            editor.Show();
            Control<TextBox>(editor, StringResolver.Lookup(-1358703464)).Text = "11,90";
            Control<TextBox>(editor, StringResolver.Lookup(-1358737122)).Text = "2";
            Control<ComboBox>(editor, StringResolver.Lookup(-1358702584)).Text = "7";
            // Typing the rate last triggers the recomputation: 11,90 / 1.07 = 11,12 and 2 × 11,90
            // = 23,80.
            Assert.Equal("11,12", Control<TextBox>(editor, StringResolver.Lookup(-1358703446)).Text);
            Assert.Equal("23,80", Control<TextBox>(editor, StringResolver.Lookup(-1358702124)).Text);
            editor.Close();
        });
    }

    [Fact]
    public void TheCustomerWindowRefusesAnEmptySurnameAndShowsForenamesForPersons()
    {
        Ui(() =>
        {
            Kasse.CustView customer = new Kasse.CustView();
            // The state is set before Show, so the window opens in the New state.
            customer.ActState = Kasse.CustView.State.New;
            customer.Show();
            ComboBox title = Control<ComboBox>(customer, "cboTitle");
            Assert.False(Control<TextBox>(customer, "txtForename").Visible);
            // The forename box is hidden at first and appears for title index 2; going back to
            // index 0 hides it again.
            title.SelectedIndex = 2;
            Assert.True(Control<TextBox>(customer, "txtForename").Visible);
            Control<TextBox>(customer, "txtForename").Text = "Anna";

            // The surname was never filled, so OK must be refused and the window must stay open.
            string message = MessageOf(() => Control<Button>(customer, "butOK").PerformClick());

            Assert.Equal("Nachname nicht gefüllt", message);
            Assert.True(customer.Visible);
            // The refusal keeps what was entered, so the forename typed before OK is still there.
            Assert.Equal("Anna", Control<TextBox>(customer, "txtForename").Text);
            title.SelectedIndex = 0;
            Assert.False(Control<TextBox>(customer, "txtForename").Visible);
            customer.Close();
        });
    }
}
