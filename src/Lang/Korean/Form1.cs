/*
 * Main window of a subway timetable viewer that switches one screen area among four views: a
 * favorites list, station search results, next-train arrival times and a station exit guide.
 * Search, favorites and timetable data come from the DB object, which loads them into the form's
 * lists, and the labels are then filled from those lists. MenuStatus records which view is showing
 * so that the left menu item can act as program info or as a back button. The chosen region is
 * read from DB when the form loads and written back when it closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SQLite;

namespace W_Subway
{
    public class Form1 : System.Windows.Forms.Form
    {
        #region 전역변수
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel StationInfoPanel;
        private System.Windows.Forms.Label StationInfoTitleLabel;
        private System.Windows.Forms.Panel ArriveTimePanel;
        private System.Windows.Forms.Label ArriveTimeTitleLabel;
        private Microsoft.WindowsCE.Forms.InputPanel KeyPad;
        private IContainer components = null;
        private System.Windows.Forms.Label Last;
        private System.Windows.Forms.Label First;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label leftLastTime;
        private System.Windows.Forms.Label leftFirstTime;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem_daegu;
        private System.Windows.Forms.MenuItem menuItem_gwangju;
        private System.Windows.Forms.MenuItem menuItem_busan;
        private System.Windows.Forms.MenuItem menuItem_daejeon;
        private System.Windows.Forms.MenuItem menuItem_seoul;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox GateInfoBT;
        private System.Windows.Forms.Label leftTimeRight;
        private System.Windows.Forms.Label LineLeft;
        private System.Windows.Forms.Label leftTimeLeft;
        private System.Windows.Forms.Label LineRight;
        private System.Windows.Forms.Label NextRight;
        private System.Windows.Forms.Label NextLeft;
        private System.Windows.Forms.Label CurrentTime;
        /// <summary>
        /// Current view: 0 favorites, 1 search results, 2 arrival times, 3 station info;
        /// menuItem1_Click uses it to decide where "back" leads.
        /// </summary>
        private int MenuStatus = 0;
        private System.Windows.Forms.Label StationContents;
        private System.Windows.Forms.PictureBox Search_BT;
        private System.Windows.Forms.ListBox SearchListbox;
        private System.Windows.Forms.Panel FavoPanel;
        private System.Windows.Forms.TextBox Search_TextBox;
        System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// True when the favorites view was the last list view shown; ArriveTimeView leaves it
        /// unchanged, so back from arrival times returns to whichever list led there.
        /// </summary>
        private bool PrevFavo = false;
        /// <summary>
        /// Region picked in the region menu; it is copied into _Area only when a search runs, and
        /// it is what gets saved on close.
        /// </summary>
        private string _Area_Search = string.Empty;
        /// <summary>
        /// Region of the station now shown, set either by a search or by a favorite item, and
        /// passed to every timetable and favorite call.
        /// </summary>
        private string _Area = string.Empty;
        private string _Line = string.Empty;
        private string _Name = string.Empty;
        /// <summary>
        /// LineList and NameList are parallel: entry k of each describes the same search hit, and
        /// SearchListbox shows them in the same order.
        /// </summary>
        private System.Collections.Generic.List<string> LineList;
        private System.Collections.Generic.List<string> NameList;
        /// <summary>
        /// Timetable lists for the two directions, filled by DB.SearchTimeInformation; even indexes
        /// hold a destination and odd indexes hold an "H:MM" time, read as pairs by ArriveTimeSet.
        /// </summary>
        private System.Collections.Generic.List<string> FirstLineTime;
        private System.Collections.Generic.List<string> SecondLineTime;
        /// <summary>
        /// GInfo and TInfo are parallel per-exit lists; TInfo entries may be the literal text
        /// "null", which GateInfoBT_Click shows as an exit number only.
        /// </summary>
        private System.Collections.Generic.List<string> GInfo;
        private System.Collections.Generic.List<string> TInfo;
        /// <summary>
        /// Parallel favorites lists refilled by favoriteLoad on every visit to the favorites view.
        /// </summary>
        private System.Collections.Generic.List<String> FavoArea;
        private System.Collections.Generic.List<String> FavoLine;
        private System.Collections.Generic.List<String> FavoName;
        /// <summary>
        /// First and last train times: destination, first and last for one direction, plus the same
        /// three for the other direction when six entries come back.
        /// </summary>
        private System.Collections.Generic.List<string> FirstLastTime;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label rightLastTime;
        private System.Windows.Forms.Label rightFirstTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Passed to the timetable query so that holiday schedules are read instead; toggled by
        /// checkBox1.
        /// </summary>
        private bool Holiday = false;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label7;
        private DB dbcon;
        private System.Windows.Forms.CheckBox checkBox1;
        private int FavoCNT = 0;
        /// <summary>
        /// Splash form handed in by the caller; it stays open until Form1_Load finishes and is then
        /// closed and released.
        /// </summary>
        private Form initloading;
        #endregion

        #region 초기화 및 컨트롤 선언
        /// <summary>
        /// Form1 생성자
        /// </summary>
        public Form1(Form splash)
        {
            // Controls must exist before the splash reference is stored, since Load relies on
            // both.
            InitializeComponent();
            this.initloading = splash;
        }

        /// <summary>
        /// 사용된 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here; the Container owns the InputPanel created
            // in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem_seoul = new System.Windows.Forms.MenuItem();
            this.menuItem_daejeon = new System.Windows.Forms.MenuItem();
            this.menuItem_daegu = new System.Windows.Forms.MenuItem();
            this.menuItem_gwangju = new System.Windows.Forms.MenuItem();
            this.menuItem_busan = new System.Windows.Forms.MenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Search_BT = new System.Windows.Forms.PictureBox();
            this.SearchListbox = new System.Windows.Forms.ListBox();
            this.FavoPanel = new System.Windows.Forms.Panel();
            this.StationInfoPanel = new System.Windows.Forms.Panel();
            this.StationContents = new System.Windows.Forms.Label();
            this.StationInfoTitleLabel = new System.Windows.Forms.Label();
            this.ArriveTimePanel = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rightLastTime = new System.Windows.Forms.Label();
            this.rightFirstTime = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.NextRight = new System.Windows.Forms.Label();
            this.NextLeft = new System.Windows.Forms.Label();
            this.CurrentTime = new System.Windows.Forms.Label();
            this.leftTimeRight = new System.Windows.Forms.Label();
            this.LineLeft = new System.Windows.Forms.Label();
            this.leftTimeLeft = new System.Windows.Forms.Label();
            this.LineRight = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.GateInfoBT = new System.Windows.Forms.PictureBox();
            this.leftLastTime = new System.Windows.Forms.Label();
            this.leftFirstTime = new System.Windows.Forms.Label();
            this.Last = new System.Windows.Forms.Label();
            this.First = new System.Windows.Forms.Label();
            this.ArriveTimeTitleLabel = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.KeyPad = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.Search_TextBox = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer();
            this.StationInfoPanel.SuspendLayout();
            this.ArriveTimePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "프로그램 정보";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.MenuItems.Add(this.menuItem_seoul);
            this.menuItem2.MenuItems.Add(this.menuItem_daejeon);
            this.menuItem2.MenuItems.Add(this.menuItem_daegu);
            this.menuItem2.MenuItems.Add(this.menuItem_gwangju);
            this.menuItem2.MenuItems.Add(this.menuItem_busan);
            this.menuItem2.Text = "지역 설정";
            // 
            // menuItem_seoul
            // 
            this.menuItem_seoul.Text = "서울";
            this.menuItem_seoul.Click += new System.EventHandler(this.menuItem_seoul_Click);
            // 
            // menuItem_daejeon
            // 
            this.menuItem_daejeon.Text = "대전";
            this.menuItem_daejeon.Click += new System.EventHandler(this.menuItem_daejeon_Click);
            // 
            // menuItem_daegu
            // 
            this.menuItem_daegu.Text = "대구";
            this.menuItem_daegu.Click += new System.EventHandler(this.menuItem_daegu_Click);
            // 
            // menuItem_gwangju
            // 
            this.menuItem_gwangju.Text = "광주";
            this.menuItem_gwangju.Click += new System.EventHandler(this.menuItem_gwangju_Click);
            // 
            // menuItem_busan
            // 
            this.menuItem_busan.Text = "부산";
            this.menuItem_busan.Click += new System.EventHandler(this.menuItem_busan_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(529, 670);
            // 
            // Search_BT
            // 
            this.Search_BT.Image = ((System.Drawing.Image)(resources.GetObject("Search_BT.Image")));
            this.Search_BT.Location = new System.Drawing.Point(388, 95);
            this.Search_BT.Name = "Search_BT";
            this.Search_BT.Size = new System.Drawing.Size(79, 79);
            this.Search_BT.Click += new System.EventHandler(this.Search_BT_Click);
            // 
            // SearchListbox
            // 
            this.SearchListbox.BackColor = System.Drawing.Color.White;
            this.SearchListbox.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.SearchListbox.ForeColor = System.Drawing.Color.Black;
            this.SearchListbox.Location = new System.Drawing.Point(173, 537);
            this.SearchListbox.Name = "SearchListbox";
            this.SearchListbox.Size = new System.Drawing.Size(66, 47);
            this.SearchListbox.TabIndex = 0;
            this.SearchListbox.SelectedIndexChanged += new System.EventHandler(this.SearchListbox_SelectedIndexChanged);
            // 
            // FavoPanel
            // 
            this.FavoPanel.AutoScroll = true;
            this.FavoPanel.BackColor = System.Drawing.Color.White;
            this.FavoPanel.Location = new System.Drawing.Point(33, 220);
            this.FavoPanel.Name = "FavoPanel";
            this.FavoPanel.Size = new System.Drawing.Size(173, 140);
            // 
            // StationInfoPanel
            // 
            this.StationInfoPanel.AutoScroll = true;
            this.StationInfoPanel.BackColor = System.Drawing.Color.White;
            this.StationInfoPanel.Controls.Add(this.StationContents);
            this.StationInfoPanel.Controls.Add(this.StationInfoTitleLabel);
            this.StationInfoPanel.Location = new System.Drawing.Point(301, 118);
            this.StationInfoPanel.Name = "StationInfoPanel";
            this.StationInfoPanel.Size = new System.Drawing.Size(228, 267);
            // 
            // StationContents
            // 
            this.StationContents.ForeColor = System.Drawing.Color.Gray;
            this.StationContents.Location = new System.Drawing.Point(15, 65);
            this.StationContents.Name = "StationContents";
            this.StationContents.Size = new System.Drawing.Size(200, 40);
            this.StationContents.Text = "label1";
            // 
            // StationInfoTitleLabel
            // 
            this.StationInfoTitleLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.StationInfoTitleLabel.ForeColor = System.Drawing.Color.Black;
            this.StationInfoTitleLabel.Location = new System.Drawing.Point(10, 23);
            this.StationInfoTitleLabel.Name = "StationInfoTitleLabel";
            this.StationInfoTitleLabel.Size = new System.Drawing.Size(435, 40);
            this.StationInfoTitleLabel.Text = "역정보";
            // 
            // ArriveTimePanel
            // 
            this.ArriveTimePanel.BackColor = System.Drawing.Color.White;
            this.ArriveTimePanel.Controls.Add(this.checkBox1);
            this.ArriveTimePanel.Controls.Add(this.label7);
            this.ArriveTimePanel.Controls.Add(this.pictureBox5);
            this.ArriveTimePanel.Controls.Add(this.pictureBox4);
            this.ArriveTimePanel.Controls.Add(this.label6);
            this.ArriveTimePanel.Controls.Add(this.label5);
            this.ArriveTimePanel.Controls.Add(this.rightLastTime);
            this.ArriveTimePanel.Controls.Add(this.rightFirstTime);
            this.ArriveTimePanel.Controls.Add(this.label3);
            this.ArriveTimePanel.Controls.Add(this.label4);
            this.ArriveTimePanel.Controls.Add(this.label2);
            this.ArriveTimePanel.Controls.Add(this.label1);
            this.ArriveTimePanel.Controls.Add(this.NextRight);
            this.ArriveTimePanel.Controls.Add(this.NextLeft);
            this.ArriveTimePanel.Controls.Add(this.CurrentTime);
            this.ArriveTimePanel.Controls.Add(this.leftTimeRight);
            this.ArriveTimePanel.Controls.Add(this.LineLeft);
            this.ArriveTimePanel.Controls.Add(this.leftTimeLeft);
            this.ArriveTimePanel.Controls.Add(this.LineRight);
            this.ArriveTimePanel.Controls.Add(this.pictureBox3);
            this.ArriveTimePanel.Controls.Add(this.GateInfoBT);
            this.ArriveTimePanel.Controls.Add(this.leftLastTime);
            this.ArriveTimePanel.Controls.Add(this.leftFirstTime);
            this.ArriveTimePanel.Controls.Add(this.Last);
            this.ArriveTimePanel.Controls.Add(this.First);
            this.ArriveTimePanel.Controls.Add(this.ArriveTimeTitleLabel);
            this.ArriveTimePanel.Controls.Add(this.pictureBox2);
            this.ArriveTimePanel.Location = new System.Drawing.Point(3, 198);
            this.ArriveTimePanel.Name = "ArriveTimePanel";
            this.ArriveTimePanel.Size = new System.Drawing.Size(464, 467);
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBox1.ForeColor = System.Drawing.Color.Gray;
            this.checkBox1.Location = new System.Drawing.Point(3, 428);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(184, 40);
            this.checkBox1.TabIndex = 26;
            this.checkBox1.Text = "공휴일";
            this.checkBox1.CheckStateChanged += new System.EventHandler(this.checkBox1_CheckStateChanged);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label7.ForeColor = System.Drawing.Color.DarkGray;
            this.label7.Location = new System.Drawing.Point(3, 393);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(461, 37);
            this.label7.Text = "배차사정에 따라 1분내외의 오차가 발생 할 수 있습니다.";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(19, 141);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(14, 21);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(19, 101);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(14, 21);
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.DarkGray;
            this.label6.Location = new System.Drawing.Point(34, 133);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(142, 40);
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.DarkGray;
            this.label5.Location = new System.Drawing.Point(34, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 40);
            // 
            // rightLastTime
            // 
            this.rightLastTime.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(192)));
            this.rightLastTime.Location = new System.Drawing.Point(391, 133);
            this.rightLastTime.Name = "rightLastTime";
            this.rightLastTime.Size = new System.Drawing.Size(84, 40);
            // 
            // rightFirstTime
            // 
            this.rightFirstTime.ForeColor = System.Drawing.Color.Green;
            this.rightFirstTime.Location = new System.Drawing.Point(251, 133);
            this.rightFirstTime.Name = "rightFirstTime";
            this.rightFirstTime.Size = new System.Drawing.Size(68, 40);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Silver;
            this.label3.Location = new System.Drawing.Point(325, 133);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 40);
            this.label3.Text = "막차 : ";
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.Silver;
            this.label4.Location = new System.Drawing.Point(185, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 40);
            this.label4.Text = "첫차 : ";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.DarkGray;
            this.label2.Location = new System.Drawing.Point(350, 246);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 40);
            this.label2.Text = "분 후";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(134, 246);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 40);
            this.label1.Text = "분 후";
            // 
            // NextRight
            // 
            this.NextRight.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.NextRight.Location = new System.Drawing.Point(235, 295);
            this.NextRight.Name = "NextRight";
            this.NextRight.Size = new System.Drawing.Size(232, 104);
            this.NextRight.Text = "데이터가 없습니다.";
            // 
            // NextLeft
            // 
            this.NextLeft.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.NextLeft.Location = new System.Drawing.Point(8, 295);
            this.NextLeft.Name = "NextLeft";
            this.NextLeft.Size = new System.Drawing.Size(218, 104);
            this.NextLeft.Text = "데이터가 없습니다.";
            // 
            // CurrentTime
            // 
            this.CurrentTime.ForeColor = System.Drawing.Color.Red;
            this.CurrentTime.Location = new System.Drawing.Point(193, 432);
            this.CurrentTime.Name = "CurrentTime";
            this.CurrentTime.Size = new System.Drawing.Size(268, 40);
            this.CurrentTime.Text = "label1";
            // 
            // leftTimeRight
            // 
            this.leftTimeRight.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.leftTimeRight.ForeColor = System.Drawing.Color.Red;
            this.leftTimeRight.Location = new System.Drawing.Point(294, 223);
            this.leftTimeRight.Name = "leftTimeRight";
            this.leftTimeRight.Size = new System.Drawing.Size(110, 64);
            this.leftTimeRight.Text = "label1";
            // 
            // LineLeft
            // 
            this.LineLeft.ForeColor = System.Drawing.Color.DimGray;
            this.LineLeft.Location = new System.Drawing.Point(83, 190);
            this.LineLeft.Name = "LineLeft";
            this.LineLeft.Size = new System.Drawing.Size(205, 40);
            // 
            // leftTimeLeft
            // 
            this.leftTimeLeft.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.leftTimeLeft.ForeColor = System.Drawing.Color.Red;
            this.leftTimeLeft.Location = new System.Drawing.Point(78, 223);
            this.leftTimeLeft.Name = "leftTimeLeft";
            this.leftTimeLeft.Size = new System.Drawing.Size(109, 64);
            this.leftTimeLeft.Text = "label1";
            // 
            // LineRight
            // 
            this.LineRight.ForeColor = System.Drawing.Color.DimGray;
            this.LineRight.Location = new System.Drawing.Point(298, 190);
            this.LineRight.Name = "LineRight";
            this.LineRight.Size = new System.Drawing.Size(173, 40);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(385, 2);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(79, 86);
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // GateInfoBT
            // 
            this.GateInfoBT.Image = ((System.Drawing.Image)(resources.GetObject("GateInfoBT.Image")));
            this.GateInfoBT.Location = new System.Drawing.Point(296, 2);
            this.GateInfoBT.Name = "GateInfoBT";
            this.GateInfoBT.Size = new System.Drawing.Size(79, 86);
            this.GateInfoBT.Click += new System.EventHandler(this.GateInfoBT_Click);
            // 
            // leftLastTime
            // 
            this.leftLastTime.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(192)));
            this.leftLastTime.Location = new System.Drawing.Point(391, 94);
            this.leftLastTime.Name = "leftLastTime";
            this.leftLastTime.Size = new System.Drawing.Size(84, 40);
            // 
            // leftFirstTime
            // 
            this.leftFirstTime.ForeColor = System.Drawing.Color.Green;
            this.leftFirstTime.Location = new System.Drawing.Point(251, 94);
            this.leftFirstTime.Name = "leftFirstTime";
            this.leftFirstTime.Size = new System.Drawing.Size(68, 40);
            // 
            // Last
            // 
            this.Last.ForeColor = System.Drawing.Color.Silver;
            this.Last.Location = new System.Drawing.Point(325, 93);
            this.Last.Name = "Last";
            this.Last.Size = new System.Drawing.Size(79, 40);
            this.Last.Text = "막차 : ";
            // 
            // First
            // 
            this.First.ForeColor = System.Drawing.Color.Silver;
            this.First.Location = new System.Drawing.Point(185, 93);
            this.First.Name = "First";
            this.First.Size = new System.Drawing.Size(79, 40);
            this.First.Text = "첫차 : ";
            // 
            // ArriveTimeTitleLabel
            // 
            this.ArriveTimeTitleLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.ArriveTimeTitleLabel.ForeColor = System.Drawing.Color.Black;
            this.ArriveTimeTitleLabel.Location = new System.Drawing.Point(10, 23);
            this.ArriveTimeTitleLabel.Name = "ArriveTimeTitleLabel";
            this.ArriveTimeTitleLabel.Size = new System.Drawing.Size(290, 40);
            this.ArriveTimeTitleLabel.Text = "도착예정시간";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(-3, 117);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(467, 65);
            // 
            // Search_TextBox
            // 
            this.Search_TextBox.BackColor = System.Drawing.Color.White;
            this.Search_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Search_TextBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.Search_TextBox.ForeColor = System.Drawing.Color.Gainsboro;
            this.Search_TextBox.Location = new System.Drawing.Point(33, 113);
            this.Search_TextBox.Name = "Search_TextBox";
            this.Search_TextBox.Size = new System.Drawing.Size(325, 51);
            this.Search_TextBox.TabIndex = 6;
            this.Search_TextBox.GotFocus += new System.EventHandler(this.Search_TextBox_GotFocus);
            this.Search_TextBox.LostFocus += new System.EventHandler(this.Search_TextBox_LostFocus);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(452, 30);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(10, 41);
            this.textBox1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.Controls.Add(this.Search_TextBox);
            this.Controls.Add(this.StationInfoPanel);
            this.Controls.Add(this.ArriveTimePanel);
            this.Controls.Add(this.FavoPanel);
            this.Controls.Add(this.SearchListbox);
            this.Controls.Add(this.Search_BT);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.textBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "W Lite";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.StationInfoPanel.ResumeLayout(false);
            this.ArriveTimePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region 컨트롤이벤트
        /// <summary>
        /// 폼 초기화 시 실행
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            //전역변수 초기화
            LineList = new System.Collections.Generic.List<string>();
            // Every list and dbcon must be created before FavoView below, because favoriteLoad
            // clears the favorites lists and queries dbcon.
            NameList = new System.Collections.Generic.List<string>();
            dbcon = new DB();
            FirstLineTime = new System.Collections.Generic.List<string>();
            SecondLineTime = new System.Collections.Generic.List<string>();
            GInfo = new System.Collections.Generic.List<string>();
            TInfo = new System.Collections.Generic.List<string>();
            FavoArea = new System.Collections.Generic.List<string>();
            FavoName = new System.Collections.Generic.List<string>();
            FavoLine = new System.Collections.Generic.List<string>();
            FirstLastTime = new System.Collections.Generic.List<string>();
            //컨트롤 초기화
            ViewerInitPosition();
            SearchBoxInit();
            FavoView();//즐겨찾기 페이지가 먼저 출력.
            this.FavoPanel.Focus();
            //지역정보 초기화
            this._Area = dbcon.RegionSettingRead();
            this._Area_Search = this._Area;
            this.menuItem2.Text = this._Area;
            
            
            // Loading 폼을 닫고 메모리 반환
            initloading.Close();
            initloading.Dispose();
            initloading = null;
        }
        /// <summary>
        /// 메뉴바 클릭 시 이벤트
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            // Acts as a back button: search results lead to favorites, arrival times lead to
            // favorites or search results depending on PrevFavo, station info leads back to
            // arrival times, and in the favorites view it opens program info.
            switch (this.MenuStatus)
            {
                case 0:
                    ProgramInfo PInfo = new ProgramInfo();
                    PInfo.Show();
                    break;
                case 1:
                    Cursor.Current = Cursors.WaitCursor;
                    FavoView();
                    Cursor.Current = Cursors.Default;
                    break;
                case 2:
                    if (PrevFavo)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        FavoView();
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        SearchView();
                        Cursor.Current = Cursors.Default;
                    }
                    break;
                case 3:
                    // Rebuilds the timetable for the same _Area/_Line/_Name instead of restoring
                    // an earlier screen.
                    ArriveTimeView();
                    break;
            }
        }
        /// <summary>
        /// 서울 선택 시 이벤트
        /// </summary>
        private void menuItem_seoul_Click(object sender, System.EventArgs e)
        {
            // Region handlers only change the search region and caption; the shown station keeps
            // its own _Area until the next search.
            _Area_Search = "서울";
            this.menuItem2.Text = "서울";
        }
        /// <summary>
        /// 대전 선택 시 이벤트
        /// </summary>
        private void menuItem_daejeon_Click(object sender, System.EventArgs e)
        {
            _Area_Search = "대전";
            this.menuItem2.Text = "대전";
        }
        /// <summary>
        /// 대구 선택 시 이벤트
        /// </summary>
        private void menuItem_daegu_Click(object sender, System.EventArgs e)
        {
            _Area_Search = "대구";
            this.menuItem2.Text = "대구";
        }
        /// <summary>
        /// 광주 선택 시 이벤트
        /// </summary>
        private void menuItem_gwangju_Click(object sender, System.EventArgs e)
        {
            _Area_Search = "광주";
            this.menuItem2.Text = "광주";
        }
        /// <summary>
        /// 부산 선택 시 이벤트
        /// </summary>
        private void menuItem_busan_Click(object sender, System.EventArgs e)
        {
            _Area_Search = "부산";
            this.menuItem2.Text = "부산";
        }
        /// <summary>
        /// 폼이 그려질 때 이벤트
        /// </summary>
        private void Form1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }
        /// <summary>
        /// 서치박스에 초기화 된 텍스트를 지운다.
        /// </summary>
        private void Search_TextBox_GotFocus(object sender, EventArgs e)
        {
            // The placeholder set by SearchBoxInit is longer than 7 characters, so it is cleared
            // on focus, while a typed query of up to 7 characters is kept for editing.
            if(this.Search_TextBox.Text.Length > 7)this.Search_TextBox.Text = "";
            this.Search_TextBox.ForeColor = Color.DimGray;
            // Shows the soft keyboard while the search box has focus; LostFocus hides it again.
            this.KeyPad.Enabled = true;
        }
        /// <summary>
        /// 서치박스가 포커스를 잃었을 때
        /// </summary>
        private void Search_TextBox_LostFocus(object sender, EventArgs e)
        {
            this.KeyPad.Enabled = false;
        }
        #endregion

        #region 각 페이지 셋팅
        /// <summary>
        /// 서치박스의 안내 텍스트 초기화
        /// </summary>
        private void SearchBoxInit()
        {
            //초기화
            this.Search_TextBox.Text = "역명을 입력하세요.";
        }
        /// <summary>
        /// 각 페이지의 위치와 크기 초기화
        /// </summary>
        private void ViewerInitPosition()
        {
            // All four views share location (3,197) and size 475x465, so exactly one visible view
            // fills the content area.
            this.FavoPanel.Location = new System.Drawing.Point(3, 197);
            this.FavoPanel.Size = new System.Drawing.Size(475, 465);
            this.FavoPanel.Visible = false;
            this.SearchListbox.Location = new System.Drawing.Point(20, 210);
            this.SearchListbox.Size = new System.Drawing.Size(437, 437);
            this.SearchListbox.Visible = false;
            this.ArriveTimePanel.Location = new System.Drawing.Point(3, 197);
            this.ArriveTimePanel.Size = new System.Drawing.Size(475, 465);
            this.ArriveTimePanel.Visible = false;
            this.StationInfoPanel.Location = new System.Drawing.Point(3, 197);
            this.StationInfoPanel.Size = new System.Drawing.Size(475, 465);
            this.StationInfoPanel.Visible = false;
        }
        /// <summary>
        /// 즐겨찾기 리스트로 뷰 전환
        /// </summary>
        private void FavoView()
        {
            //즐겨찾기 로드
            favoriteLoad();
            //페이지 상태 설정
            this.MenuStatus = 0;
            //보여질 페이지
            this.FavoPanel.Visible = true;
            //보여지지 않을 페이지
            this.SearchListbox.Visible = false;
            // Hiding the arrival view and stopping the timer go together, so refreshes run only
            // while times are on screen.
            this.ArriveTimePanel.Visible = false;
            this.StationInfoPanel.Visible = false;
            //이전 버튼 변경
            this.menuItem1.Text = "프로그램 정보";
            //타이머 멈춤
            timer1.Enabled = false;
            // Marks favorites as the list to return to from the arrival-time view.
            PrevFavo = true;
        }
        /// <summary>
        /// 검색결과 뷰 전환
        /// </summary>
        private void SearchView()
        {
            //페이지 상태 설정
            this.MenuStatus = 1;
            //보여질 페이지
            this.FavoPanel.Visible = false;
            // The list box keeps whatever the last search added; this method does not refill it.
            this.SearchListbox.Visible = true;
            //보여지지 않을 페이지
            this.ArriveTimePanel.Visible = false;
            this.StationInfoPanel.Visible = false;
            //이전 버튼 변경
            this.menuItem1.Text = "이 전";
            //타이머 멈춤
            timer1.Enabled = false;
            // From here on, back from arrival times returns to the search results.
            PrevFavo = false;
        }
        /// <summary>
        /// 배차정보 뷰 전환
        /// </summary>
        private void ArriveTimeView()
        {
            //배차정보 로드
            ArriveTimeSet();
            //페이지 상태 설정
            this.MenuStatus = 2;
            //보여질 페이지
            this.FavoPanel.Visible = false;
            // ArriveTimeSet has already run above, so the panel is filled before it becomes
            // visible and the 10-second timer starts.
            this.SearchListbox.Visible = false;
            this.ArriveTimePanel.Visible = true;
            //보여지지 않을 페이지
            this.StationInfoPanel.Visible = false;
            //이전 버튼 변경
            this.menuItem1.Text = "이 전";
            //타이머 실행
            timer1.Enabled = true;
        }
        /// <summary>
        /// 역정보 뷰 전환
        /// </summary>
        private void StationInfoView()
        {
            // Scrolls back to the top so a long exit list from an earlier station does not open
            // mid-way.
            StationInfoPanel.AutoScrollPosition = new Point(0, 0);
            //페이지 상태 설정
            this.MenuStatus = 3;
            //보여지지 않을 페이지
            this.FavoPanel.Visible = false;
            this.SearchListbox.Visible = false;
            this.ArriveTimePanel.Visible = false;
            //보여질 페이지
            this.StationInfoPanel.Visible = true;
            //이전 버튼 변경
            this.menuItem1.Text = "이 전";
            //타이머 멈춤
            timer1.Enabled = false;
            // Back from station info goes to arrival times (status 3); clearing the flag makes the
            // next back from there go to search results.
            PrevFavo = false;
        }
        #endregion

        #region 즐겨찾기 리스트 설정
        /// <summary>
        /// 즐겨찾기에 리스트를 로드한다.
        /// </summary>
        public void favoriteLoad()
        {
            //마우스 로딩이미지 출력
            Cursor.Current = Cursors.WaitCursor;

            //리스트 초기화
            FavoArea.Clear();
            // The three lists are cleared together so their indexes stay aligned after
            // DB.FavoriteView appends to them.
            FavoLine.Clear();
            FavoName.Clear();
            //즐겨찾기 Load
            dbcon.FavoriteView(FavoArea,FavoLine,FavoName);

            //페이지에 즐겨찾기 아이템 출력.
            FavoPanel.Controls.Clear();
            // Each favorite becomes a FavoItem stacked 70 pixels apart starting at y = -5, e.g.
            // the third item (i = 2) sits at y = 135.
            for (int i = 0; i < FavoArea.Count; i++)
            {
                FavoItem item = new FavoItem();
                // The item keeps a reference to this form, and its area, line and name are read
                // back in fvItem_Click.
                item.Mainform = this;
                item.Location = new Point(0, i * 70 - 5);
                item.area = FavoArea[i];
                item.line = FavoLine[i];
                item.name = FavoName[i];
                item.Labelname(FavoArea[i] + " " + FavoLine[i] + " " + FavoName[i]);
                item.Click += new EventHandler(fvItem_Click);
                //스크롤 수에 따른 조절
                if (FavoArea.Count > 6) item.Width = 445;
                else item.Width = 475;
                // With more than 6 items the narrower 445 width leaves room for the panel's
                // scrollbar.
                FavoPanel.Controls.Add(item);
            }
            // Stores how many favorites were loaded in the last refresh.
            FavoCNT = FavoArea.Count;
            //마우스 기본이미지로
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Uses the favorite's own region, so favorites from other regions work without changing
        /// the region menu.
        /// </summary>
        private void fvItem_Click(object sender, EventArgs e)
        {
            //마우스 설정
            Cursor.Current = Cursors.WaitCursor;
            //설정된 즐겨찾기 아이템 정보로 시간정보를 가져온다.
            FavoItem item = sender as FavoItem;
            _Area = item.area;
            _Line = item.line;
            _Name = item.name;
            //시간정보 페이지로 전환
            ArriveTimeView();
            //마우스 설정
            Cursor.Current = Cursors.Default;
        }
        #endregion
        #region 검색 관련 컨트롤 이벤트
        /// <summary>
        /// 검색버튼 눌렸을 때 이벤트
        /// </summary>
        private void Search_BT_Click(object sender, System.EventArgs e)
        {
            //마우스 설정
            Cursor.Current = Cursors.WaitCursor;
            //검색을 위한 리스트 초기화
            LineList.Clear();
            NameList.Clear();
            // A search always runs in the region chosen in the menu, which then becomes the active
            // region.
            _Area = _Area_Search;
            //검색 실행
            dbcon.SearchStationName(_Area, Search_TextBox.Text, LineList, NameList);

            //리스트 페이지에 리스트 출력
            SearchListbox.Items.Clear();
            // i walks LineList in step with NameList so that each row reads "line name".
            int i = 0;
            foreach (string tmp in NameList)
            {
                SearchListbox.Items.Add(LineList[i++] + " " + tmp);
            }
            //검색 결과에 따른 출력관련 처리
            if (NameList.Count == 0)
            {
                // With no hits the keyboard is kept on so the user can edit the query; with hits
                // it is hidden so the list is visible.
                MessageBox.Show("검색결과가 없습니다.");
                KeyPad.Enabled = true;
            }//검색 결과에 따라서 소프트키1 활성,비활성
            else KeyPad.Enabled = false;
            
            //검색결과 페이지로 전환
            SearchView();
            //마우스 설정
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// 리트스 항목 클릭 시 이벤트
        /// </summary>
        private void SearchListbox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Clearing the list box's items raises this event with index -1, which is ignored.
            if (SearchListbox.SelectedIndex < 0) return;
            //선택된 항목을 리스트에서 얻어옴
            _Line = LineList[SearchListbox.SelectedIndex];
            _Name = NameList[SearchListbox.SelectedIndex];
            //마우스 설정
            Cursor.Current = Cursors.WaitCursor;
            //페이지 전환
            ArriveTimeView();
            //마우스 설정
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region 도착시간정보나 역정보 버튼 눌렀을 때 이벤트
        /// <summary>
        /// 도착시간 정보로그 로드
        /// </summary>
        private void ArriveTimeSet()
        {
            // RTime holds the minutes to the first train of the current direction and decides
            // where the "분 후" label sits.
            int RTime = 0;
            FirstLineTime.Clear();
            SecondLineTime.Clear();
            GInfo.Clear();
            TInfo.Clear();
            FirstLastTime.Clear();
            ArriveTimeTitleLabel.Text = _Line + " " + _Name;
            
            // Fills all five lists for the selected station, using the holiday schedule when
            // Holiday is true.
            dbcon.SearchTimeInformation(_Area, _Line, _Name, FirstLineTime, SecondLineTime, GInfo, TInfo, FirstLastTime, Holiday);

            // Reading FirstLastTime[0..2] throws if fewer than three entries came back; the
            // exception text is shown and the rest of the method still runs.
            try
            {
                
                this.label5.Text = stringCut(FirstLastTime[0], 5) + "행";
                this.leftFirstTime.Text = FirstLastTime[1];
                this.leftLastTime.Text = FirstLastTime[2];
                // Fewer than six entries means only one direction has first/last times, so the
                // second row shows dashes.
                if (FirstLastTime.Count != 6)
                {
                    this.label6.Text = "-";
                    this.rightFirstTime.Text = "-";
                    this.rightLastTime.Text = "-";
                }
                else
                {
                    this.label6.Text = stringCut(FirstLastTime[3], 5) + "행";
                    this.rightFirstTime.Text = FirstLastTime[4];
                    this.rightLastTime.Text = FirstLastTime[5];
                }
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
            
            int i = 0;
            // Index 0 sets the destination caption; indexes 1, 3 and 5 each add one departure line
            // made of the time, the minutes left and the destination stored just before it
            // (shortened to 3 characters), so at most three trains are listed.
            foreach (string tmp in FirstLineTime)
            {
                if (i == 0) LineLeft.Text = stringCut(tmp,6) + "행";
                else if (i == 1) NextLeft.Text = tmp + "(" + TimeParser(tmp) + "분 " + stringCut(FirstLineTime[0],3) + ")";
                else if (i == 3) NextLeft.Text = NextLeft.Text + "\n" + tmp + "(" + TimeParser(tmp) + "분 " + stringCut(FirstLineTime[2],3) + ")";
                else if (i == 5) NextLeft.Text = NextLeft.Text + "\n" + tmp + "(" + TimeParser(tmp) + "분 " + stringCut(FirstLineTime[4], 3) + ")";
                i++;
            }
            // With no timetable rows the big counter shows 0 and the list shows the no-data text.
            if (FirstLineTime.Count == 0)
            {
                leftTimeLeft.Text = "0";
                LineLeft.Text = "";
                NextLeft.Text = "데이터가 없습니다.";
            }
            else
            {
                RTime = TimeParser(FirstLineTime[1]);
                leftTimeLeft.Text = RTime.ToString();
            }
            // Moves the "분 후" label right as the minute count gains digits: below 10 → x 115,
            // 10–99 → x 140, 100 and up → x 167.
            if(RTime < 10)this.label1.Location = new Point(115, 247);
            else if(RTime > 9 && RTime < 100)this.label1.Location = new Point(140, 247);
            else if(RTime > 99)this.label1.Location = new Point(167, 247);
            i = 0;
            foreach (string tmp in SecondLineTime)
            {
                if (i == 0) LineRight.Text = stringCut(tmp,6) + "행";
                else if (i == 1) NextRight.Text = tmp + "(" + TimeParser(tmp) + "분 " + stringCut(SecondLineTime[0], 3) +")";
                else if (i == 3) NextRight.Text = NextRight.Text + "\n" + tmp + "(" + TimeParser(tmp) + "분 " + stringCut(SecondLineTime[2], 3) + ")";
                else if (i == 5) NextRight.Text = NextRight.Text + "\n" + tmp + "(" + TimeParser(tmp) + "분 " + stringCut(SecondLineTime[4], 3) + ")";
                i++;
            }
            if (SecondLineTime.Count == 0)
            {
                leftTimeRight.Text = "0";
                LineRight.Text = "";
                NextRight.Text = "데이터가 없습니다.";
            }
            else
            {
                RTime = TimeParser(SecondLineTime[1]);
                leftTimeRight.Text = RTime.ToString();
            }
            // Same placement for the right side: x 330, 355 or 383 by digit count.
            if(RTime < 10)this.label2.Location = new Point(330, 247);
            else if(RTime > 9 & RTime < 100)this.label2.Location = new Point(355, 247);
            else if(RTime > 99)this.label2.Location = new Point(383, 247);
            // Refreshed on each call, including every timer tick.
            CurrentTime.Text = "현재시간 : " + DateTime.Now.ToLongTimeString();

			if(_Area == "서울")
            {
                if(_Line == "2호선")
                {
                    LineRight.Text = "성수(외선)행";
                    LineLeft.Text = "성수(내선)행";
                    label5.Text = "성수(내선)행";
                    label6.Text = "성수(외선)행";
                }
            }
        }
        

        /// <summary>
        /// 정해진 문자열 뒤에 ..을 붙인다.
        /// </summary>
        private string stringCut(string str, int length)
        {
            //입력된 길이보다 넘치면 ..을 붙임
            if (str.Length > length)
            {
                // Cuts to the given length and appends "..", e.g. a 7-character name with length 5
                // becomes its first 5 characters plus ".."; strings at or under the limit are
                // returned unchanged.
                str = str.Substring(0, length) + "..";
            }
            return str;
        }
        /// <summary>
        /// 도착 예정시간을 분 단위로 환산해 넘겨준다.
        /// </summary>
        private int TimeParser(string TimeString)
        {
            // Expects "H:MM" or "HH:MM"; a string without ':' or with non-numeric parts throws
            // here.
            int iMinute;
            // Hours 0, 1 and 2 below are shifted to 24, 25 and 26 so that after-midnight trains
            // sort after the previous evening's trains.
            int iHour = Convert.ToInt16(TimeString.Substring(0, TimeString.IndexOf(':')));
            iMinute = Convert.ToInt16(TimeString.Substring(TimeString.IndexOf(':') + 1, TimeString.Length - TimeString.IndexOf(':') - 1));
            //0~2시는 전날 운행분으로 표시되기 때문에 처리한다.
            if (iHour == 0) iHour = 24;
            else if (iHour == 1) iHour = 25;
            else if (iHour == 2) iHour = 26;
            //현재 0~1시도 전날 운행분이므로 같이 맞춘다. (2~5시에는 5시 이후 열차만 표시된다.)
            int iNowHour = DateTime.Now.Hour;
            // The current hour is shifted the same way before 2 a.m., keeping both sides on the
            // same extended clock.
            if (iNowHour < 2) iNowHour += 24;
            // Result = train minute + hour difference × 60 − current minute. At 23:50 a train at
            // "00:15" gives 15 + (24 − 23) × 60 − 50 = 25; at 13:58 a train at "14:05" gives 5 +
            // 60 − 58 = 7.
            if ((iHour - iNowHour) == 0) iMinute = iMinute - DateTime.Now.Minute;
            else iMinute = iMinute + ((iHour - iNowHour) * 60) - DateTime.Now.Minute;

            // Negative when the time is already past on this extended clock.
            return iMinute;
        }
        /// <summary>
        /// 출구안내 버튼 눌렀을 때 이벤트
        /// </summary>
        private void GateInfoBT_Click(object sender, System.EventArgs e)
        {
            //마우스 설정
            Cursor.Current = Cursors.WaitCursor;
            // Uses the GInfo/TInfo loaded by the last ArriveTimeSet, so it shows the station on
            // the arrival screen.
            this.StationInfoTitleLabel.Text = _Line + " " + _Name;//title 텍스트 변경
            string TStr = string.Empty;
            // i is the 1-based exit number and also indexes TInfo as i-1; it is incremented once
            // per exit inside the string concatenation.
            int i = 1;
            StationContents.Text = "";
            foreach (string tmp in GInfo)
            {
                // TStr gathers every TInfo text, including "null" entries, only to estimate how
                // tall the label must be.
                TStr += TInfo[i - 1];
                if (TInfo[i-1] == "null")
                {
                    StationContents.Text = StationContents.Text + "\n" + i++ + "번출구\n";
                }
                else
                {
                    // TInfo[i++ - 1] reads the current exit's entry and then advances i, so the
                    // header and the detail use the same exit number.
                    StationContents.Text = StationContents.Text + "\n" + i + "번출구 : " + tmp + "\n(" + TInfo[i++ - 1] + ")\n";
                }
            }
            // After the loop i is one more than the exit count. With 4 exits (i = 5) and 50
            // characters in TStr the height is 5 × 3 × 40 + 50 / 22 × 40 = 600 + 80 = 680; with 22
            // or fewer characters it is 5 × 3 × 50 = 750.
            StationContents.Width = 430;
            if (TStr.Length > 22) StationContents.Height = (i * 3 * 40) + (TStr.Length / 22 * 40);
            else StationContents.Height = i * 3 * 50;
            // Switching views after sizing the label lets the panel's AutoScroll range cover the
            // full list.
            StationInfoView();
            
            //마우스 설정
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// 즐겨찾기 추가 버튼을 눌렀을 때 이벤트
        /// </summary>
        private void pictureBox3_Click(object sender, System.EventArgs e)
        {
            
            // DB.FavoriteSearch is checked first so the same area, line and name is not stored
            // twice.
            if (dbcon.FavoriteSearch(_Area, _Line, _Name))
            {
                //즐겨찾기 중복체크
                MessageBox.Show("이미 즐겨찾기에 추가되어 있습니다.");
            }
            else
            {
                //마우스 설정
                Cursor.Current = Cursors.WaitCursor;
                // After adding, the favorites view reloads from DB so the new entry appears at
                // once.
                dbcon.FavoriteAdd(_Area, _Line, _Name);
                FavoView();
                //마우스 설정
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// The menu's region is saved unless it is empty, in which case the active region is saved
        /// instead.
        /// </summary>
        private void Form1_Closing(object sender, CancelEventArgs e)
        {
            if (_Area_Search == string.Empty) dbcon.RegionSettingUpdate(_Area);
            else dbcon.RegionSettingUpdate(_Area_Search);
        }
        /// <summary>
        /// Fires every 10 seconds while the arrival view is shown and re-queries the timetable so
        /// minutes and the clock stay current.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            ArriveTimeSet();
        }

        /// <summary>
        /// Both branches set the holiday flag from the box and then reload the arrival view so the
        /// other schedule is shown at once.
        /// </summary>
        private void checkBox1_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                Cursor.Current = Cursors.WaitCursor;
                Holiday = true;
                // ArriveTimeView also re-enables the timer, so later ticks keep using the new
                // schedule.
                ArriveTimeView();
                Cursor.Current = Cursors.Default;
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                Holiday = false;
                ArriveTimeView();
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
