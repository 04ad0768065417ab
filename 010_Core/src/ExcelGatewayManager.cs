using System.Diagnostics;
using System.IO;

namespace Core
{
    /// <summary>
    /// Hands a table to the spreadsheet program: the tab-separated text (header row, then one
    /// row a line) is written to a sheet file in the user's folder, which is then opened with the
    /// program the system has for it.
    /// </summary>
    public static class ExcelGatewayManager
    {
        private static string _sheet;

        public static void Setup()
        {
            _sheet = Path.Combine(UserFolder.Path, "LinkToExcel.xls");
        }

        public static void TransferFinalString(string text)
        {
            if (_sheet == null) Setup();
            File.WriteAllText(_sheet, text ?? "");
            Process.Start(new ProcessStartInfo(_sheet) { UseShellExecute = true });
        }
    }
}
