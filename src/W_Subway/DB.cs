// 데이터베이스 관련 클래스 (Sqlite 사용)

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data.SQLite;
using System.IO;


namespace W_Subway
{
    /// <summary>
    /// Every method opens its own SQLite connection to a file in the running assembly's directory,
    /// runs its statement, and closes the connection before returning. SearchTimeInformation runs
    /// two statements. No connection or other state is kept between calls.
    /// </summary>
    class DB
    {
        /// <summary>
        /// Appends region, line and station of every Favorite row to the three lists in step, so
        /// index k in each list describes the same favorite. The lists are not cleared first, and
        /// an empty table leaves them unchanged.
        /// </summary>
        public void FavoriteView(List<string> FavoRegion, List<string> FavoLine, List<string> FavoName)
        {
            // Setting.sqlite holds both the Favorite table and the Setting table used for the
            // region choice.
            using (SQLiteConnection conn = new SQLiteConnection(string.Format(@"Data Source={0}/Setting.sqlite;",
                                                                                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location))))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = @"SELECT Region,Line,Station FROM Favorite;";

                SQLiteDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    FavoRegion.Add(reader["Region"].ToString());
                    FavoLine.Add(reader["Line"].ToString());
                    FavoName.Add(reader["Station"].ToString());
                }
                reader.Close();
                reader.Dispose();
                cmd.Dispose();                
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Inserts one favorite row without checking for an existing one; FavoriteSearch is the
        /// method that tests for a match. The statement runs through ExecuteReader, and the empty
        /// reader is closed at once.
        /// </summary>
        public void FavoriteAdd(string _Region,string _Line, string _Name)
        {
            using (SQLiteConnection conn = new SQLiteConnection(string.Format(@"Data Source={0}/Setting.sqlite;",
                                                                                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location))))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();

                cmd.CommandText = @"INSERT INTO Favorite(Region,Line,Station) VALUES(@Region,@Line,@Station);";
                cmd.Parameters.AddWithValue("@Region", _Region);
                cmd.Parameters.AddWithValue("@Line", _Line);
                cmd.Parameters.AddWithValue("@Station", _Name);

                SQLiteDataReader reader = cmd.ExecuteReader();

                reader.Close();
                reader.Dispose();
                cmd.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Returns true when at least one Favorite row matches all three values exactly. One
        /// successful Read is enough because the row's contents are not used.
        /// </summary>
        public bool FavoriteSearch(string _Region, string _Line, string _Name)
        {
            bool Check = false;
            using (SQLiteConnection conn = new SQLiteConnection(string.Format(@"Data Source={0}/Setting.sqlite;",
                                                                                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location))))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();

                cmd.CommandText = @"SELECT Region,Line,Station FROM Favorite WHERE Region = @Region AND Line = @Line AND Station = @Station;";
                cmd.Parameters.AddWithValue("@Region", _Region);
                cmd.Parameters.AddWithValue("@Line", _Line);
                cmd.Parameters.AddWithValue("@Station", _Name);

                SQLiteDataReader reader = cmd.ExecuteReader();

