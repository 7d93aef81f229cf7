/*
 * A WinForms control for managing groups and the entries of each group in two side-by-side list
 * boxes. On load the group list is filled, and selecting a group reloads the entry list for that
 * group's id. Each new, edit and delete button works the same way: it opens an InputDialog or asks
 * for confirmation, checks the repository for duplicates or references, writes the change and
 * rebinds the affected list. Entry actions read the group list's SelectedValue, so the groups must
 * be bound before the entries.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.Design;
using System.Windows.Forms.Layout;
using System.Runtime.Versioning;
public sealed class PageEditorPanel : System.Windows.Forms.UserControl
{
    //UserControl überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
    protected override void Dispose(bool disposing)
    {
        // The container is disposed only on an explicit Dispose call, not during finalization; the
        // base call then disposes the child controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    //Für Designer erforderlich
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button editItemButton;
    private System.Windows.Forms.Label itemLabel;
    private System.Windows.Forms.Button deleteItemButton;
    private System.Windows.Forms.Button newItemButton;
    private System.Windows.Forms.ListBox itemListBox;
    private System.Windows.Forms.Button editGroupButton;
    private System.Windows.Forms.Label groupLabel;
    private System.Windows.Forms.Button deleteGroupButton;
    private System.Windows.Forms.Button newGroupButton;
    private System.Windows.Forms.ListBox groupListBox;
    //Hinweis: Die folgende Prozedur ist für den Designer erforderlich.
    //Sie kann mit dem Designer modifiziert werden.
    //Verwenden Sie nicht den Code-Editor zur Bearbeitung.
    private void InitializeComponent()
    {
        this.editItemButton = new System.Windows.Forms.Button();
        this.itemLabel = new System.Windows.Forms.Label();
        this.deleteItemButton = new System.Windows.Forms.Button();
        this.newItemButton = new System.Windows.Forms.Button();
        this.itemListBox = new System.Windows.Forms.ListBox();
        this.editGroupButton = new System.Windows.Forms.Button();
        this.groupLabel = new System.Windows.Forms.Label();
        this.deleteGroupButton = new System.Windows.Forms.Button();
        this.newGroupButton = new System.Windows.Forms.Button();
        this.groupListBox = new System.Windows.Forms.ListBox();
        this.SuspendLayout();
        //
        //editItemButton
        //
        this.editItemButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.editItemButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.editItemButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.editItemButton.Location = new System.Drawing.Point(359, 236);
        this.editItemButton.Name = StringResolver.Lookup(-1358704830);
        this.editItemButton.Size = new System.Drawing.Size(67, 23);
        this.editItemButton.TabIndex = 22;
        this.editItemButton.Text = StringResolver.Lookup(-1358736970);
        this.editItemButton.Click += new System.EventHandler(this.editItemButton_Click);
        //
        //itemLabel
        //
        this.itemLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.itemLabel.Location = new System.Drawing.Point(269, 4);
        this.itemLabel.Name = StringResolver.Lookup(-1358708628);
        this.itemLabel.Size = new System.Drawing.Size(136, 16);
        this.itemLabel.TabIndex = 21;
        this.itemLabel.Text = StringResolver.Lookup(-1358704808);
        //
        //deleteItemButton
        //
        this.deleteItemButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.deleteItemButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.deleteItemButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.deleteItemButton.Location = new System.Drawing.Point(432, 236);
        this.deleteItemButton.Name = StringResolver.Lookup(-1358704787);
        this.deleteItemButton.Size = new System.Drawing.Size(67, 24);
        this.deleteItemButton.TabIndex = 20;
        this.deleteItemButton.Text = StringResolver.Lookup(-1358736935);
        this.deleteItemButton.Click += new System.EventHandler(this.deleteItemButton_Click);
        //
        //newItemButton
        //
        this.newItemButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.newItemButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.newItemButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.newItemButton.Location = new System.Drawing.Point(286, 236);
        this.newItemButton.Name = StringResolver.Lookup(-1358704768);
        this.newItemButton.Size = new System.Drawing.Size(67, 24);
        this.newItemButton.TabIndex = 19;
        this.newItemButton.Text = StringResolver.Lookup(-1358753982);
        this.newItemButton.Click += new System.EventHandler(this.newItemButton_Click);
        //
        //itemListBox
        //
        this.itemListBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.itemListBox.Location = new System.Drawing.Point(269, 20);
        this.itemListBox.Name = StringResolver.Lookup(-1358704745);
        this.itemListBox.Size = new System.Drawing.Size(230, 212);
        this.itemListBox.TabIndex = 18;
        //
        //editGroupButton
        //
        this.editGroupButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.editGroupButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.editGroupButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.editGroupButton.Location = new System.Drawing.Point(81, 236);
        this.editGroupButton.Name = StringResolver.Lookup(-1358704728);
        this.editGroupButton.Size = new System.Drawing.Size(67, 23);
        this.editGroupButton.TabIndex = 17;
        this.editGroupButton.Text = StringResolver.Lookup(-1358736970);
        this.editGroupButton.Click += new System.EventHandler(this.editGroupButton_Click);
        //
        //groupLabel
        //
        this.groupLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.groupLabel.Location = new System.Drawing.Point(8, 4);
        this.groupLabel.Name = StringResolver.Lookup(-1358741328);
        this.groupLabel.Size = new System.Drawing.Size(136, 16);
        this.groupLabel.TabIndex = 16;
        this.groupLabel.Text = StringResolver.Lookup(-1358704707);
        //
        //deleteGroupButton
        //
        this.deleteGroupButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.deleteGroupButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.deleteGroupButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.deleteGroupButton.Location = new System.Drawing.Point(154, 236);
        this.deleteGroupButton.Name = StringResolver.Lookup(-1358704688);
        this.deleteGroupButton.Size = new System.Drawing.Size(67, 24);
        this.deleteGroupButton.TabIndex = 15;
        this.deleteGroupButton.Text = StringResolver.Lookup(-1358736935);
        this.deleteGroupButton.Click += new System.EventHandler(this.deleteGroupButton_Click);
        //
        //newGroupButton
        //
        this.newGroupButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.newGroupButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.newGroupButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.newGroupButton.Location = new System.Drawing.Point(8, 236);
        this.newGroupButton.Name = StringResolver.Lookup(-1358704670);
        this.newGroupButton.Size = new System.Drawing.Size(67, 24);
        this.newGroupButton.TabIndex = 14;
        this.newGroupButton.Text = StringResolver.Lookup(-1358753982);
        this.newGroupButton.Click += new System.EventHandler(this.newGroupButton_Click);
        //
        //groupListBox
        //
        this.groupListBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.groupListBox.Location = new System.Drawing.Point(8, 20);
        this.groupListBox.Name = StringResolver.Lookup(-1358704652);
        this.groupListBox.Size = new System.Drawing.Size(230, 212);
        this.groupListBox.TabIndex = 13;
        this.groupListBox.SelectedIndexChanged += new System.EventHandler(this.groupListBox_SelectedIndexChanged);
        //
        //PageEditorPanel
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.editItemButton);
        this.Controls.Add(this.itemLabel);
        this.Controls.Add(this.deleteItemButton);
        this.Controls.Add(this.newItemButton);
        this.Controls.Add(this.itemListBox);
        this.Controls.Add(this.editGroupButton);
        this.Controls.Add(this.groupLabel);
        this.Controls.Add(this.deleteGroupButton);
        this.Controls.Add(this.newGroupButton);
        this.Controls.Add(this.groupListBox);
        this.Name = StringResolver.Lookup(-1358705148);
        this.Size = new System.Drawing.Size(507, 266);
        this.Load += new System.EventHandler(this.PageEditorPanel_Load);
        this.ResumeLayout(false);
    }

    public PageEditorPanel()
    {
        //Dieser Aufruf ist für den Komponenten-Designer erforderlich.
        InitializeComponent();
    }
    private void PageEditorPanel_Load(object sender, System.EventArgs e)
    {
        new GroupRepository().BindListControl(groupListBox, false);
        if (groupListBox.Items.Count > 0)
        {
            // Setting the index raises SelectedIndexChanged, which loads the first group's entries
            // into the right-hand list.
            groupListBox.SelectedIndex = 0;
        }
    }
    private void groupListBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // With no group selected (the last one deleted), the entry list is bound to group 0.
        new DataAccess().BindListControl(itemListBox, ValueParser.ToInt(Convert.ToString(groupListBox.SelectedValue)), false);
        if (itemListBox.Items.Count > 0)
        {
            // Preselecting the first entry gives the edit and delete buttons a target without an
            // extra click.
            itemListBox.SelectedIndex = 0;
        }
    }
    private void newGroupButton_Click(object sender, System.EventArgs e)
    {
        InputDialog dialog = new InputDialog();
        dialog.ShowDialog();
        // The dialog result is not checked; an empty text, whether from cancel or a blank input,
        // leaves everything unchanged.
        if (dialog.GetText() != string.Empty)
        {
            GroupRepository groups = new GroupRepository();
            // Group names are unique, so an existing name stops the insert before anything is
            // written.
            if (groups.Exists(dialog.GetText()))
            {
                MessageBox.Show(StringResolver.Lookup(-1358705127), StringResolver.Lookup(-1358753982));
                return;
            }
            groups.AddRecord(dialog.GetText());
            // Rebinding reloads the list from the repository so that the new group appears.
            groups.BindListControl(groupListBox, false);
        }
    }
    private void deleteGroupButton_Click(object sender, System.EventArgs e)
    {
        // An empty Text means no group is selected, so there is nothing to delete.
        if (groupListBox.Text != string.Empty)
        {
            GroupRepository groups = new GroupRepository();
            // A group that is still referenced cannot be deleted, and the user is told why.
            if (groups.ReferenceExists(groupListBox.Text))
            {
                MessageBox.Show(StringResolver.Lookup(-1358705095), StringResolver.Lookup(-1358736935));
                return;
            }
            // The confirmation text is the group name followed by a resolved suffix; only Yes
            // deletes.
            if (MessageBox.Show(groupListBox.Text + StringResolver.Lookup(-1358736419), StringResolver.Lookup(-1358736935), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The delete uses the selected id, while the reference check above used the name.
                groups.DeleteById(ValueParser.ToInt(groupListBox.SelectedValue.ToString()));
                groups.BindListControl(groupListBox, false);
            }
        }
    }
    private void editGroupButton_Click(object sender, System.EventArgs e)
    {
        InputDialog dialog = new InputDialog();
        // The dialog starts with the current name, so leaving it unchanged and confirming simply
        // saves the same name again.
        dialog.SetText(groupListBox.Text);
        dialog.ShowDialog();
        if (dialog.GetText() != string.Empty)
        {
            GroupRepository groups = new GroupRepository();
            // Group names stay unique: a rename to another group's name is refused like a new one.
            if (dialog.GetText() != groupListBox.Text && groups.Exists(dialog.GetText()))
            {
                MessageBox.Show(StringResolver.Lookup(-1358705127), StringResolver.Lookup(-1358753982));
                return;
            }
            // The id is resolved from the displayed name; this works because the duplicate check
            // keeps group names unique.
            int groupId = groups.LookupId(groupListBox.Text);
            groups.SaveRecord(groupId, dialog.GetText());
            groups.BindListControl(groupListBox, false);
        }
    }
    private void newItemButton_Click(object sender, System.EventArgs e)
    {
        // A new entry needs the group it belongs to.
        if (groupListBox.SelectedValue == null) return;
        InputDialog dialog = new InputDialog();
        dialog.ShowDialog();
        if (dialog.GetText() != string.Empty)
        {
            DataAccess dataAccess = new DataAccess();
            // Entry names only have to be unique within their group, so the same name may exist
            // under another group.
            if (dataAccess.Exists(dialog.GetText(), ValueParser.ToInt(groupListBox.SelectedValue.ToString())))
            {
                MessageBox.Show(StringResolver.Lookup(-1358705068), StringResolver.Lookup(-1358753982));
                return;
            }
            dataAccess.InsertName(dialog.GetText(), ValueParser.ToInt(groupListBox.SelectedValue.ToString()));
            dataAccess.BindListControl(itemListBox, ValueParser.ToInt(groupListBox.SelectedValue.ToString()), false);
        }
    }
    private void editItemButton_Click(object sender, System.EventArgs e)
    {
        // Without a selected entry there is no id to save under, so the click does nothing.
        if (itemListBox.SelectedValue == null) return;
        InputDialog dialog = new InputDialog();
        dialog.SetText(itemListBox.Text);
        dialog.ShowDialog();
        if (dialog.GetText() != string.Empty)
        {
            DataAccess dataAccess = new DataAccess();
            // An unchanged name skips the duplicate check; otherwise the entry would collide with
            // itself.
            if (dialog.GetText() != itemListBox.Text && dataAccess.Exists(dialog.GetText(), ValueParser.ToInt(groupListBox.SelectedValue.ToString())))
            {
                MessageBox.Show(StringResolver.Lookup(-1358705068), StringResolver.Lookup(-1358753982));
                return;
            }
            // The entry is saved under its own id and the currently selected group's id.
            dataAccess.SaveRecord(ValueParser.ToInt(itemListBox.SelectedValue.ToString()), dialog.GetText(), ValueParser.ToInt(groupListBox.SelectedValue.ToString()));
            dataAccess.BindListControl(itemListBox, ValueParser.ToInt(groupListBox.SelectedValue.ToString()), false);
        }
    }
    private void deleteItemButton_Click(object sender, System.EventArgs e)
    {
        // The check uses Text, while the code below reads SelectedValue for the id.
        if (itemListBox.Text != string.Empty)
        {
            DataAccess dataAccess = new DataAccess();
            // Unlike groups, entries are checked for references by id instead of by name.
            if (dataAccess.ReferenceExists(ValueParser.ToInt(itemListBox.SelectedValue.ToString())))
            {
                MessageBox.Show(StringResolver.Lookup(-1358705095), StringResolver.Lookup(-1358736935));
                return;
            }
            if (MessageBox.Show(itemListBox.Text + StringResolver.Lookup(-1358736419), StringResolver.Lookup(-1358736935), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                dataAccess.DeleteById(ValueParser.ToInt(itemListBox.SelectedValue.ToString()));
                // Only the current group's entries are reloaded; the group list is left untouched.
                dataAccess.BindListControl(itemListBox, ValueParser.ToInt(groupListBox.SelectedValue.ToString()), false);
            }
        }
    }
}
