CREATE TABLE IF NOT EXISTS kitapdb (Yayinevi TEXT);
CREATE TABLE IF NOT EXISTS trendyolmarkaeslestirme (xmlmarka TEXT, gonderilecekmarkaid INTEGER, trendyolmarka TEXT);
