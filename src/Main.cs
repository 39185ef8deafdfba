/*
 * Hosts a web chat page in an embedded Chromium browser and runs a timed prize draw over member
 * names scraped from that page. A click on the draw button checks the count in the text box, reads
 * the page source once, extracts names with GetMCs into l_users, and starts two timers: t1 fills
 * the visible labels with random names every 60 ms, while t2 counts miaoshu down once a second.
 * When the countdown ends, t2_Tick stops both timers, checks the count again and calls ChouJiang,
 * which uses GetRandomArray and GetInt to pick distinct list positions. l_users, rs, miaoshu and
 * the ten result labels are shared by these handlers, which all run on the UI thread because
 * WinForms timers tick there.
 */
using System;
using CefSharp;
using CefSharp.WinForms;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace LuckyWeChart
{
    public partial class Main : Form
    {
        public static string url = "";
        /// <summary>
        /// Created in Main_Load and placed in the gp panel; the click handlers call it directly and
        /// so depend on the form having loaded first.
        /// </summary>
        ChromiumWebBrowser webBrower = null;
        /// <summary>
        /// Seconds left in the countdown. btn_chou_Click sets it to 6 and t2_Tick lowers it by one
        /// per tick, drawing once it has reached 1.
        /// </summary>
        int miaoshu = 6;
        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Names from the latest extraction. btn_chou_Click replaces it on every click, and it
        /// becomes null when GetMCs finds nothing; the timers only start when it holds more names
        /// than the draw count.
        /// </summary>
        List<string> l_users = new List<string>();

        /// <summary>
        /// One instance serves both the cycling display in t1_Tick and the final draw through
        /// GetInt.
        /// </summary>
        Random rs = new Random();

        /// <summary>
        /// Builds the browser when the form loads. The two handlers make popups open in this same
        /// browser and empty its right-click menu, so the page whose source the draw reads stays in
        /// this one control.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            webBrower = new ChromiumWebBrowser("https://wx2.qq.com/?lang=zh_CN");
            webBrower.LifeSpanHandler = new OpenPageSelf();
            webBrower.MenuHandler = new MenuHandler();
            webBrower.Dock = DockStyle.Fill;
            gp.Controls.Add(webBrower);
        }

        private void btn_chou_Click(object sender, EventArgs e)
        {
            // Reset so that every click starts a full countdown in t2_Tick.
            miaoshu = 6;
            // A countdown still running from an earlier click stops here, so it never ticks on
            // with the list that this click reads.
            this.t1.Stop();
            this.t2.Stop();

            // All ten labels are hidden first because ChouJiang and t1_Tick only ever make labels
            // visible and never hide them; a smaller count than the previous draw therefore leaves
            // no old names on screen.
            l_1.Visible = false;
            l_2.Visible = false;
            l_3.Visible = false;
            l_4.Visible = false;
            l_5.Visible = false;
            l_6.Visible = false;
            l_7.Visible = false;
            l_8.Visible = false;
            l_9.Visible = false;
            l_10.Visible = false;

            // ZhunBeiChouJiang only passes when the box parses to a whole number from 1 to 10,
            // which the int.Parse calls below rely on.
            if (ZhunBeiChouJiang())
            {
                // The page source is read once per click and waited on synchronously, so the form
                // does not respond until it arrives; names that appear on the page afterwards are
                // not seen until the next click.
                Task<string> t = webBrower.GetSourceAsync();
                t.Wait();
                string html = t.Result;
                this.l_users = GetMCs(html);

                // The list must be strictly larger than the count: with 5 names and a count of 5
                // the draw is refused and the next branch reports it.
                if (l_users != null && l_users.Count > int.Parse(txt_sl.Text))
                {
                    Info(string.Format("提取成功群成员{0}人", l_users.Count));
                    // Both Enabled and Start start a WinForms timer. t1 ticks every 60 ms to cycle
                    // names, t2 every 1000 ms to run the countdown.
                    this.t1.Enabled = true;
                    this.t1.Start();
                    this.t2.Enabled = true;
                    this.t2.Start();
                }
                else if (l_users != null && l_users.Count <= int.Parse(txt_sl.Text))
                {
                    Info("抽奖数量比群成员还多");
                }
                else
                {
                    // Reached when GetMCs returns null, meaning no qualifying match was found in
                    // the source.
                    Info("未提取到群成员信息");
                }
            }
            else
            {
                Info("请设置正确的抽奖数量");
            }


        }

        /// <summary>
        /// Shows the final winners: label k, counting from 1, gets users[indexes[k-1]]. Example: sl
        /// 3, eight users and indexes {5, 0, 2} put users[5], users[0] and users[2] into l_1, l_2
        /// and l_3. A count outside 1 to 10 matches no case and nothing changes on screen.
        /// </summary>
        private void ChouJiang(int sl, List<string> users)
        {
            // The indexes are distinct because users.Count exceeds sl, and this is checked before
            // the timers start and again at draw time.
            int[] indexes = GetRandomArray(sl, 0, users.Count);
            switch (sl)
            {
                case 1:
                    l_1.Visible = true;
                    l_1.Text = users[indexes[0]].ToString();
                    break;
                case 2:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_1.Text = users[indexes[0]].ToString();
                    l_2.Text = users[indexes[1]].ToString();
                    break;
                case 3:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_1.Text = users[indexes[0]].ToString();
                    l_2.Text = users[indexes[1]].ToString();
                    l_3.Text = users[indexes[2]].ToString();
                    break;
                case 4:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_4.Visible = true;
                    l_1.Text = users[indexes[0]].ToString();
                    l_2.Text = users[indexes[1]].ToString();
                    l_3.Text = users[indexes[2]].ToString();
                    l_4.Text = users[indexes[3]].ToString();
                    break;
                case 5:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_4.Visible = true;
                    l_5.Visible = true;
                    l_1.Text = users[indexes[0]].ToString();
                    l_2.Text = users[indexes[1]].ToString();
                    l_3.Text = users[indexes[2]].ToString();
                    l_4.Text = users[indexes[3]].ToString();
                    l_5.Text = users[indexes[4]].ToString();
                    break;
                case 6:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_4.Visible = true;
                    l_5.Visible = true;
                    l_6.Visible = true;
                    l_1.Text = users[indexes[0]].ToString();
                    l_2.Text = users[indexes[1]].ToString();
                    l_3.Text = users[indexes[2]].ToString();
                    l_4.Text = users[indexes[3]].ToString();
                    l_5.Text = users[indexes[4]].ToString();
                    l_6.Text = users[indexes[5]].ToString();
                    break;
                case 7:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_4.Visible = true;
                    l_5.Visible = true;
                    l_6.Visible = true;
                    l_7.Visible = true;
                    l_1.Text = users[indexes[0]].ToString();
                    l_2.Text = users[indexes[1]].ToString();
                    l_3.Text = users[indexes[2]].ToString();
                    l_4.Text = users[indexes[3]].ToString();
                    l_5.Text = users[indexes[4]].ToString();
                    l_6.Text = users[indexes[5]].ToString();
                    l_7.Text = users[indexes[6]].ToString();
                    break;
                case 8:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_4.Visible = true;
                    l_5.Visible = true;
                    l_6.Visible = true;
                    l_7.Visible = true;
                    l_8.Visible = true;
                    l_1.Text = users[indexes[0]].ToString();
                    l_2.Text = users[indexes[1]].ToString();
                    l_3.Text = users[indexes[2]].ToString();
                    l_4.Text = users[indexes[3]].ToString();
                    l_5.Text = users[indexes[4]].ToString();
                    l_6.Text = users[indexes[5]].ToString();
                    l_7.Text = users[indexes[6]].ToString();
                    l_8.Text = users[indexes[7]].ToString();
                    break;
                case 9:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_4.Visible = true;
                    l_5.Visible = true;
                    l_6.Visible = true;
                    l_7.Visible = true;
                    l_8.Visible = true;
                    l_9.Visible = true;
                    l_1.Text = users[indexes[0]].ToString();
                    l_2.Text = users[indexes[1]].ToString();
                    l_3.Text = users[indexes[2]].ToString();
                    l_4.Text = users[indexes[3]].ToString();
                    l_5.Text = users[indexes[4]].ToString();
                    l_6.Text = users[indexes[5]].ToString();
                    l_7.Text = users[indexes[6]].ToString();
                    l_8.Text = users[indexes[7]].ToString();
                    l_9.Text = users[indexes[8]].ToString();
                    break;
                case 10:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_4.Visible = true;
                    l_5.Visible = true;
                    l_6.Visible = true;
                    l_7.Visible = true;
                    l_8.Visible = true;
                    l_9.Visible = true;
                    l_10.Visible = true;
                    l_1.Text = users[indexes[0]].ToString();
                    l_2.Text = users[indexes[1]].ToString();
                    l_3.Text = users[indexes[2]].ToString();
                    l_4.Text = users[indexes[3]].ToString();
                    l_5.Text = users[indexes[4]].ToString();
                    l_6.Text = users[indexes[5]].ToString();
                    l_7.Text = users[indexes[6]].ToString();
                    l_8.Text = users[indexes[7]].ToString();
                    l_9.Text = users[indexes[8]].ToString();
                    l_10.Text = users[indexes[9]].ToString();
                    break;
            }
        }

        /// <summary>
        /// Returns Number distinct indexes from 0 to maxNum - 1, in the order drawn. It only
        /// finishes when maxNum is at least Number, because GetInt keeps redrawing until it finds
        /// an index that is not taken.
        /// </summary>
        public int[] GetRandomArray(int Number, int minNum, int maxNum)
        {
            int j;
            int[] indexes = new int[Number];
            // Slots start at -1, which no draw can produce. Left at the default 0, GetInt would
            // treat 0 as taken by every unfilled slot, and index 0 could never be drawn.
            for (j = 0; j < Number; j++)
            {
                indexes[j] = -1;
            }
            // Slots are filled in order, and GetInt scans the whole array, so each new pick avoids
            // all earlier ones.
            for (j = 0; j < Number; j++)
            {
                indexes[j] = GetInt(indexes, maxNum);
            }
            return indexes;
        }

        /// <summary>
        /// Rejection sampling. Redraws until it gets an index not yet in indexes. Each retry adds a
        /// stack frame, so the expected depth grows as Number approaches max.
        /// </summary>
        private int GetInt(int[] indexes, int max)
        {
            // Next excludes its upper bound, so with max 8 the result is 0 to 7, always a valid
            // position in the list.
            int i = rs.Next(0, max);
            if (indexes.Contains(i))
            {
                return GetInt(indexes, max);
            }
            else
            {
                return i;
            }
        }

        /// <summary>
        /// True only for a whole number from 1 to 10. Text that fails to parse leaves sl at 0, so
        /// an empty box gives false, and so does "11" by the range check.
        /// </summary>
        private bool ZhunBeiChouJiang()
        {
            int sl = 0;
            int.TryParse(txt_sl.Text, out sl);
            return sl > 0 && sl <= 10;
        }

        /// <summary>
        /// Writes one status message to the label inside groupBox1; success, error and countdown
        /// text all share it, each replacing the last.
        /// </summary>
        private void Info(string info)
        {
            this.l_info.Text = info;
        }

        /// <summary>
        /// Scrapes member names from the page source. A match counts only if it contains the
        /// literal text currentContact.UserName)"&gt; and ends at &lt;/p; the text between them
        /// becomes the name. Example: currentContact.UserName)"&gt;Tom&amp;nbsp;Li&lt;/p gives "Tom
        /// Li". Returns null, never an empty list, when nothing qualifies, and keeps repeated names
        /// as separate entries.
        /// </summary>
        private List<string> GetMCs(string html)
        {
            // Each dot in the pattern matches any character except a line break, so the name must
            // be 1 to 20 characters on one line to be found. The pattern does not fix the three
            // characters after UserName; the Contains check below does.
            MatchCollection s = Regex.Matches(html, @"currentContact.UserName.{3}.{1,20}</p", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
            List<string> l = new List<string>();
            if (s != null && s.Count > 0)
            {
                foreach (Match s2 in s)
                {
                    if (s2.Value.Trim().Contains(@"currentContact.UserName)"">"))
                    {
                        // Only &nbsp; is decoded. Other HTML entities stay in the name as written.
                        l.Add(s2.Value.Trim().Replace(@"currentContact.UserName)"">", "").Replace("</p", "").Replace("&nbsp;", " "));
                    }
                }
                if (l.Count > 0)
                {
                    return l;
                }
                else
                {
                    return null;
                }
            }
            else
                return null;
        }

        /// <summary>
        /// Lets through Backspace and digits only, and refuses 0 when the box is empty. It places
        /// no upper limit, so "99" can be typed; ZhunBeiChouJiang is what keeps the count within 1
        /// to 10.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Back)
            {
                if (txt_sl.Text.Length < 1 && e.KeyChar == '0')
                {
                    e.Handled = true;
                }
                else if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Runs every 60 ms during the countdown and shows random names in the first sl labels.
        /// Picks here are with replacement, so two labels can briefly show the same name; only
        /// ChouJiang draws distinct positions.
        /// </summary>
        private void t1_Tick(object sender, EventArgs e)
        {
            // Re-read on every tick, so the number of cycling labels follows the box as it is at
            // that moment. An empty box reads as 0, and no label cycles.
            int sl = 0;
            int.TryParse(txt_sl.Text, out sl);
            switch (sl)
            {
                case 1:
                    l_1.Visible = true;
                    l_1.Text = l_users[rs.Next(0, l_users.Count)];
                    break;
                case 2:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_1.Text = l_users[rs.Next(0, l_users.Count)];
                    l_2.Text = l_users[rs.Next(0, l_users.Count)];
                    break;
                case 3:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_1.Text = l_users[rs.Next(0, l_users.Count)];
                    l_2.Text = l_users[rs.Next(0, l_users.Count)];
                    l_3.Text = l_users[rs.Next(0, l_users.Count)];
                    break;
                case 4:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_4.Visible = true;
                    l_1.Text = l_users[rs.Next(0, l_users.Count)];
                    l_2.Text = l_users[rs.Next(0, l_users.Count)];
                    l_3.Text = l_users[rs.Next(0, l_users.Count)];
                    l_4.Text = l_users[rs.Next(0, l_users.Count)];
                    break;
                case 5:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_4.Visible = true;
                    l_5.Visible = true;
                    l_1.Text = l_users[rs.Next(0, l_users.Count)];
                    l_2.Text = l_users[rs.Next(0, l_users.Count)];
                    l_3.Text = l_users[rs.Next(0, l_users.Count)];
                    l_4.Text = l_users[rs.Next(0, l_users.Count)];
                    l_5.Text = l_users[rs.Next(0, l_users.Count)];
                    break;
                case 6:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_4.Visible = true;
                    l_5.Visible = true;
                    l_6.Visible = true;
                    l_1.Text = l_users[rs.Next(0, l_users.Count)];
                    l_2.Text = l_users[rs.Next(0, l_users.Count)];
                    l_3.Text = l_users[rs.Next(0, l_users.Count)];
                    l_4.Text = l_users[rs.Next(0, l_users.Count)];
                    l_5.Text = l_users[rs.Next(0, l_users.Count)];
                    l_6.Text = l_users[rs.Next(0, l_users.Count)];
                    break;
                case 7:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_4.Visible = true;
                    l_5.Visible = true;
                    l_6.Visible = true;
                    l_7.Visible = true;
                    l_1.Text = l_users[rs.Next(0, l_users.Count)];
                    l_2.Text = l_users[rs.Next(0, l_users.Count)];
                    l_3.Text = l_users[rs.Next(0, l_users.Count)];
                    l_4.Text = l_users[rs.Next(0, l_users.Count)];
                    l_5.Text = l_users[rs.Next(0, l_users.Count)];
                    l_6.Text = l_users[rs.Next(0, l_users.Count)];
                    l_7.Text = l_users[rs.Next(0, l_users.Count)];
                    break;
                case 8:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_4.Visible = true;
                    l_5.Visible = true;
                    l_6.Visible = true;
                    l_7.Visible = true;
                    l_8.Visible = true;
                    l_1.Text = l_users[rs.Next(0, l_users.Count)];
                    l_2.Text = l_users[rs.Next(0, l_users.Count)];
                    l_3.Text = l_users[rs.Next(0, l_users.Count)];
                    l_4.Text = l_users[rs.Next(0, l_users.Count)];
                    l_5.Text = l_users[rs.Next(0, l_users.Count)];
                    l_6.Text = l_users[rs.Next(0, l_users.Count)];
                    l_7.Text = l_users[rs.Next(0, l_users.Count)];
                    l_8.Text = l_users[rs.Next(0, l_users.Count)];
                    break;
                case 9:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_4.Visible = true;
                    l_5.Visible = true;
                    l_6.Visible = true;
                    l_7.Visible = true;
                    l_8.Visible = true;
                    l_9.Visible = true;
                    l_1.Text = l_users[rs.Next(0, l_users.Count)];
                    l_2.Text = l_users[rs.Next(0, l_users.Count)];
                    l_3.Text = l_users[rs.Next(0, l_users.Count)];
                    l_4.Text = l_users[rs.Next(0, l_users.Count)];
                    l_5.Text = l_users[rs.Next(0, l_users.Count)];
                    l_6.Text = l_users[rs.Next(0, l_users.Count)];
                    l_7.Text = l_users[rs.Next(0, l_users.Count)];
                    l_8.Text = l_users[rs.Next(0, l_users.Count)];
                    l_9.Text = l_users[rs.Next(0, l_users.Count)];
                    break;
                case 10:
                    l_1.Visible = true;
                    l_2.Visible = true;
                    l_3.Visible = true;
                    l_4.Visible = true;
                    l_5.Visible = true;
                    l_6.Visible = true;
                    l_7.Visible = true;
                    l_8.Visible = true;
                    l_9.Visible = true;
                    l_10.Visible = true;
                    l_1.Text = l_users[rs.Next(0, l_users.Count)];
                    l_2.Text = l_users[rs.Next(0, l_users.Count)];
                    l_3.Text = l_users[rs.Next(0, l_users.Count)];
                    l_4.Text = l_users[rs.Next(0, l_users.Count)];
                    l_5.Text = l_users[rs.Next(0, l_users.Count)];
                    l_6.Text = l_users[rs.Next(0, l_users.Count)];
                    l_7.Text = l_users[rs.Next(0, l_users.Count)];
                    l_8.Text = l_users[rs.Next(0, l_users.Count)];
                    l_9.Text = l_users[rs.Next(0, l_users.Count)];
                    l_10.Text = l_users[rs.Next(0, l_users.Count)];
                    break;
            }
        }

        /// <summary>
        /// Runs once a second. Starting from miaoshu 6, ticks one to five show 5, 4, 3, 2 and 1
        /// seconds left, and the sixth tick finds miaoshu at 1, stops both timers and draws, about
        /// six seconds after the click.
        /// </summary>
        private void t2_Tick(object sender, EventArgs e)
        {
            if (miaoshu > 1)
            {
                miaoshu--;
                Info(string.Format("{0}秒后开奖", miaoshu));
            }
            else
            {
                // Both timers stop before the draw, so t1_Tick cannot overwrite the winners that
                // ChouJiang writes to the same labels.
                this.t1.Enabled = false;
                this.t1.Stop();
                this.t2.Enabled = false;
                this.t2.Stop();

                // Uses the count in the box at draw time, not the value checked at click, so it is
                // checked again here.
                if (ZhunBeiChouJiang() && l_users.Count > int.Parse(txt_sl.Text))
                {
                    // The count is parsed again here, from the same text the check above just
                    // passed.
                    ChouJiang(int.Parse(txt_sl.Text), l_users);

                    Info("已开奖");
                }
                else
                {
                    Info("请设置正确的抽奖数量");
                }
            }
        }

        /// <summary>
        /// Reloads the embedded page and hides the result labels. l_users and the timers are left
        /// as they are, so a countdown already running goes on with the list read at its click.
        /// </summary>
        private void btn_re_Click(object sender, EventArgs e)
        {
            webBrower.Reload();
            l_1.Visible = false;
            l_2.Visible = false;
            l_3.Visible = false;
            l_4.Visible = false;
            l_5.Visible = false;
            l_6.Visible = false;
            l_7.Visible = false;
            l_8.Visible = false;
            l_9.Visible = false;
            l_10.Visible = false;
        }

    }
}
