/*
 * Builds Form1 the way App.Start does, but keeps the loading form to check that showing Form1
 * disposes it. It also checks the saved region on the menu, and that the first menu item, on the
 * favourites page, opens the ProgramInfo form.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace W_Subway.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            App.ResetSettings();
        }

        [Fact]
        public void StartClosesLoadingFormAndShowsFavouritesWithSavedRegion()
        {
            Form loading = new Form();
            loading.Show();
            using (Form1 form = new Form1(loading))
            {
                form.Show();

                Assert.True(loading.IsDisposed);
                Assert.True(App.Find<Panel>(form, "FavoPanel").Visible);
                Assert.Equal("서울", form.Menu.MenuItems[1].Text);

                // On the favourites page the first menu item opens ProgramInfo rather than going
                // back.
                form.Menu.MenuItems[0].PerformClick();
                ProgramInfo info = Application.OpenForms.OfType<ProgramInfo>().Single();
                Assert.Equal("W Lite", App.Find<Label>(info, "NameLabel").Text);
                info.Close();
            }
        }
    }
}
