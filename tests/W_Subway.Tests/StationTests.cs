/*
 * Tests station search, arrival times, the holiday switch, exit information, back navigation and
 * the region setting. Each test resets the settings and starts a new Form1 in the constructor, and
 * Dispose frees it. Expected times come from the clock. Week follows the app's choice of
 * timetable, and one test moves the process time zone so that it is just past midnight.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace W_Subway.Tests
{
    public class StationTests : IDisposable
    {
        private readonly Form1 form;

        public StationTests()
        {
            App.ResetSettings();
            form = App.Start();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Finds the control at any depth by name and returns its Text.
        /// </summary>
        private string Text(string name)
        {
            return App.Find<Control>(form, name).Text;
        }

        /// <summary>
        /// The timetable that runs now: 0 weekdays, 1 Saturday, 2 Sunday; before 3 a.m. the previous day's.
        /// </summary>
        private static int Week()
        {
            // Moving back 3 hours makes the early morning count as the day before: Sunday 02:30
            // becomes Saturday, so the result is 1.
            DayOfWeek day = DateTime.Now.AddHours(-3).DayOfWeek;
            return day == DayOfWeek.Saturday ? 1 : day == DayOfWeek.Sunday ? 2 : 0;
        }

        [Fact]
        public void RegionChoiceSetsTheSearchRegionAndIsSavedOnClose()
        {
            // Item 4 of the region submenu picks 부산, and the menu's second item then shows the
            // chosen region.
            form.Menu.MenuItems[1].MenuItems[4].PerformClick();
            Assert.Equal("부산", form.Menu.MenuItems[1].Text);

            // The search now runs in 부산, so "서" matches 서면 first; a long destination is cut short
            // and ends in "..행".
            App.Open(form, "서");
            Assert.Equal("1호선 서면", Text("ArriveTimeTitleLabel"));
            Assert.Equal("다대포해수욕..행", Text("LineLeft"));
            Assert.Equal("노포행", Text("label6"));

            // Closing saves the region, so a new Form1 starts in 부산 even though the constructor
            // reset it to 서울.
            form.Close();
            using (Form1 again = App.Start())
                Assert.Equal("부산", again.Menu.MenuItems[1].Text);
        }

        [Fact]
        public void SearchListsStationsBeginningWithTheTextOrReportsNoResult()
        {
            ListBox results = App.Find<ListBox>(form, "SearchListbox");

            // Matches stations whose names begin with the text, within the current region (서울
            // after the reset).
            App.Search(form, "강");
            Assert.True(results.Visible);
            Assert.Equal(new[] { "2호선 강남", "2호선 강변" }, results.Items.Cast<string>());

            // 서면 is not in 서울, so the search shows a message and clears the earlier results.
            Assert.Equal("검색결과가 없습니다.", App.Message(() => App.Search(form, "서면")));
            Assert.Empty(results.Items);
        }

        [Fact]
        public void ArrivalTimesShowFirstLastAndNextTrainsOfBothDirections()
        {
            App.Open(form, "강남");

            Assert.True(App.Find<Panel>(form, "ArriveTimePanel").Visible);
            Assert.Equal("2호선 강남", Text("ArriveTimeTitleLabel"));
            // 강남's sample trains leave at 3, 23 and 43 (the other way 13, 33, 53) past the hour on
            // weekdays, two minutes later on Saturdays and four on holidays.
            int minute = 3 + 2 * Week();
            Assert.Equal("성수(내선)행", Text("label5"));
            // Example: on a Saturday Week() is 1, so minute is 5; the left side shows 5:05 and
            // 2:45, and the right side 5:15 and 2:55.
            Assert.Equal("5:0" + minute, Text("leftFirstTime"));
            Assert.Equal("2:" + (minute + 40), Text("leftLastTime"));
            Assert.Equal("성수(외선)행", Text("label6"));
            Assert.Equal("5:" + (minute + 10), Text("rightFirstTime"));
            Assert.Equal("2:" + (minute + 50), Text("rightLastTime"));
            Assert.Equal("성수(내선)행", Text("LineLeft"));
            Assert.Equal("성수(외선)행", Text("LineRight"));

            // Each side lists three coming trains, one per line, as "h:mm(N분 terminus)".
            string[] left = Text("NextLeft").Split('\n');
            string[] right = Text("NextRight").Split('\n');
            Assert.Equal(3, left.Length);
            Assert.Equal(3, right.Length);
            // Trains run 20 minutes apart, so only the units digit of the minute is fixed; with
            // minute 3, both 7:23 and 7:43 match.
            Assert.All(left, train => Assert.Matches(@"^\d+:\d" + minute + @"\(\d+분 성수\)$", train));
            Assert.All(right, train => Assert.Matches(@"^\d+:\d" + minute + @"\(\d+분 신도림\)$", train));
            // The minutes-to-go label on each side matches the first coming train of its list.
            Assert.Contains("(" + Text("leftTimeLeft") + "분", left[0]);
            Assert.Contains("(" + Text("leftTimeRight") + "분", right[0]);
            Assert.StartsWith("현재시간 : ", Text("CurrentTime"));
        }

        [Fact]
        public void MinutesToGoAfterMidnightCountFromNow()
        {
            // A whole-hour time zone in which it is now between 0:00 and 0:59.
            int hour = DateTime.UtcNow.Hour;
            // Picks the whole-hour offset that makes local time 0:xx. At UTC 15 it is +9, written
            // "Etc/GMT-9" because Etc names invert the sign; at UTC 3, 21 is over 14, so it uses
            // -3, written "Etc/GMT+3".
            int offset = 24 - hour <= 14 ? 24 - hour : -hour;
            string zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs(offset));
            // Clears the cached zone so that DateTime.Now reads the new TZ.
            TimeZoneInfo.ClearCachedData();
            try
            {
                // Reading the time before and after the search bounds the "now" the form could
                // have used.
                DateTime before = DateTime.Now;
                App.Open(form, "강남");
                DateTime after = DateTime.Now;

                foreach (string train in (Text("NextLeft") + "\n" + Text("NextRight")).Split('\n'))
                {
                    Match time = Regex.Match(train, @"^(\d+):(\d+)\((\d+)분");
                    int departs = int.Parse(time.Groups[1].Value) * 60 + int.Parse(time.Groups[2].Value);
                    // After midnight, minutes-to-go must be the departure minus the current
                    // minutes since midnight: with now at 0:30 and a train at 0:43, that gives 13.
                    Assert.InRange(int.Parse(time.Groups[3].Value), departs - (after.Hour * 60 + after.Minute), departs - (before.Hour * 60 + before.Minute));
                }
            }
            finally
            {
                // Restores the old zone even when an assertion fails, so later tests use the
                // machine's time.
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void HolidaySwitchShowsTheHolidayTimetableAndSwitchesBack()
        {
            App.Open(form, "강남");
            string weekday = Text("leftFirstTime");
            CheckBox holiday = App.Find<CheckBox>(form, "checkBox1");

            // The checkbox switches to the holiday timetable, where trains leave four minutes
            // later than on weekdays.
            App.Click(holiday);
            // Before 3 a.m. the previous day's timetable runs: Saturday's for a holiday.
            Assert.Equal(DateTime.Now.Hour < 3 ? "5:05" : "5:07", Text("leftFirstTime"));

            // A second click switches back to the timetable shown at first.
            App.Click(holiday);
            Assert.Equal(weekday, Text("leftFirstTime"));
        }

        [Fact]
        public void ExitInformationNumbersEachExitWithItsTraffic()
        {
            App.Open(form, "강남");
            App.Click(App.Find<PictureBox>(form, "GateInfoBT"));

            Assert.True(App.Find<Panel>(form, "StationInfoPanel").Visible);
            Assert.Equal("2호선 강남", Text("StationInfoTitleLabel"));
            // Exits are numbered from 1, each with a line break before it. Any place name follows
            // a colon and any bus numbers follow in parentheses, and an exit with neither shows
            // only its number.
            Assert.Equal("\n1번출구 : 강남역사거리\n(146, 341, 360 버스)\n\n2번출구\n\n3번출구 : 서초초등학교\n(140, 144 버스)\n", Text("StationContents"));
        }

        [Fact]
        public void BackGoesFromExitsToArrivalTimesToResultsToFavourites()
        {
            MenuItem back = form.Menu.MenuItems[0];
            App.Open(form, "강남");
            App.Click(App.Find<PictureBox>(form, "GateInfoBT"));
            // Once past the favourites page, the first menu item reads "이 전" and steps back one
            // page.
            Assert.Equal("이 전", back.Text);

            back.PerformClick();
            Assert.True(App.Find<Panel>(form, "ArriveTimePanel").Visible);
            // Arrival times were reached from the search results, so back shows the results list
            // again instead of the favourites.
            back.PerformClick();
            Assert.True(App.Find<ListBox>(form, "SearchListbox").Visible);
            Assert.False(App.Find<Panel>(form, "ArriveTimePanel").Visible);
            back.PerformClick();
            Assert.True(App.Find<Panel>(form, "FavoPanel").Visible);
            // Back on the favourites page, the item's text returns to "프로그램 정보".
            Assert.Equal("프로그램 정보", back.Text);
        }
    }
}
