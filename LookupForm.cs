/*
 * Shows an empty, centered 800 by 500 form whose caption is fixed at construction.
 */
using System.Windows.Forms;

public sealed class LookupForm : Form
{
    public int jr;

    public LookupForm()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(800, 500);
        this.Name = "LookupForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Wind&Weld&Dispatch";
        this.ResumeLayout(false);
    }
}
