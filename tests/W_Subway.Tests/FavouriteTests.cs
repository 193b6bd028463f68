/*
 * Tests the favourites feature end to end, against both the form and the stored data. xUnit builds
 * a new instance for each test, so the constructor resets Setting.sqlite every time. A test may
 * seed rows straight through DB, then starts Form1 and drives it through the App helpers. Results
 * are checked on screen, as the FavoItem rows inside FavoPanel, and in storage through
 * FavoriteSearch and FavoriteView. Every test must assign form, because Dispose calls
 * form.Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace W_Subway.Tests
{
    public class FavouriteTests : IDisposable
    {
        /// <summary>
        /// A DB instance of the test's own, used to seed and inspect favourites apart from the
        /// form.
        /// </summary>
        private readonly DB db = new DB();
        private Form1 form;

        public FavouriteTests()
        {
            App.ResetSettings();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Takes FavoItem controls in FavoPanel's control order; the tests expect this to match the
        /// order the favourites were added.
        /// </summary>
        private FavoItem[] Rows()
        {
            return App.Find<Panel>(form, "FavoPanel").Controls.OfType<FavoItem>().ToArray();
        }

        private int Stored()
        {
            // FavoriteView fills three parallel lists, one entry per favourite, so the count of
            // any one list is the number stored.
            List<string> region = new List<string>(), line = new List<string>(), name = new List<string>();
            db.FavoriteView(region, line, name);
            return region.Count;
        }

        private void AddFromArrivalTimes(string station)
        {
            // Picks the first search result, which opens the station's arrival times; pictureBox3
            // on that panel is the control these tests use to add a favourite.
            App.Open(form, station);
            App.Click(App.Find<PictureBox>(App.Find<Panel>(form, "ArriveTimePanel"), "pictureBox3"));
        }

        [Fact]
        public void AddStoresTheStationOnceAndShowsItOnTheFavouritesPage()
        {
            form = App.Start();

            // Adding also switches to the favourites page, and the row label joins region, line
            // and station with spaces.
            AddFromArrivalTimes("강남");
            Assert.True(db.FavoriteSearch("서울", "2호선", "강남"));
            Assert.True(App.Find<Panel>(form, "FavoPanel").Visible);
            Assert.Equal("서울 2호선 강남", App.Find<Label>(Rows().Single(), "NameLabel").Text);

            // A second add of the same station only shows a message, and the stored count stays at
            // 1.
            Assert.Equal("이미 즐겨찾기에 추가되어 있습니다.", App.Message(() => AddFromArrivalTimes("강남")));
            Assert.Equal(1, Stored());
        }

        [Fact]
        public void EachFavouriteIsListedInItsLinesColour()
        {
            db.FavoriteAdd("서울", "2호선", "강남");
            db.FavoriteAdd("부산", "1호선", "서면");
            // Both rows are seeded before the form starts, and the startup list is expected to
            // show them in that order, each coloured for its region and line.
            form = App.Start();

            Label[] labels = Rows().Select(row => App.Find<Label>(row, "NameLabel")).ToArray();
            Assert.Equal(new[] { "서울 2호선 강남", "부산 1호선 서면" }, labels.Select(label => label.Text));
            Assert.Equal(Color.GreenYellow, labels[0].ForeColor);
            Assert.Equal(Color.Orange, labels[1].ForeColor);
        }

        [Fact]
        public void ClickingAFavouriteOpensItsArrivalTimesAndBackReturns()
        {
            db.FavoriteAdd("부산", "1호선", "서면");
            form = App.Start();

            App.Click(App.Find<Label>(Rows().Single(), "NameLabel"));
            Assert.True(App.Find<Panel>(form, "ArriveTimePanel").Visible);
            // The arrival-time title leaves out the region: "1호선 서면" rather than "부산 1호선 서면".
            Assert.Equal("1호선 서면", App.Find<Label>(form, "ArriveTimeTitleLabel").Text);
            Assert.Equal("노포행", App.Find<Label>(form, "label6").Text);

            // The first menu item acts as back and returns to the favourites page the station was
            // opened from.
            form.Menu.MenuItems[0].PerformClick();
            Assert.True(App.Find<Panel>(form, "FavoPanel").Visible);
        }

        [Fact]
        public void DeleteRemovesTheFavouriteAndReloadsTheList()
        {
            db.FavoriteAdd("서울", "2호선", "강남");
            db.FavoriteAdd("서울", "2호선", "교대");
            form = App.Start();

            // pictureBox2 in a row deletes that favourite, confirms with a message, and the list
            // is rebuilt from storage, so only the other row is left.
            Assert.Equal("삭제되었습니다.", App.Message(() => App.Click(App.Find<PictureBox>(Rows()[0], "pictureBox2"))));
            Assert.False(db.FavoriteSearch("서울", "2호선", "강남"));
            Assert.Equal("서울 2호선 교대", App.Find<Label>(Rows().Single(), "NameLabel").Text);
        }
    }
}
