/*
 * Checks a user name, a masked password and a chosen access level against the login table of an
 * Access database through OleDb. On a match it sets variable.i and opens the menu form modally;
 * otherwise it shows a warning and the form stays open. Pressing Enter in either text box or the
 * combo box runs the same check as the first button.
 */
namespace project_demo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class login : Form
    {
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter("", con);
        /// <summary>
        /// Shared by every attempt; Fill appends to table t1, so its row count stays zero until an
        /// attempt finds a match.
        /// </summary>
        private DataSet ds = new DataSet();
        private IContainer components = null;

        public login()
        {
            this.InitializeComponent();
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            string type;
            // Index 0, the first combo item, selects admin; any other index selects user,
            // including -1 when nothing is chosen.
            if (comboBoxEx1.SelectedIndex == 0)
            {
                type = "admin";
            }
            else
            {
                type = "user";
            }
            // OleDb binds the ? markers by position, not by name, so the parameters must be added
            // in this order: type, user name, then the masked textBoxX2 text.
            System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter("select id from login where type=? and users=? and id=? ", con);
            adapter.SelectCommand.Parameters.AddWithValue("@type", type);
            adapter.SelectCommand.Parameters.AddWithValue("@users", textBoxX1.Text);
            adapter.SelectCommand.Parameters.AddWithValue("@id", textBoxX2.Text);
            adapter.Fill(ds, "t1");
            if (ds.Tables["t1"].Rows.Count > 0)
            {
                // Repeats the index test above: index 0 gives variable.i the value 1, and any
                // other index gives 2.
                if (comboBoxEx1.SelectedIndex == 0)
                {
                    variable.i = 1;
                }
                else
                {
                    variable.i = 2;
                }
                // The form is hidden while the menu runs. ShowDialog blocks here until the menu
                // closes; then this form, the main one, closes and the program ends.
                base.Hide();
                new menu().ShowDialog();
                base.Close();
            }
            else
            {
                MessageBox.Show("رمز عبور یا نام کاربری اشتباه می باشد", "اخطار");
            }
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not only this form.
            Application.Exit();
        }

        private void comboBoxEx1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The key event arguments are passed on as the click arguments, as in the two text
                // box handlers.
                this.buttonX1_Click(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void groupPanel1_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The tab order runs user name, password, access level, login button, then cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(login));
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            base.SuspendLayout();
            this.labelX3.BackColor = Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.labelX3.ForeColor = SystemColors.ButtonHighlight;
            this.labelX3.Location = new Point(0x89, 0x5d);
            this.labelX3.Name = "labelX3";
            this.labelX3.RightToLeft = RightToLeft.Yes;
            this.labelX3.Size = new Size(0x59, 0x17);
            this.labelX3.TabIndex = 0x13;
            this.labelX3.Text = "سطح دسترسی";
            this.labelX2.BackColor = Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.labelX2.ForeColor = SystemColors.ButtonHighlight;
            this.labelX2.Location = new Point(0x97, 0x39);
            this.labelX2.Name = "labelX2";
            this.labelX2.RightToLeft = RightToLeft.Yes;
            this.labelX2.Size = new Size(0x4b, 0x17);
            this.labelX2.TabIndex = 0x12;
            this.labelX2.Text = "کلمه عبور";
            this.labelX1.BackColor = Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.labelX1.ForeColor = SystemColors.ButtonHighlight;
            this.labelX1.Location = new Point(0x97, 0x17);
            this.labelX1.Name = "labelX1";
            this.labelX1.RightToLeft = RightToLeft.Yes;
            this.labelX1.Size = new Size(0x4b, 0x17);
            this.labelX1.TabIndex = 0x11;
            this.labelX1.Text = "نام کاربری";
            this.textBoxX2.Border.Class = "TextBoxBorder";
            this.textBoxX2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.textBoxX2.Location = new Point(12, 0x3b);
            this.textBoxX2.Name = "textBoxX2";
            this.textBoxX2.PasswordChar = '*';
            this.textBoxX2.RightToLeft = RightToLeft.Yes;
            this.textBoxX2.Size = new Size(0x7d, 0x15);
            this.textBoxX2.TabIndex = 2;
            this.textBoxX2.KeyDown += new KeyEventHandler(this.textBoxX2_KeyDown);
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.textBoxX1.Location = new Point(12, 0x17);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.RightToLeft = RightToLeft.Yes;
            this.textBoxX1.Size = new Size(0x7d, 0x15);
            this.textBoxX1.TabIndex = 1;
            this.textBoxX1.KeyDown += new KeyEventHandler(this.textBoxX1_KeyDown);
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.buttonX1.Location = new Point(0x90, 0x8a);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(0x55, 0x1f);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 4;
            this.buttonX1.Text = "ورود";
            this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.buttonX2.Location = new Point(12, 0x8a);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new Size(0x54, 0x1f);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.TabIndex = 5;
            this.buttonX2.Text = "انصراف";
            this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.ItemHeight = 15;
            this.comboBoxEx1.Items.AddRange(new object[] { this.comboItem1, this.comboItem2 });
            this.comboBoxEx1.Location = new Point(12, 0x5f);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.RightToLeft = RightToLeft.Yes;
            this.comboBoxEx1.Size = new Size(0x7d, 0x15);
            this.comboBoxEx1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx1.TabIndex = 3;
            this.comboBoxEx1.KeyDown += new KeyEventHandler(this.comboBoxEx1_KeyDown);
            this.comboItem1.Text = "مدیر";
            this.comboItem2.Text = "کاربر";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.HotTrack;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(0xe8, 0xb6);
            base.Controls.Add(this.textBoxX1);
            base.Controls.Add(this.comboBoxEx1);
            base.Controls.Add(this.buttonX2);
            base.Controls.Add(this.textBoxX2);
            base.Controls.Add(this.labelX3);
            base.Controls.Add(this.labelX2);
            base.Controls.Add(this.labelX1);
            base.Controls.Add(this.buttonX1);
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "login";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "login";
            base.Load += new EventHandler(this.login_Load);
            base.ResumeLayout(false);
        }

        private void login_Load(object sender, EventArgs e)
        {
        }

        private void textBoxX1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.buttonX1_Click(sender, e);
            }
        }

        private void textBoxX2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.buttonX1_Click(sender, e);
            }
        }

        /// <summary>
        /// Static, so it is built before instance fields such as da read it; farsh.mdb is a
        /// relative path, resolved against the working directory.
        /// </summary>
        private static System.Data.OleDb.OleDbConnection con = new System.Data.OleDb.OleDbConnection("provider=microsoft.jet.oledb.4.0;data source=farsh.mdb;jet oledb:Database Password=<DB_PASSWORD>");
    }
}
