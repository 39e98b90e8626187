/*
 * Shows an empty, centered 800 by 500 form whose caption is set once, with no controls.
 */
using System.Windows.Forms;

public sealed class ListingForm : Form
{
    public ListingForm()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(800, 500);
        this.Name = "ListingForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Production Losses Report";
        this.ResumeLayout(false);
    }
}
