/*
 * Pairs publisher names from the local SQLite table kitapdb with brands found through the Trendyol
 * HTTP API, and stores each pair in the trendyolmarkaeslestirme table. Load fills listBox1 with
 * the distinct publishers. Typing in textBox1 restarts a 500 ms timer, and its tick calls
 * QueryBrand, which fills listBox2 with "ID: x - Name: y" lines. Double-clicking one of those
 * lines parses it back and inserts or updates the mapping for the publisher selected in listBox1,
 * and button1 deletes that mapping. listBox1 is owner-drawn: each item runs a COUNT query so that
 * mapped publishers are painted green. All handlers share one connection: Load opens it and leaves
 * it open, while the draw, save and delete handlers open it when it is closed and close it when
 * they finish.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data.SQLite;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Json;


namespace PrivaFen_Trendyol_Entegrasyonu
{
    public class MarkaEslestirme : Form
    {
        /// <summary>
        /// Single connection shared by every handler; it is created unopened in
        /// InitializeDatabaseConnection, and each handler checks State before opening or closing
        /// it.
        /// </summary>
        SQLiteConnection sqlConnection;

        /// <summary>
        /// Its BaseAddress is set once in InitializeHttpClient, and QueryBrand sends only a
        /// relative path against it.
        /// </summary>
        private HttpClient client = new HttpClient();
        /// <summary>
        /// Debounce timer: textBox1_TextChanged restarts it on each keystroke, so Tick fires only
        /// after 500 ms without typing.
        /// </summary>
        private System.Windows.Forms.Timer typingTimer;

        private DataGridViewTextBoxColumn Yayinevi;
        private DataGridViewTextBoxColumn trendyolmarka;
        private Button btnNext;
        private Button btnPrevious;
        private TextBox txtBrandName;
        private DataGridView dataGridView1;
        private ListBox listBox1;
        private ListBox listBox2;
        private TextBox textBox1;
        private TextBox textBox2;
        private Button button1;
        private Label label1;
        private IContainer components = null;


        /// <summary>
        /// InitializeComponent must run first, because the steps after it use listBox1 and the
        /// other controls it creates. Owner drawing is switched on here, so every item of listBox1
        /// is painted by listBox1_DrawItem.
        /// </summary>
        public MarkaEslestirme()
        {
            InitializeComponent();
            InitializeDatabaseConnection();
            InitializeHttpClient();
            InitializeTypingTimer();
            listBox1.DrawMode = DrawMode.OwnerDrawFixed;
            listBox1.DrawItem += new DrawItemEventHandler(listBox1_DrawItem);
        }

        /// <summary>
        /// Builds the connection without opening it; the relative file name resolves against the
        /// process working directory.
        /// </summary>
        private void InitializeDatabaseConnection()
        {
            string databasePath = "privafendb.sqlite";
            string connectionString = $"Data Source={databasePath};Version=3;";
            sqlConnection = new SQLiteConnection(connectionString);
        }

        private void InitializeHttpClient()
        {
            // The TRENDYOL_API_URL environment variable overrides the default. The base should end
            // in a slash, as the default does, so that a relative path such as "brands/by-name" is
            // appended to it instead of replacing its last segment.
            client.BaseAddress = new Uri(Environment.GetEnvironmentVariable("TRENDYOL_API_URL") ?? "https://api.trendyol.com/sapigw/");
        }


        // Typing timer'ı başlat
        private void InitializeTypingTimer()
        {
            typingTimer = new System.Windows.Forms.Timer();
            typingTimer.Interval = 500; // Kullanıcının yazmayı bitirmesini beklemek için yarım saniye
            typingTimer.Tick += new EventHandler(TypingTimer_Tick);
        }
        // Markaları DataGridView'e Gösterme

        private void DisplayBrands(dynamic brands)
        {
            dataGridView1.Rows.Clear(); // Öncelikle mevcut satırları temizliyoruz

            foreach (var brand in brands)
            {
                // Each item is bound at run time, so it only needs id and name members that the
                // grid's two columns can take.
                dataGridView1.Rows.Add(brand.id, brand.name); // Marka ID ve Adı ekleniyor
            }
        }

        /// <summary>
        /// The placeholder texts set here must match the literals in the Enter and Leave handlers
        /// and in TypingTimer_Tick exactly, or the placeholders would be treated as real input.
        /// </summary>
        private void MarkaEslestirme_Load(object sender, EventArgs e)
        {
            textBox2.Text = "Marka Ara";
            textBox2.ForeColor = Color.Gray;
            textBox1.Text = "Markalara Çift Tıkla / Yazarak Ara";
            textBox1.ForeColor = Color.Gray;

            if (sqlConnection != null)
            {
                // The connection opened here stays open; the first listBox1_DrawItem call finds it
                // open, skips opening it, and then closes it.
                sqlConnection.Open();
                string sql = "SELECT DISTINCT Yayinevi FROM kitapdb";
                using (SQLiteCommand cmd = new SQLiteCommand(sql, sqlConnection))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    // Batching the adds avoids a repaint per item, and each repaint of an item
                    // runs a database query in listBox1_DrawItem.
                    listBox1.BeginUpdate();
                    listBox1.Items.Clear();
                    while (reader.Read())
                    {
                        // A NULL column comes back as DBNull, whose ToString is empty, so NULL and
                        // empty publishers are both skipped.
                        string publisherName = reader["Yayinevi"]?.ToString() ?? string.Empty;
                        if (!string.IsNullOrEmpty(publisherName))
                        {
                            listBox1.Items.Add(publisherName);
                        }
                    }
                    listBox1.EndUpdate();
                }
            }
        }
        /// <summary>
        /// Runs once for each visible item on every repaint, with one COUNT query per item.
        /// Background rule: a selected item is blue, an item that has a mapping is light green, and
        /// any other item is white; the text is always black.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The index is negative when the control paints with no items, so there is nothing to
            // draw.
            if (e.Index < 0) return;

            string currentItem = listBox1.Items[e.Index].ToString() ?? string.Empty;

            // Bağlantıyı kontrol et ve gerekirse aç
            if (sqlConnection?.State == ConnectionState.Closed)
            {
                sqlConnection.Open();
            }

            bool exists = false;
            if (sqlConnection != null)
            {
                string checkSql = "SELECT COUNT(*) FROM trendyolmarkaeslestirme WHERE xmlmarka = @XmlMarka";
                using (var cmd = new SQLiteCommand(checkSql, sqlConnection))
                {
                    cmd.Parameters.AddWithValue("@XmlMarka", currentItem);
                    // SQLite returns COUNT(*) as a 64-bit integer, which is why the result is cast
                    // to long.
                    long count = (long)cmd.ExecuteScalar();
                    exists = count > 0;
                }
            }

            // Bağlantıyı kapat
            if (sqlConnection?.State == ConnectionState.Open)
            {
                sqlConnection.Close();
            }

            // Yazı ve arka plan rengini değiştir
            bool isSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            if (isSelected)
            {
                e.Graphics.FillRectangle(Brushes.Blue, e.Bounds);
            }
            else if (exists)
            {
                e.Graphics.FillRectangle(Brushes.LightGreen, e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            }

            if (e.Font != null)
            {
                e.Graphics.DrawString(currentItem, e.Font, Brushes.Black, e.Bounds);
            }

            e.DrawFocusRectangle();
        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Stopping and then starting resets the interval, so only the last keystroke in a
            // burst leads to a query.
            typingTimer?.Stop();
            typingTimer?.Start();
        }

        private async void TypingTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick fires once per pause and does not repeat every 500 ms.
            typingTimer?.Stop();
            string brandName = textBox1.Text;
            // Needs at least three characters and skips the placeholder. For example, "ab" sends
            // nothing while "abc" sends a query. Restoring the placeholder in textBox1_Leave also
            // fires TextChanged, and this check drops that tick.
            if (brandName.Length >= 3 && brandName != "Markalara Çift Tıkla / Yazarak Ara")
            {
                await QueryBrand(brandName);
            }
        }

        /// <summary>
        /// Counts the queries sent, so that only the newest one fills the brand list.
        /// </summary>
        private int lastQuery;

        private async Task QueryBrand(string brandName)
        {
            // Each call takes the next number. Example: queries 1 and 2 are both pending and 1
            // replies last; by then lastQuery is 2, so reply 1 is discarded.
            int query = ++lastQuery;
            // Escaping keeps spaces and symbols in the name from breaking the query string; for
            // example, a space becomes %20.
            string url = "brands/by-name?name=" + Uri.EscapeDataString(brandName);
            try
            {
                HttpResponseMessage response = await client.GetAsync(url);
                if (response.IsSuccessStatusCode)
                {
                    string content = await response.Content.ReadAsStringAsync();
                    // Responses can arrive out of order; an older query's must not overwrite
                    // the results of a newer one.
                    if (query != lastQuery) return;
                    // Expects a JSON array of objects with id and name; a literal JSON null
                    // deserializes to null and takes the error branch.
                    var jsonResponse = JsonConvert.DeserializeObject<dynamic>(content);
                    if (jsonResponse != null)
                    {
                        listBox2.Items.Clear();
                        foreach (var brand in jsonResponse)
                        {
                            // listBox2_MouseDoubleClick parses this exact "ID: x - Name: y" layout
                            // back apart, so both places must change together.
                            string brandInfo = string.Format("ID: {0} - Name: {1}", brand.id, brand.name);
                            listBox2.Items.Add(brandInfo);
                        }
                    }
                    else
                    {
                        MessageBox.Show("API'den geçersiz bir yanıt alındı.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("API sorgusu başarısız oldu: " + response.StatusCode, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Network failures, JSON parse errors and run-time binding errors on brand.id or
                // brand.name all end up here as a message box.
                MessageBox.Show("Sorgu sırasında bir hata oluştu: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


       
        /// <summary>
        /// Saves the mapping between the publisher selected in listBox1 and the brand line
        /// double-clicked in listBox2, both of which must be selected.
        /// </summary>
        private void listBox2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listBox2.SelectedItem == null)
            {
                MessageBox.Show("Lütfen ListBox2'den bir öğe seçin.");
                return;
            }

            if (listBox1.SelectedItem == null)
            {
                MessageBox.Show("Lütfen ListBox1'den bir öğe seçin.");
                return;
            }

            string selectedItem = listBox2.SelectedItem.ToString() ?? string.Empty;
            // Splits into at most two parts on the first " - ". For "ID: 123 - Name: A - B" this
            // gives "ID: 123" and "Name: A - B".
            string[] parts = selectedItem.Split(new[] { " - " }, 2, StringSplitOptions.None);
            // Takes the text after the first colon of the first part, so the example above gives
            // "123".
            string id = parts[0].Split(':')[1].Trim();
            // Takes everything after the first colon, so names that contain " - " survive: the
            // example gives "A - B".
            string name = parts[1].Substring(parts[1].IndexOf(':') + 1).Trim();

            string xmlMarka = listBox1.SelectedItem.ToString() ?? string.Empty; // listBox1'den seçilen xmlmarka

            try
            {
                if (sqlConnection?.State == System.Data.ConnectionState.Closed)
                {
                    sqlConnection.Open();
                }
                if (sqlConnection != null)
                {
                    // Check if the xmlmarka already exists in the database
                    string checkSql = "SELECT COUNT(*) FROM trendyolmarkaeslestirme WHERE xmlmarka = @XmlMarka";
                    using (var checkCmd = new SQLiteCommand(checkSql, sqlConnection))
                    {
                        checkCmd.Parameters.AddWithValue("@XmlMarka", xmlMarka);
                        long count = (long)checkCmd.ExecuteScalar();

                        // Acts as an upsert keyed on xmlmarka. No row means an insert and the
                        // label reads "Eşleştirildi", while an existing row is updated and the
                        // label reads "Güncellendi".
                        if (count == 0)
                        {
                            // Insert new record if xmlmarka does not exist
                            string sql = "INSERT INTO trendyolmarkaeslestirme (xmlmarka, gonderilecekmarkaid, trendyolmarka) VALUES (@XmlMarka, @Id, @Name)";
                            using (var cmd = new SQLiteCommand(sql, sqlConnection))
                            {
                                cmd.Parameters.AddWithValue("@XmlMarka", xmlMarka);
                                cmd.Parameters.AddWithValue("@Id", id);
                                cmd.Parameters.AddWithValue("@Name", name);
                                cmd.ExecuteNonQuery();
                                label1.Text = xmlMarka + " Eşleştirildi";
                            }
                        }
                        else
                        {
                            // Update existing record if xmlmarka exists
                            string updateSql = "UPDATE trendyolmarkaeslestirme SET gonderilecekmarkaid = @Id, trendyolmarka = @Name WHERE xmlmarka = @XmlMarka";
                            using (var cmd = new SQLiteCommand(updateSql, sqlConnection))
                            {
                                cmd.Parameters.AddWithValue("@XmlMarka", xmlMarka);
                                cmd.Parameters.AddWithValue("@Id", id);
                                cmd.Parameters.AddWithValue("@Name", name);
                                cmd.ExecuteNonQuery();
                                label1.Text = xmlMarka + " Güncellendi";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Veritabanı işlemi sırasında bir hata oluştu: " + ex.Message);
            }
            finally
            {
                // Runs after both success and failure, so the next handler finds the connection
                // closed and opens it again.
                if (sqlConnection?.State == System.Data.ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
            }
        }
        /// <summary>
        /// Closes the connection if it is still open, for example when Load opened it and no draw
        /// or save handler has closed it since.
        /// </summary>
        private void MarkaEslestirme_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sqlConnection?.State == System.Data.ConnectionState.Open)
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Copying the publisher into textBox1 fires TextChanged, which starts the debounced brand
        /// search for that name.
        /// </summary>
        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listBox1.SelectedItem != null)
            {
                textBox1.Text = listBox1.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Index of the last match found by textBox2_KeyDown; -1 means the next search starts from
        /// the top.
        /// </summary>
        private int currentIndex = -1;

        /// <summary>
        /// On Enter, searches listBox1 for the next item that contains the typed text, ignoring
        /// case. Example: for items Alfa, Beta, Alba and the text "al", the first Enter selects
        /// Alfa, the second selects Alba, and the third shows the message and resets to -1. A new
        /// search term keeps going from the last position.
        /// </summary>
        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops the TextBox from handling Enter itself.
                e.SuppressKeyPress = true;
                string searchTerm = textBox2.Text.ToLower();
                bool found = false;

                for (int i = currentIndex + 1; i < listBox1.Items.Count; i++)
                {
                    if (listBox1.Items[i].ToString().ToLower().Contains(searchTerm))
                    {
                        listBox1.SelectedIndex = i;
                        currentIndex = i;
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    MessageBox.Show("Daha fazla eşleşme bulunamadı. Baştan başlatılıyor.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    currentIndex = -1;
                }
            }
        }

        /// <summary>
        /// Deletes the mapping of the publisher selected in listBox1. Zero affected rows means no
        /// mapping existed, which is reported as "not found" rather than as an error.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
           
                if (listBox1.SelectedItem == null)
                {
                    MessageBox.Show("Lütfen listeden bir değer seçin.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string selectedXmlMarka = listBox1.SelectedItem.ToString() ?? string.Empty;

                // Veritabanı bağlantısını açın
                if (sqlConnection?.State == System.Data.ConnectionState.Closed)
                {
                    sqlConnection.Open();
                }

                try
                {
                    string query = "DELETE FROM trendyolmarkaeslestirme WHERE xmlmarka = @xmlmarka";
                    using (SQLiteCommand command = new SQLiteCommand(query, sqlConnection))
                    {
                        // Parametreyi ekleyin
                        command.Parameters.AddWithValue("@xmlmarka", selectedXmlMarka);

                        // Sorguyu çalıştırın
                        int rowsAffected = command.ExecuteNonQuery();

                        // Sonucu kontrol edin
                        if (rowsAffected > 0)
                        {
                            MessageBox.Show("Kayıt başarıyla silindi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Kayıt bulunamadı.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Bir hata oluştu: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Veritabanı bağlantısını kapatın
                    if (sqlConnection?.State == System.Data.ConnectionState.Open)
                    {
                        sqlConnection.Close();
                    }
                }
            
        }

        /// <summary>
        /// Clears the text only when it is exactly the placeholder, so text the user typed is kept
        /// on re-entry.
        /// </summary>
        private void textBox1_Enter(object sender, EventArgs e)
        {
            if (textBox1.Text == "Markalara Çift Tıkla / Yazarak Ara")
            {
                textBox1.Text = "";
                textBox1.ForeColor = Color.Black;
            }
        }

        private void textBox2_Enter(object sender, EventArgs e)
        {
            if (textBox2.Text == "Marka Ara")
            {
                textBox2.Text = "";
                textBox2.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Whitespace-only text counts as empty and puts the gray placeholder back.
        /// </summary>
        private void textBox1_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBox1.Text))
            {
                textBox1.Text = "Markalara Çift Tıkla / Yazarak Ara";
                textBox1.ForeColor = Color.Gray;
            }
        }

        private void textBox2_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBox2.Text))
            {
                textBox2.Text = "Marka Ara";
                textBox2.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, lays them out and wires their events. The listBox1 DrawItem handler
        /// is attached in the constructor, not here. BeginInit and SuspendLayout are paired with
        /// EndInit and ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            Yayinevi = new DataGridViewTextBoxColumn();
            trendyolmarka = new DataGridViewTextBoxColumn();
            btnNext = new Button();
            btnPrevious = new Button();
            txtBrandName = new TextBox();
            dataGridView1 = new DataGridView();
            listBox1 = new ListBox();
            listBox2 = new ListBox();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            button1 = new Button();
            label1 = new Label();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // Yayinevi
            // 
            Yayinevi.HeaderText = "Yayınevi";
            Yayinevi.Name = "Yayinevi";
            // 
            // trendyolmarka
            // 
            trendyolmarka.HeaderText = "Trendyol Marka";
            trendyolmarka.Name = "trendyolmarka";
            // 
            // btnNext
            // 
            btnNext.Location = new Point(142, 218);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(75, 23);
            btnNext.TabIndex = 8;
            btnNext.Text = "button3";
            btnNext.UseVisualStyleBackColor = true;
            // 
            // btnPrevious
            // 
            btnPrevious.Location = new Point(52, 204);
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Size = new Size(75, 23);
            btnPrevious.TabIndex = 9;
            btnPrevious.Text = "button3";
            btnPrevious.UseVisualStyleBackColor = true;
            // 
            // txtBrandName
            // 
            txtBrandName.Location = new Point(336, 218);
            txtBrandName.Name = "txtBrandName";
            txtBrandName.Size = new Size(100, 23);
            txtBrandName.TabIndex = 10;
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new Point(35, 157);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new Size(57, 56);
            dataGridView1.TabIndex = 11;
            // 
            // listBox1
            // 
            listBox1.FormattingEnabled = true;
            listBox1.ItemHeight = 15;
            listBox1.Location = new Point(12, 41);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(318, 304);
            listBox1.TabIndex = 14;
            listBox1.MouseDoubleClick += new MouseEventHandler(listBox1_MouseDoubleClick);
            // 
            // listBox2
            // 
            listBox2.FormattingEnabled = true;
            listBox2.ItemHeight = 15;
            listBox2.Location = new Point(336, 40);
            listBox2.Name = "listBox2";
            listBox2.Size = new Size(339, 304);
            listBox2.TabIndex = 15;
            listBox2.MouseDoubleClick += new MouseEventHandler(listBox2_MouseDoubleClick);
            // 
            // textBox1
            // 
            textBox1.Location = new Point(336, 11);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(339, 23);
            textBox1.TabIndex = 16;
            textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
            textBox1.Enter += new EventHandler(textBox1_Enter);
            textBox1.Leave += new EventHandler(textBox1_Leave);
            // 
            // textBox2
            // 
            textBox2.Location = new Point(12, 12);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(318, 23);
            textBox2.TabIndex = 17;
            textBox2.Enter += new EventHandler(textBox2_Enter);
            textBox2.KeyDown += new KeyEventHandler(textBox2_KeyDown);
            textBox2.Leave += new EventHandler(textBox2_Leave);
            // 
            // button1
            // 
            button1.Location = new Point(12, 351);
            button1.Name = "button1";
            button1.Size = new Size(318, 23);
            button1.TabIndex = 18;
            button1.Text = "Eşleştirmeyi Sil";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(336, 355);
            label1.Name = "label1";
            label1.Size = new Size(0, 15);
            label1.TabIndex = 19;
            // 
            // MarkaEslestirme
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 749);
            Font = new Font("Segoe UI", 9F);
            Controls.Add(label1);
            Controls.Add(button1);
            Controls.Add(textBox2);
            Controls.Add(textBox1);
            Controls.Add(listBox2);
            Controls.Add(listBox1);
            Controls.Add(dataGridView1);
            Controls.Add(txtBrandName);
            Controls.Add(btnPrevious);
            Controls.Add(btnNext);
            Name = "MarkaEslestirme";
            Text = "MarkaEslestirme";
            WindowState = FormWindowState.Maximized;
            FormClosing += new FormClosingEventHandler(MarkaEslestirme_FormClosing);
            Load += new EventHandler(MarkaEslestirme_Load);
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }


    }
}
