/*
 * Tests the sign-in window from end to end against a throwaway SQLite database, with a fresh
 * window and folder for each test. Each test fills in the user, password and level controls, then
 * signs in with the button or the Enter key. It checks the value left in variable.i, the titles of
 * the windows that popped up, and whether the sign-in window stayed or was disposed. An
 * Application.Idle handler closes every other window, so modal dialogs return inside the click
 * call instead of blocking the test.
 */
namespace project_demo.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using DevComponents.DotNetBar.Controls;
    using Mono.Data.Sqlite;
    using Xunit;

    public class LoginTests : IDisposable
    {
        /// <summary>
        /// Each instance gets its own temporary folder, and xUnit builds a new instance for every
        /// test, so tests never share a database.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string start = Environment.CurrentDirectory;
        private readonly List<string> closed = new List<string>();
        private readonly login form = new login();

        public LoginTests()
        {
            Directory.CreateDirectory(folder);
            // Switching the current directory makes the relative Data Source farsh.mdb resolve
            // inside the temporary folder.
            Environment.CurrentDirectory = folder;
            using (var db = new SqliteConnection("Data Source=farsh.mdb"))
            {
                db.Open();
                // Seeds the two accounts the tests sign in with: ali with 1234 at level admin, and
                // reza with 5678 at level user.
                new SqliteCommand("create table login (id text, users text, type text);" +
                    "insert into login values ('1234', 'ali', 'admin'), ('5678', 'reza', 'user')", db).ExecuteNonQuery();
            }
            // variable.i is static, so it is reset here to keep a value from an earlier test out
            // of this one.
            variable.i = 0;
            Application.Idle += CloseDialogs;
            form.Show();
        }

        public void Dispose()
        {
            Application.Idle -= CloseDialogs;
            form.Dispose();
            // The current directory is restored before the delete, because Windows will not remove
            // a folder that is still the process's current directory.
            Environment.CurrentDirectory = start;
            Directory.Delete(folder, true);
        }

        // Closes the modal windows (menu, message box) that sign-in opens, noting their titles.
        private void CloseDialogs(object sender, EventArgs e)
        {
            // ToList copies the windows first, because closing a form removes it from OpenForms
            // while the loop is running.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
            {
                closed.Add(dialog.Text);
                dialog.Close();
            }
        }

        /// <summary>
        /// Looks only among the form's direct children; an unknown name gives null, so the cast
        /// succeeds and the failure shows up only at first use.
        /// </summary>
        private T Find<T>(string name) where T : Control => (T)form.Controls[name];

        private void Fill(string user, string password, int level)
        {
            Find<TextBoxX>("textBoxX1").Text = user;
            Find<TextBoxX>("textBoxX2").Text = password;
            Find<ComboBoxEx>("comboBoxEx1").SelectedIndex = level;
        }

        private void SignIn() => Find<Button>("buttonX1").PerformClick();

        [Fact]
        public void StartShowsTheSignInWindow()
        {
            Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
            Assert.Equal(new[] { "نام کاربری", "کلمه عبور", "سطح دسترسی", "ورود", "انصراف" },
                new[] { "labelX1", "labelX2", "labelX3", "buttonX1", "buttonX2" }.Select(n => form.Controls[n].Text));
            Assert.Equal('*', Find<TextBoxX>("textBoxX2").PasswordChar);
            var levels = Find<ComboBoxEx>("comboBoxEx1");
            Assert.Equal(new[] { "مدیر", "کاربر" }, levels.Items.Cast<object>().Select(levels.GetItemText));
        }

        [Fact]
        public void ManagerSignsIn_MenuOpens_AndClosingItEndsTheProgram()
        {
            Fill("ali", "1234", 0);
            SignIn();
            Assert.Equal(1, variable.i);
            Assert.Equal(new[] { "menu" }, closed);
            Assert.True(form.IsDisposed);
        }

        /// <summary>
        /// Level -1 clears the selection, which covers signing in with no level chosen.
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(-1)]
        public void UserSignsIn_WithLevelUserOrNoLevel(int level)
        {
            Fill("reza", "5678", level);
            SignIn();
            Assert.Equal(2, variable.i);
            Assert.Equal(new[] { "menu" }, closed);
        }

        [Theory]
        [InlineData("ali", "1234", 1)]
        [InlineData("ali", "5678", 0)]
        [InlineData("nobody", "1234", 0)]
        public void WrongUserPasswordOrLevel_IsRefused(string user, string password, int level)
        {
            Fill(user, password, level);
            SignIn();
            Assert.Equal(0, variable.i);
            Assert.Equal(new[] { "اخطار" }, closed);
            Assert.True(form.Visible);
        }

        [Theory]
        [InlineData("textBoxX1")]
        [InlineData("textBoxX2")]
        [InlineData("comboBoxEx1")]
        public void EnterSignsIn(string control)
        {
            Fill("ali", "1234", 0);
            // OnKeyDown is protected, so reflection raises the key event directly, with no real
            // keyboard message needed.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form.Controls[control], new object[] { new KeyEventArgs(Keys.Enter) });
            Assert.Equal(1, variable.i);
        }

        [Fact]
        public void CancelEndsTheProgram()
        {
            Find<Button>("buttonX2").PerformClick();
            Application.DoEvents(); // takes the quit message that Exit posts, as Application.Run would
            Assert.True(form.IsDisposed);
        }
    }
}
