/*
 * Drives the MarkaEslestirme window under xUnit, which makes a new instance per test, so each test
 * gets its own temporary working folder and a privafendb.sqlite built from schema.sql. Open seeds
 * kitapdb, starts the message-box timer and shows the window, so Get, Raise and DoubleClick come
 * after it. Brand tests call StartStub before Open, so TRENDYOL_API_URL names the local
 * TrendyolApi.exe server before the window exists, and Pump turns the message loop while searches
 * finish.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PrivaFen_Trendyol_Entegrasyonu;
using Xunit;

namespace MarkaEslestirme.Tests
{
    /// <summary>
    /// Drives the real window through its own controls, in a fresh working folder with its own
    /// privafendb.sqlite. Message boxes are closed by a timer and kept as "caption: text".
    /// </summary>
    public class MarkaEslestirmeTests : IDisposable
    {
        /// <summary>
        /// Must equal the brand query box's empty-state text exactly, since tests compare against
        /// it and type it back in.
        /// </summary>
        const string BrandPlaceholder = "Markalara Çift Tıkla / Yazarak Ara";
        readonly string baseDir = AppDomain.CurrentDomain.BaseDirectory;
        readonly string oldDir = Environment.CurrentDirectory;
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly List<string> messages = new List<string>();
        PrivaFen_Trendyol_Entegrasyonu.MarkaEslestirme form;
        /// <summary>
        /// A modal message box keeps pumping messages, so this UI-thread timer still ticks while a
        /// box blocks the window.
        /// </summary>
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
        Process stub;

        public MarkaEslestirmeTests()
        {
            // Makes the relative database path in Sql resolve inside this folder.
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            Sql(File.ReadAllText(Path.Combine(baseDir, "schema.sql")));
        }

        public void Dispose()
        {
            closer.Dispose();
            form?.Close();
            if (stub != null && !stub.HasExited) stub.Kill();
            Environment.CurrentDirectory = oldDir;
            // Pooled connections could keep the database file open and make the recursive delete
            // fail.
            SQLiteConnection.ClearAllPools();
            Directory.Delete(dir, true);
        }

        static object Sql(string sql, params object[] values)
        {
            using (var connection = new SQLiteConnection("Data Source=privafendb.sqlite;Version=3;"))
            using (var command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        void Open(params string[] publishers)
        {
            // Duplicates, null and empty names each get their own kitapdb row.
            foreach (string publisher in publishers) Sql("INSERT INTO kitapdb (Yayinevi) VALUES (@p0)", publisher);
            // Lets continuations of async work started on this thread post back to its message
            // loop, where DoEvents and Pump run them.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            closer.Tick += (s, e) =>
            {
                // ToList copies first, since closing a box removes it from OpenForms during the
                // loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            closer.Start();
            form = new PrivaFen_Trendyol_Entegrasyonu.MarkaEslestirme();
            form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Searches nested containers; an unknown name throws on [0].
        /// </summary>
        T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>
        /// Calls the protected On method taking exactly the type of e, raising the control's event
        /// as if the user acted.
        /// </summary>
        static void Raise(Control control, string method, EventArgs e) =>
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });

        static void DoubleClick(ListBox list, int index)
        {
            list.SelectedIndex = index;
            Raise(list, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
        }

        /// <summary>
        /// No failure on timeout, the next assertion reports it; Pump(() =&gt; false, n) is a fixed
        /// n-millisecond wait that keeps messages flowing.
        /// </summary>
        static void Pump(Func<bool> done, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Starts the brand API stand-in on a free port and points the window at it.</summary>
        void StartStub()
        {
            // Port 0 lets the system pick a free port, released at once for the server to bind.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            stub = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(baseDir, "TrendyolApi.exe") + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            // The server prints this line only after its listener starts, so no query can arrive
            // too early.
            stub.StandardOutput.ReadLine();
            Environment.SetEnvironmentVariable("TRENDYOL_API_URL", "http://127.0.0.1:" + port + "/sapigw/");
        }

        /// <summary>Holds back the answer to queries that contain the given text.</summary>
        class SlowFor : HttpClientHandler
        {
            readonly string text;
            public SlowFor(string text) => this.text = text;
            /// <summary>
            /// Matching queries wait 1500 ms before being sent; others pass straight through.
            /// </summary>
            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken token)
            {
                if (request.RequestUri.Query.Contains(text)) await Task.Delay(1500);
                return await base.SendAsync(request, token);
            }
        }

        static string[] Items(ListBox list) => list.Items.Cast<object>().Select(i => i.ToString()).ToArray();

        [Fact]
        public void ListsEachPublisherOnceAndDrawsMatchedOnesGreen()
        {
            Sql("INSERT INTO trendyolmarkaeslestirme VALUES ('Metis', 107, 'Metis Yayınları')");
            // Can twice plus null and empty names, yet only Can and Metis are listed, once each.
            Open("Can", "Metis", null, "", "Can");
            var list = Get<ListBox>("listBox1");
            Assert.Equal(new[] { "Can", "Metis" }, Items(list));

            // Samples pixel (98, 7), right of the short text, to read the item's background: White
            // for unmatched Can, LightGreen for Metis, which has a stored match.
            Color Drawn(int index)
            {
                using (var bitmap = new Bitmap(100, 15))
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    Raise(list, "OnDrawItem", new DrawItemEventArgs(graphics, list.Font, new Rectangle(0, 0, 100, 15), index, DrawItemState.None));
                    return bitmap.GetPixel(98, 7);
                }
            }
            Assert.Equal(Color.White.ToArgb(), Drawn(0).ToArgb());
            Assert.Equal(Color.LightGreen.ToArgb(), Drawn(1).ToArgb());
        }

        [Fact]
        public void EnterInPublisherSearchSelectsHitsInTurnThenStartsAgain()
        {
            Open("Can", "Metis", "Dost CAN");
            var list = Get<ListBox>("listBox1");
            var search = Get<TextBox>("textBox2");
            search.Text = "can";
            var selected = new List<int>();
            for (int i = 0; i < 4; i++)
            {
                Raise(search, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                selected.Add(list.SelectedIndex);
            }
            // "can" matches Can at 0 and Dost CAN at 2 regardless of case; the third Enter finds
            // nothing past 2, shows the notice and keeps 2, and the fourth starts over at 0.
            Assert.Equal(new[] { 0, 2, 2, 0 }, selected);
            Assert.Equal(new[] { "Bilgi: Daha fazla eşleşme bulunamadı. Baştan başlatılıyor." }, messages);
        }

        [Fact]
        public void BrandSearchListsApiBrandsAndKeepsThemOnError()
        {
            StartStub();
            Open("Metis");
            var brands = Get<ListBox>("listBox2");
            var query = Get<TextBox>("textBox1");
            // Double-clicking a publisher copies its name into the query box, which starts the
            // search awaited next.
            DoubleClick(Get<ListBox>("listBox1"), 0);
            Assert.Equal("Metis", query.Text);
            Pump(() => brands.Items.Count > 0);
            Assert.Equal(new[] { "ID: 107 - Name: Metis Yayınları" }, Items(brands));

            // "Ya" and the placeholder would each list other brands if they were sent.
            query.Text = "Ya";
            Pump(() => false, 800);
            query.Text = BrandPlaceholder;
            Pump(() => false, 800);
            Assert.Equal(new[] { "ID: 107 - Name: Metis Yayınları" }, Items(brands));

            // An older query answered after a newer one must not replace the newer results.
            typeof(PrivaFen_Trendyol_Entegrasyonu.MarkaEslestirme).GetField("client", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(form, new HttpClient(new SlowFor("Alfa")) { BaseAddress = new Uri(Environment.GetEnvironmentVariable("TRENDYOL_API_URL")) });
            // Alfa answers after at least 1500 ms; Kedi, sent about 800 ms later, answers first,
            // so the stale Alfa answer comes in last.
            query.Text = "Alfa";
            Pump(() => false, 800);
            query.Text = "Kedi";
            Pump(() => false, 2000);
            Assert.Equal(new[] { "ID: 108 - Name: Kırmızı Kedi" }, Items(brands));

            // Once the server has exited the next query fails, giving one error box while the Kedi
            // result stays listed.
            stub.Kill();
            stub.WaitForExit();
            query.Text = "Yayın";
            Pump(() => messages.Count > 0);
            Assert.StartsWith("Hata: Sorgu sırasında bir hata oluştu", Assert.Single(messages));
            Assert.Equal(new[] { "ID: 108 - Name: Kırmızı Kedi" }, Items(brands));
        }

        [Fact]
        public void DoubleClickingABrandStoresThenUpdatesThePublishersMatch()
        {
            StartStub();
            Open("Metis");
            var brands = Get<ListBox>("listBox2");
            var label = Get<Label>("label1");
            Get<TextBox>("textBox1").Text = "yay";
            Pump(() => brands.Items.Count > 0);
            // Both brands come from brands.json; IndexOf gives -1 if one is missing.
            int metis = Array.IndexOf(Items(brands), "ID: 107 - Name: Metis Yayınları");
            int alfa = Array.IndexOf(Items(brands), "ID: 110 - Name: Alfa Yayınları");

            // With no publisher selected the double-click only prompts, with an empty caption, and
            // stores nothing.
            DoubleClick(brands, metis);
            Assert.Equal(new[] { ": Lütfen ListBox1'den bir öğe seçin." }, messages);
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM trendyolmarkaeslestirme"));

            Get<ListBox>("listBox1").SelectedIndex = 0;
            DoubleClick(brands, metis);
            Assert.Equal("Metis Eşleştirildi", label.Text);
            Assert.Equal("107|Metis Yayınları", Sql("SELECT gonderilecekmarkaid || '|' || trendyolmarka FROM trendyolmarkaeslestirme WHERE xmlmarka = 'Metis'"));

            // A second brand for the same publisher overwrites its row, so the count stays 1.
            DoubleClick(brands, alfa);
            Assert.Equal("Metis Güncellendi", label.Text);
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM trendyolmarkaeslestirme"));
            Assert.Equal("110|Alfa Yayınları", Sql("SELECT gonderilecekmarkaid || '|' || trendyolmarka FROM trendyolmarkaeslestirme"));
        }

        [Fact]
        public void DeleteButtonRemovesTheSelectedPublishersMatch()
        {
            Sql("INSERT INTO trendyolmarkaeslestirme VALUES ('Metis', 107, 'Metis Yayınları')");
            Open("Can", "Metis");
            var button = Get<Button>("button1");
            // With nothing selected the first click only warns; the third finds no row left to
            // delete.
            button.PerformClick();
            Get<ListBox>("listBox1").SelectedIndex = 1;
            button.PerformClick();
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM trendyolmarkaeslestirme"));
            button.PerformClick();
            Assert.Equal(new[] { "Uyarı: Lütfen listeden bir değer seçin.", "Bilgi: Kayıt başarıyla silindi.", "Bilgi: Kayıt bulunamadı." }, messages);
        }

        [Fact]
        public void PlaceholdersClearOnEnterAndComeBackGrayOnBlankLeave()
        {
            Open();
            foreach (var (box, placeholder) in new[] { (Get<TextBox>("textBox1"), BrandPlaceholder), (Get<TextBox>("textBox2"), "Marka Ara") })
            {
                Assert.Equal(placeholder, box.Text);
                // Entering clears the placeholder and turns the text black; real text survives a
                // later leave and enter.
                Raise(box, "OnEnter", EventArgs.Empty);
                Assert.Equal("", box.Text);
                Assert.Equal(Color.Black, box.ForeColor);
                box.Text = "abc";
                Raise(box, "OnLeave", EventArgs.Empty);
                Raise(box, "OnEnter", EventArgs.Empty);
                Assert.Equal("abc", box.Text);
                // Whitespace-only text counts as blank.
                box.Text = "  ";
                Raise(box, "OnLeave", EventArgs.Empty);
                Assert.Equal(placeholder, box.Text);
                Assert.Equal(Color.Gray, box.ForeColor);
            }
        }
    }
}
