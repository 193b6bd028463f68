using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace W_Subway.Tests
{
    /// <summary>
    /// Starts Form1 as Program does and drives its controls as a user would.
    /// </summary>
    static class App
    {
        public static Form1 Start()
        {
            // Form1 disposes the loading form it is given (StartTests asserts this), so the form
            // is shown before Form1 is built.
            Form loading = new Form();
            loading.Show();
            Form1 form = new Form1(loading);
            form.Show();
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. If no control has that name, indexing [0] throws.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static void Click(Control control)
        {
            // OnClick is protected, and PictureBox has no PerformClick. Invoking it runs the Click
            // handlers directly, and a CheckBox toggles as it does on a real click.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Types the text into the search box and presses the search button.
        /// </summary>
        public static void Search(Form1 form, string text)
        {
            Find<TextBox>(form, "Search_TextBox").Text = text;
            Click(Find<PictureBox>(form, "Search_BT"));
        }

        /// <summary>
        /// Searches the station and chooses the first result, which opens its arrival times.
        /// </summary>
        public static void Open(Form1 form, string station)
        {
            Search(form, station);
            Find<ListBox>(form, "SearchListbox").SelectedIndex = 0;
        }

        /// <summary>
        /// Runs the action, closes the message box it shows and returns the box's text (null if none was shown).
        /// </summary>
        public static string Message(Action action)
        {
            string text = null;
            // A Windows Forms timer ticks on the UI thread while the message box's modal loop
            // runs. This lets it read msgbox_text and close the box, so action returns.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    FieldInfo field = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (field == null) continue;
                    text = (string)field.GetValue(open);
                    timer.Stop();
                    open.Close();
                    return;
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return text;
        }

        /// <summary>
        /// Puts Setting.sqlite back to the shipped state: region 서울, no favourites.
        /// </summary>
        public static void ResetSettings()
        {
            DB db = new DB();
            List<string> region = new List<string>(), line = new List<string>(), name = new List<string>();
            db.FavoriteView(region, line, name);
            // The three lists are parallel, so index i names one favourite.
            for (int i = 0; i < region.Count; i++)
                db.FavoriteDel(region[i], line[i], name[i]);
            db.RegionSettingUpdate("서울");
        }
    }
}
