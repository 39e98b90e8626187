/*
 * Shows an empty, centered 800 by 500 form captioned Results, with no controls.
 */
using System.Windows.Forms;

public sealed class ListForm : Form
{
    public ListForm()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(800, 500);
        this.Name = "ListForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Results";
        this.ResumeLayout(false);
    }
}
