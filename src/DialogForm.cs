using System.Windows.Forms;

/// <summary>
/// The small dialogs: a column of captioned inputs over two buttons at the bottom right, the first
/// taking Enter and the second Escape.
/// </summary>
public abstract class DialogForm : Form
{
    private int rows;

    protected DialogForm(string text)
    {
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = text;
    }

    protected void AddRow(string caption, Control input)
    {
        Label label = new Label();
        label.Text = caption;
        label.SetBounds(12, 15 + rows * 28, 80, 16);
        input.SetBounds(100, 12 + rows * 28, 172, 20);
        Controls.Add(label);
        Controls.Add(input);
        rows++;
    }

    /// <summary>
    /// Adds the buttons under the rows. The second one closes the dialog as cancelled.
    /// </summary>
    protected void AddButtons(Button accept, string acceptText, string cancelText)
    {
        Button cancel = new Button();
        int top = 20 + rows * 28;
        accept.SetBounds(116, top, 75, 24);
        accept.Text = acceptText;
        cancel.SetBounds(197, top, 75, 24);
        cancel.Text = cancelText;
        cancel.DialogResult = DialogResult.Cancel;
        Controls.Add(accept);
        Controls.Add(cancel);
        AcceptButton = accept;
        CancelButton = cancel;
        ClientSize = new System.Drawing.Size(284, top + 36);
    }
}
