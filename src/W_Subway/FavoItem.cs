/*
 * A clickable list item for one saved favorite, whose area, line and name hold the three values
 * that identify its database row. Labelname colors the label from the line, so line must be set
 * before it is called. Clicks on the background or label are raised as the control's own Click.
 * The delete picture removes the row and asks Mainform to reload, so Mainform must be set before
 * that click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace W_Subway
{
    public partial class FavoItem : UserControl
    {
        private string _Area = string.Empty;
        public string area
        {
            get
            {
                return _Area;
            }
            set
            {
                _Area = value;
            }
        }

        private string _Line = string.Empty;
        public string line
        {
            get
            {
                return _Line;
            }
            set
            {
                _Line = value;
            }
        }

        private string _Name = string.Empty;
        public string name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        public FavoItem()
        {
            InitializeComponent();
        }

        public void Labelname(string text)
        {
            // The color comes from an exact match on the line string. A line matching no case
            // keeps the previous color, gray as set in the designer.
            if (_Line == "1호선")
                NameLabel.ForeColor = Color.Orange;
            else if (_Line == "2호선")
                NameLabel.ForeColor = Color.GreenYellow;
            else if (_Line == "3호선")
                NameLabel.ForeColor = Color.DarkTurquoise;
            else if (_Line == "4호선")
                NameLabel.ForeColor = Color.DarkMagenta;
            else if (_Line == "5호선")
                NameLabel.ForeColor = Color.Gold;
            else if (_Line == "6호선")
                NameLabel.ForeColor = Color.Crimson;
            else if (_Line == "7호선")
                NameLabel.ForeColor = Color.BurlyWood;
            else if (_Line == "8호선")
                NameLabel.ForeColor = Color.BlanchedAlmond;
            else if (_Line == "9호선")
                NameLabel.ForeColor = Color.Aquamarine;
            else if (_Line == "인천1호선")
                NameLabel.ForeColor = Color.Cornsilk;
            else if (_Line == "분당선")
                NameLabel.ForeColor = Color.Honeydew;
            else if (_Line == "중앙선")
                NameLabel.ForeColor = Color.RoyalBlue;
            else if (_Line == "공항철도선")
                NameLabel.ForeColor = Color.Violet;
            else if (_Line == "경의선")
                NameLabel.ForeColor = Color.SeaGreen;

            NameLabel.Text = text;
        }

        // 아이템 위의 배경과 이름을 눌러도 아이템의 Click이 발생하게 한다.
        private void Item_Click(object sender, EventArgs e)
        {
            // Raising OnClick lets subscribers to this control's Click event react to clicks on
            // its child controls as well.
            OnClick(e);
        }

        public Form1 Mainform;
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            DB myDB = new DB();
            // Deletes every Favorite row with these three values, shows a confirmation, then
            // rebuilds the main form's list.
            myDB.FavoriteDel(_Area,_Line,_Name);

            MessageBox.Show("삭제되었습니다.");
            Mainform.favoriteLoad();
        }
    }
}