                if (reader.Read())
                    Check = true;
                reader.Close();
                reader.Dispose();
                cmd.Dispose();
                conn.Close();
                conn.Dispose();
            }

            return Check;
        }

        /// <summary>
        /// Deletes every row matching all three values, so a favorite stored twice is removed in
        /// one call. No match changes nothing and raises no error.
        /// </summary>
        public void FavoriteDel(string _Region, string _Line, string _Name)
        {
            using (SQLiteConnection conn = new SQLiteConnection(string.Format(@"Data Source={0}/Setting.sqlite;",
                                                                                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location))))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();

                cmd.CommandText = @"DELETE FROM Favorite WHERE Region = @Region AND Line = @Line AND Station = @Station;";
                cmd.Parameters.AddWithValue("@Region", _Region);
                cmd.Parameters.AddWithValue("@Line", _Line);
                cmd.Parameters.AddWithValue("@Station", _Name);

                SQLiteDataReader reader = cmd.ExecuteReader();

                reader.Close();
                reader.Dispose();
                cmd.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Returns the Context of the Setting row whose Article is 'region'. If several rows match,
        /// the last one read wins; with none, the result stays empty.
        /// </summary>
        public String RegionSettingRead()
        {
            String strRegion = string.Empty;

            using (SQLiteConnection conn = new SQLiteConnection(string.Format(@"Data Source={0}/Setting.sqlite;",
                                                                                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location))))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();

                cmd.CommandText = @"SELECT Article,Context FROM Setting WHERE Article='region';";

                SQLiteDataReader reader = cmd.ExecuteReader();
                
                while (reader.Read())
                {
                    strRegion = reader["Context"].ToString();
                }

                reader.Close();
                reader.Dispose();
                cmd.Dispose();
                conn.Close();
                conn.Dispose();
            }

            return strRegion;
        }

        /// <summary>
        /// Only rewrites an existing 'region' row. If the Setting table has none, the UPDATE
        /// changes zero rows and nothing is stored.
        /// </summary>
        public void RegionSettingUpdate(String _Region)
        {
            using (SQLiteConnection conn = new SQLiteConnection(string.Format(@"Data Source={0}/Setting.sqlite;",
                                                                                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location))))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();

                cmd.CommandText = @"UPDATE Setting SET Context=@Context WHERE Article = 'region';";
                cmd.Parameters.AddWithValue("@Context", _Region);

                SQLiteDataReader reader = cmd.ExecuteReader();
                
                reader.Close();
                reader.Dispose();
                cmd.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Appends line and station of every station in the region whose name starts with
        /// strInputText to the two lists in step. KoreanToEnglish turns the region into the table
        /// name inside RegionIndex.sqlite, e.g. "부산" selects table Busan.
        /// </summary>
        public void SearchStationName(String strRegion, String strInputText, List<string> lstLine, List<string> lstStation)
        {
            String strEngRegion = KoreanToEnglish(strRegion);

            using (SQLiteConnection conn = new SQLiteConnection(string.Format(@"Data Source={0}/RegionIndex.sqlite;",
                                                                                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location))))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();

                // A table name cannot be bound as a parameter, so it is formatted into the text.
                // The search text is bound and joined with '%' in SQL, which gives a prefix match;
                // an empty input matches every row.
                cmd.CommandText = string.Format(@"SELECT Line,Station FROM {0} WHERE Station LIKE @Station || '%';", strEngRegion);
                cmd.Parameters.AddWithValue("@Station", strInputText);

                SQLiteDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    lstLine.Add(reader["Line"].ToString());
                    lstStation.Add(reader["Station"].ToString());
                }

                reader.Close();
                reader.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Fills the caller's lists for one station: gate names and their traffic, service boundary
        /// times in lstFLTime, and up to three coming departures per list as pairs of text then
        /// H:MM. The database file is picked per region and line, e.g. 서울 with 2호선 opens
        /// Seoul_Line2.sqlite. An unmapped name gives null, which string.Format renders as empty
        /// text.
        /// </summary>
        public void SearchTimeInformation(String strRegion, String strLineNum, String strStationName, List<string> lstFirstLineTime, List<string> lstSecondLineTime, List<string> lstGInfo, List<string> lstTInfo, List<string> lstFLTime, bool bIsHoliday)
        {
            String strEngRegion = KoreanToEnglish(strRegion);
            String strEngLineNum = KoreanToEnglish(strLineNum);
            String strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // WeekFlag selects the Week column of the Time table: 0 for weekdays, 1 for Saturday,
            // 2 for Sunday and holidays.
            int WeekFlag;
            int nHour = System.DateTime.Now.Hour;
            int nMinute = System.DateTime.Now.Minute;
            String strTime;
            String[] strTmpTime;
            char[] cSplit = { ' ' };
            // Six list entries, that is three departures of two entries each.
            const int MAX_TIME = 6;

            // 평일, 토요일, 휴일에 따른 시각표 분류
            switch (System.DateTime.Now.DayOfWeek)
            {
                // Hours 0 to 2 still belong to the previous day. At 02:30 a Saturday reads the
                // weekday rows (flag 0) and a Sunday reads the Saturday rows (flag 1).
                case DayOfWeek.Saturday:
                    WeekFlag = 1;
                    if (nHour >= 0 && nHour < 2 || nHour == 2)   // 새벽 3시 전일 경우, 전날 시각표로 운행한다.
                        WeekFlag--;
                    break;
                case DayOfWeek.Sunday:
                    WeekFlag = 2;
                    if (nHour >= 0 && nHour < 2 || nHour == 2)   // 새벽 3시 전일 경우, 전날 시각표로 운행한다.
                        WeekFlag--;
                    break;
                default:
                    WeekFlag = 0;
                    // Monday before 03:00 falls back to Sunday's flag 2. Other weekdays at that
                    // hour keep 0, because the day before is also a weekday.
                    if (System.DateTime.Now.DayOfWeek == DayOfWeek.Monday && (nHour >= 0 && nHour < 2 || nHour == 2))   // 새벽 3시 전일 경우, 전날 시각표로 운행한다.
                        WeekFlag = 2;
                    break;
            }

            // A holiday overrides the choice above with 2, or with 1 before 03:00, the same rule
            // as Sunday.
            if (bIsHoliday)
            {
                WeekFlag = 2;
                if (nHour >= 0 && nHour < 2 || nHour == 2)   // 새벽 3시 전일 경우, 전날 시각표로 운행한다.
                    WeekFlag--;
            }

            using (SQLiteConnection conn = new SQLiteConnection(string.Format(@"Data Source={0}/{1}_{2}.sqlite;",
                                                                                strPath, strEngRegion, strEngLineNum)))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();

                // Get the gate information from the selected station.
                cmd.CommandText = @"SELECT Station,GateNum,GateName,Traffic FROM Information WHERE Station=@Station;";
                cmd.Parameters.AddWithValue("@Station", strStationName);

                SQLiteDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    lstGInfo.Add(reader["GateName"].ToString());
                    lstTInfo.Add(reader["Traffic"].ToString());
                }
                reader.Close();

                // Get the time information whether it is week, weekend or holiday.
                cmd.CommandText = @"SELECT * FROM Time WHERE Week=@Week AND Station=@Station;";
                // The command object is reused, so @Station from the gate query stays bound and
                // only @Week is added here.
                cmd.Parameters.AddWithValue("@Week", WeekFlag.ToString());
                reader = cmd.ExecuteReader();

                // Each Time row gives an hour and a Minute string of space-separated tokens. Rows
                // are kept in read order, and both scans below rely on that order to find
                // neighbouring hours.
                List<int> lstTmpHour = new List<int>();
                List<string> lstTmpMinute = new List<string>();
                
                while (reader.Read())
                {
                    lstTmpHour.Add(Convert.ToInt32(reader["Hour"]));
                    lstTmpMinute.Add(reader["Minute"].ToString());
                }

                reader.Close();
                reader.Dispose();

                // 첫차/막차 시각 정보 알아오기
                List<string> lstSaveTo = lstFirstLineTime;

                // Collects service boundaries into lstFLTime. A token's first two characters are
                // the minute, and the text runs from index 3 up to the last character, with ")("
                // turned into ",". For example "05(A)(B)" gives minute 05 and text "A,B". A token
                // shorter than four characters makes Substring throw.
                for (int i = 0; i < lstTmpHour.Count; i++)
                {
                    if (i == 0)
                    {
                        strTmpTime = lstTmpMinute[i].Split(cSplit);
                        // Sorting the tokens as strings puts them in minute order because each
                        // token starts with its two-digit minute. Index 0 is then the earliest
                        // departure of the hour and the last index the latest.
                        Array.Sort(strTmpTime);

                        strTime = strTmpTime[0].Substring(3, (strTmpTime[0].Length - 4));
                        strTime = strTime.Replace(")(", ",");

                        strTmpTime[0] = strTmpTime[0].Substring(0, 2);

                        lstFLTime.Add(strTime);
                        lstFLTime.Add(lstTmpHour[i] + ":" + strTmpTime[0]);
                    }
                    else if (i == lstTmpHour.Count - 1)
                    {
                        // The final row adds only its latest time, without the text part.
                        strTmpTime = lstTmpMinute[i].Split(cSplit);
                        Array.Sort(strTmpTime);

                        strTime = strTmpTime[strTmpTime.Length - 1].Substring(3, (strTmpTime[strTmpTime.Length - 1].Length - 4));
                        strTime = strTime.Replace(")(", ",");

                        strTmpTime[strTmpTime.Length - 1] = strTmpTime[strTmpTime.Length - 1].Substring(0, 2);

                        lstFLTime.Add(lstTmpHour[i] + ":" + strTmpTime[strTmpTime.Length - 1]);
                    }
                    else if (i + 1 < lstTmpHour.Count && (Math.Abs(lstTmpHour[i] - lstTmpHour[i + 1]) > 1 && Math.Abs(lstTmpHour[i] - lstTmpHour[i+1]) != 23))
                    {
                        // A gap of more than one hour between neighbouring rows closes one run of
                        // service and opens another; a difference of 23 is the 23-to-0 wrap and is
                        // passed over. For rows 1 then 5, the 1 row's latest time is added,
                        // followed by the 5 row's text and earliest time.
                        strTmpTime = lstTmpMinute[i].Split(cSplit);
                        Array.Sort(strTmpTime);

                        strTime = strTmpTime[strTmpTime.Length - 1].Substring(3, (strTmpTime[strTmpTime.Length - 1].Length - 4));
                        strTime = strTime.Replace(")(", ",");

                        strTmpTime[strTmpTime.Length - 1] = strTmpTime[strTmpTime.Length - 1].Substring(0, 2);

                        lstFLTime.Add(lstTmpHour[i] + ":" + strTmpTime[strTmpTime.Length - 1]);
                        
                        strTmpTime = lstTmpMinute[i+1].Split(cSplit);
                        Array.Sort(strTmpTime);

                        strTime = strTmpTime[0].Substring(3, (strTmpTime[0].Length - 4));
                        strTime = strTime.Replace(")(", ",");

                        strTmpTime[0] = strTmpTime[0].Substring(0, 2);

                        lstFLTime.Add(strTime);
                        lstFLTime.Add(lstTmpHour[i+1] + ":" + strTmpTime[0]);
                    }
                }

                // Between 02:00 and 04:59 the listing starts at 05:00, or at 06:00 when the first
                // Time row is not hour 5. With no Time rows, reading lstTmpHour[0] throws.
                if (nHour >= 2 && nHour < 5)   // 새벽 5시 이전일 경우, 새벽 5시부터 출력하게끔 변경.
                {
                    nHour = 5;
                    nMinute = 0;

                    if (lstTmpHour[0] != 5)
                        nHour += 1;
                }

                lstSaveTo = lstFirstLineTime;

                // Get the time information, when it is between start time and last time.
                for (int i = 0; i < lstTmpHour.Count; i++)
                {
                    // A row for the target hour adds every token at or after nMinute until the
                    // list holds MAX_TIME entries; that count includes entries the caller had
                    // already put in. At 14:50 with tokens 45, 52 and 58, only 52 and 58 are
                    // added, and the target then moves to 15:00.
                    if (lstTmpHour[i] == nHour)
                    {
                        strTmpTime = lstTmpMinute[i].Split(cSplit);
                        Array.Sort(strTmpTime);

                        for (int nIndex = 0; nIndex < strTmpTime.Length; nIndex++)
                        {
                            strTime = strTmpTime[nIndex].Substring(3, (strTmpTime[nIndex].Length - 4));
                            strTime = strTime.Replace(")(", ",");

                            strTmpTime[nIndex] = strTmpTime[nIndex].Substring(0, 2);

                            if (nMinute <= Convert.ToInt32(strTmpTime[nIndex]))
                            {                                
                                lstSaveTo.Add(strTime);
                                lstSaveTo.Add(nHour + ":" + strTmpTime[nIndex]);

                                if (lstSaveTo.Count >= MAX_TIME)
                                    break;
                            }                                
                        }
                        // 해당 시간의 마지막 정보까지 가져오고 난 후, 다석 시각으로 이동하기.
                        if (lstSaveTo.Count < MAX_TIME)
                        {
                            // Moving to the next hour at minute 0 lets the following row of that
                            // hour keep filling the same list; 23 wraps to 0.
                            nHour += 1;
                            if (nHour == 24)
                                nHour = 0;
                            nMinute = 0;                            
                        }

                    }
                    else if (((i + 1 < lstTmpHour.Count && lstTmpHour[i + 1] - lstTmpHour[i] > 2) || lstSaveTo.Count >= MAX_TIME))
                    {
                        // Reached on a row that is not the target hour when the next row's hour is
                        // more than two above it, or when the current list is full. From then on,
                        // departures go to lstSecondLineTime, and the target resets to the current
                        // clock with the same 02:00 to 04:59 shift.
                        lstSaveTo = lstSecondLineTime;
                        // #35113 버그 수정, 시각표에 없는 시간에도 실시간 시각정보가 나오도록 수정.
                        nHour = System.DateTime.Now.Hour;
                        nMinute = System.DateTime.Now.Minute;
                        if (nHour >= 2 && nHour < 5)   // 새벽 5시 이전일 경우, 새벽 5시부터 출력하게끔 변경.
                        {
                            nHour = 5;
                            nMinute = 0;

                            if (i + 1 < lstTmpHour.Count && lstTmpHour[i + 1] != 5)
                                nHour += 1;
                        }
                    }
                }

                lstTmpHour.Clear();
                lstTmpMinute.Clear();

                reader.Close();
                reader.Dispose();
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Maps the Korean region and line names to the names used for tables and database files,
        /// e.g. "2호선" becomes "Line2". Any other input, null included, matches no case and returns
        /// null.
        /// </summary>
        public string KoreanToEnglish(String strInput)
        {
            String strOutput = null;

            switch (strInput)
            {
                case "광주":
                    strOutput = "Kwangju";
                    break;
                case "대구":
                    strOutput = "Daegu";
                    break;
                case "대전":
                    strOutput = "Daejeon";
                    break;
                case "부산":
                    strOutput = "Busan";
                    break;
                case "서울":
                    strOutput = "Seoul";
                    break;
                case "1호선":
                    strOutput = "Line1";
                    break;
                case "2호선":
                    strOutput = "Line2";
                    break;
                case "3호선":
                    strOutput = "Line3";
                    break;
                case "4호선":
                    strOutput = "Line4";
                    break;
                case "5호선":
                    strOutput = "Line5";
                    break;
                case "6호선":
                    strOutput = "Line6";
                    break;
                case "7호선":
                    strOutput = "Line7";
                    break;
                case "8호선":
                    strOutput = "Line8";
                    break;
                case "9호선":
                    strOutput = "Line9";
                    break;
                case "경의선":
                    strOutput = "Kyungui";
                    break;
                case "공항철도":
                    strOutput = "Gonghang";
                    break;
                case "분당선":
                    strOutput = "Bundang";
                    break;
                case "인천1호선":
                    strOutput = "Incheon";
                    break;
                case "중앙선":
                    strOutput = "Jungang";
                    break;
            }

            return strOutput;
        }
    }
}
