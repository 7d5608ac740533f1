/*
 * Enables visual styles and runs the MarkaEslestirme window as the main form until closed.
 */
using System;
using System.Windows.Forms;

namespace PrivaFen_Trendyol_Entegrasyonu
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MarkaEslestirme());
        }
    }
}
