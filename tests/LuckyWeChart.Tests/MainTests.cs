/*
 * Tests that drive the real Main form against a page written to a temporary folder, which the stub
 * browser reads in place of the web through CEFSHARP_STUB_WEB. Each test writes member markup and
 * then opens and shows a form. It reaches private fields and methods by reflection and calls the
 * timer Tick handlers directly, so a countdown runs at once rather than in real time. The
 * constructor must create the folder and set the variable before any form is built, and Dispose
 * closes every opened form before it deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using Xunit;

namespace LuckyWeChart.Tests
{
    /// <summary>
    /// Each test runs the real form on its own page, laid out as the stand-in browser reads it:
    /// CEFSHARP_STUB_WEB/wx2.qq.com/index.html.
    /// </summary>
    public class MainTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own random folder.
        /// </summary>
        readonly string web = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Keeps every opened form so that Dispose can close them all.
        /// </summary>
        readonly List<Main> forms = new List<Main>();

        public MainTests()
        {
            // The stub browser maps an address to <folder>/<host>/<path>, so the page for
            // wx2.qq.com must live under this subfolder.
            Directory.CreateDirectory(Path.Combine(web, "wx2.qq.com"));
            Environment.SetEnvironmentVariable("CEFSHARP_STUB_WEB", web);
        }

        public void Dispose()
        {
            forms.ForEach(f => f.Dispose());
            Directory.Delete(web, true);
        }

        static string Member(string name)
        {
            // One member line in the shape the form reads; GetMCsReadsOnlyMemberMarkup shows that
            // a plainer p with a similar title is skipped.
            return "<p class=\"nickname\" title=\"f(currentContact.UserName)\">" + name + "</p>\n";
        }

        void WritePage(params string[] names)
        {
            // With no names the file is empty, and the form then reports that it found no members.
            File.WriteAllText(Path.Combine(web, "wx2.qq.com", "index.html"), string.Concat(names.Select(Member)));
        }

        Main Open(params string[] names)
        {
            WritePage(names);
            Main f = new Main();
            forms.Add(f);
            // Showing the form makes its buttons visible, and PerformClick raises Click only for a
            // control that can be selected.
            f.Show();
            return f;
        }

        static T Get<T>(Main f, string field)
        {
            // A wrong field name makes GetField return null, so the test fails with a
            // NullReferenceException rather than an assertion.
            return (T)typeof(Main).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static object Call(Main f, string method, params object[] args)
        {
            // An exception thrown inside the invoked method arrives wrapped in a
            // TargetInvocationException.
            return typeof(Main).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }

        static ChromiumWebBrowser Browser(Main f)
        {
            // Single fails unless the panel named gp holds exactly one browser.
            return Get<Panel>(f, "gp").Controls.OfType<ChromiumWebBrowser>().Single();
        }

        static string Info(Main f)
        {
            return Get<Label>(f, "l_info").Text;
        }

        static Label Result(Main f, int i)
        {
            // Result labels are named l_1, l_2 and so on; the tests use up to l_10.
            return Get<Label>(f, "l_" + i);
        }

        static void Tick(Main f, string timer)
        {
            // Calls the handler by name, for example "t2" gives t2_Tick, whether or not that timer
            // is enabled.
            Call(f, timer + "_Tick", f, EventArgs.Empty);
        }

        static bool TimersRunning(Main f)
        {
            return Get<Timer>(f, "t1").Enabled || Get<Timer>(f, "t2").Enabled;
        }

        static void Draw(Main f, string count)
        {
            Get<TextBox>(f, "txt_sl").Text = count;
            Get<Button>(f, "btn_chou").PerformClick();
        }

        static void DrawAndWait(Main f, string count)
        {
            Draw(f, count);
            // Six ticks finish the countdown: after the first, the info reads 5秒后开奖, and after
            // five more it reads 已开奖.
            for (int i = 0; i < 6; i++)
            {
                Tick(f, "t2");
            }
        }

        [Fact]
        public async Task StartShowsThePageWithBothHandlers()
        {
            Main f = Open("甲");
            ChromiumWebBrowser browser = Browser(f);
            Assert.Equal("幸运微信群", f.Text);
            // The stub reads the file verbatim, so the source equals the markup that was written.
            Assert.Equal(Member("甲"), await browser.GetSourceAsync());
            Assert.IsType<OpenPageSelf>(browser.LifeSpanHandler);
            Assert.IsType<MenuHandler>(browser.MenuHandler);
        }

        [Fact]
        public void DrawCountsDownThenShowsDistinctMembers()
        {
            string[] names = { "张伟", "李娜", "王芳", "Tom", "刘洋" };
            Main f = Open(names);
            Draw(f, "3");
            // Right after the click, the info reports the five members that were read from the
            // page.
            Assert.Equal("提取成功群成员5人", Info(f));
            Tick(f, "t1");
            Tick(f, "t2");
            Assert.Equal("5秒后开奖", Info(f));
            for (int i = 0; i < 5; i++)
            {
                Tick(f, "t2");
            }
            Assert.Equal("已开奖", Info(f));
            Assert.False(TimersRunning(f));
            // Only the first three labels are shown, and they hold three different members of the
            // page.
            string[] winners = Enumerable.Range(1, 3).Select(i => Result(f, i)).Where(l => l.Visible).Select(l => l.Text).ToArray();
            Assert.Equal(3, winners.Distinct().Count());
            Assert.Subset(new HashSet<string>(names), new HashSet<string>(winners));
            Assert.False(Result(f, 4).Visible);
        }

        [Fact]
        public void DrawIsRefusedWithoutStartingTimers()
        {
            Main f = Open("甲", "乙", "丙");
            // Empty, 0 and 11 are all refused, while RefreshHidesResultsAndRereadsThePage shows
            // that 10 is accepted.
            foreach (string count in new[] { "", "0", "11" })
            {
                Draw(f, count);
                Assert.Equal("请设置正确的抽奖数量", Info(f));
            }
            // A count equal to the member count, 3 of 3, gets the same message as a larger one.
            Draw(f, "3");
            Assert.Equal("抽奖数量比群成员还多", Info(f));
            // The count is emptied, then raised to the member count, during the countdown.
            Draw(f, "2");
            Get<TextBox>(f, "txt_sl").Text = "";
            Tick(f, "t1");
            Get<TextBox>(f, "txt_sl").Text = "3";
            for (int i = 0; i < 6; i++)
            {
                Tick(f, "t2");
            }
            // The countdown rereads the box, so once it ends the info reports an invalid count
            // instead of showing winners.
            Assert.Equal("请设置正确的抽奖数量", Info(f));
            // A refused click stops the countdown of the click before.
            Draw(f, "2");
            WritePage();
            Get<Button>(f, "btn_re").PerformClick();
            Draw(f, "1");
            // The refresh has reread an empty page, so the next click finds no members and both
            // timers are stopped.
            Assert.Equal("未提取到群成员信息", Info(f));
            Assert.False(TimersRunning(f));
        }

        [Fact]
        public void CountBoxTakesDigitsAndBackspaceButNoLeadingZero()
        {
            Main f = Open("甲");
            TextBox box = Get<TextBox>(f, "txt_sl");
            Func<char, bool> refused = c =>
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                // The handler sets Handled to reject a key.
                Call(f, "textBox1_KeyPress", box, e);
                return e.Handled;
            };
            box.Text = "";
            Assert.True(refused('a'));
            // A zero is refused only as the first digit; once the box holds 1, it is accepted.
            Assert.True(refused('0'));
            Assert.False(refused('\b'));
            Assert.False(refused('7'));
            box.Text = "1";
            Assert.False(refused('0'));
        }

        [Fact]
        public void RefreshHidesResultsAndRereadsThePage()
        {
            // Eleven members, because a draw needs fewer winners than members.
            Main f = Open(Enumerable.Range(1, 11).Select(i => "甲" + i).ToArray());
            DrawAndWait(f, "10");
            Assert.All(Enumerable.Range(1, 10), i => Assert.True(Result(f, i).Visible));
            WritePage("丁", "戊", "己");
            Get<Button>(f, "btn_re").PerformClick();
            Assert.All(Enumerable.Range(1, 10), i => Assert.False(Result(f, i).Visible));
            DrawAndWait(f, "2");
            // After the refresh, a draw picks only from the page that was reread.
            Assert.Subset(new HashSet<string> { "丁", "戊", "己" }, new HashSet<string> { Result(f, 1).Text, Result(f, 2).Text });
        }

        [Fact]
        public void MenuHandlerLeavesNoMenuItems()
        {
            ChromiumWebBrowser browser = Browser(Open("甲"));
            MenuModel model = new MenuModel();
            Assert.NotEmpty(model.Items);
            browser.MenuHandler.OnBeforeContextMenu(browser, null, null, null, model);
            // With the items cleared, the stub's right-click finds an empty model and shows no
            // menu.
            Assert.Empty(model.Items);
        }

        [Fact]
        public async Task PopupLoadsInTheSameBrowser()
        {
            ChromiumWebBrowser browser = Browser(Open("甲"));
            File.WriteAllText(Path.Combine(web, "wx2.qq.com", "popup.html"), "popup page");
            bool noJavascriptAccess = false;
            IWebBrowser created;
            // Returning true cancels the popup, so no new browser is created and the target loads
            // into the existing browser instead.
            Assert.True(browser.LifeSpanHandler.OnBeforePopup(browser, null, null, "https://wx2.qq.com/popup.html", "", WindowOpenDisposition.NewPopup, true, null, null, null, ref noJavascriptAccess, out created));
            Assert.Null(created);
            Assert.Equal("popup page", await browser.GetSourceAsync());
        }

        [Fact]
        public void GetMCsReadsOnlyMemberMarkup()
        {
            Main f = Open();
            // GetMCs returns a List<string>, or null when the page holds no member.
            Func<string, List<string>> read = html => (List<string>)Call(f, "GetMCs", html);
            string twenty = new string('长', 20);
            string page = Member("A&nbsp;B&amp;C") + Member("A&nbsp;B&amp;C") + Member(twenty) + Member(twenty + "长")
                + "<p title=\"currentContact.UserName\" >other</p>\n";
            // &nbsp; becomes a space while &amp; stays, duplicates are kept, a 20-character name
            // is kept, and a 21-character name and the plain p are dropped.
            Assert.Equal(new List<string> { "A B&amp;C", "A B&amp;C", twenty }, read(page));
            Assert.Null(read("<p title=\"currentContact.UserName\" >other</p>"));
            Assert.Null(read("<p>甲</p>"));
        }

        [Fact]
        public void GetRandomArrayGivesDistinctIndexesBelowMax()
        {
            Main f = Open();
            int[] some = f.GetRandomArray(3, 0, 5);
            Assert.Equal(3, some.Distinct().Count());
            Assert.All(some, i => Assert.InRange(i, 0, 4));
            // The upper bound is exclusive, so asking for max minus min values gives every index
            // once.
            Assert.Equal(new[] { 0, 1, 2, 3 }, f.GetRandomArray(4, 0, 4).OrderBy(i => i));
        }

        [Fact]
        public void CountdownFlickersEveryMember()
        {
            Main f = Open("甲", "乙");
            Draw(f, "1");
            HashSet<string> seen = new HashSet<string>();
            // Each t1 tick shows a random member in l_1; with two members, 300 ticks leave only a
            // tiny chance of missing one.
            for (int i = 0; i < 300 && seen.Count < 2; i++)
            {
                Tick(f, "t1");
                seen.Add(Result(f, 1).Text);
            }
            Assert.Equal(new HashSet<string> { "甲", "乙" }, seen);
        }
    }
}
