/*
 * Starts the main form only when a license code read from the current user's registry matches the
 * serial number of volume C:. Serino turns the registry value into a hex string, and Diskseri
 * builds the comparison string from a WMI query. Main compares the two with ordinal string
 * equality. When the value is missing or the codes differ, a message box is shown and the program
 * ends without opening a window.
 */
using DorriBex.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Management;
using System.Text;
using System.Windows.Forms;

namespace DorriBex
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Serino returns null when the value is absent or decoding throws; in the throwing
            // case the user sees both its error box and this one.
            if (Serino("msaibm") == null)
            {

                MessageBox.Show("Program lisansı alınmamış.", "Lisans Durumu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {

                if (Diskseri() == Serino("msaibm"))
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new hugin());
                }
                else
                {
                    MessageBox.Show("Program lisans nosu geçersiz.", "Lisans Durumu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Splits the value on '#' and base64-decodes each part; parts 0 to 3 are parsed as hex
        /// numbers, and any later part sets the divisor from its last two characters as decimal.
        /// Example: 0x64 with divisor 10 gives 100 / 10 = 10, written "0A"; 0x65 gives 10 + 1 = 11,
        /// written "0B".
        /// </summary>
        private static string Serino(string regkey)
        {
            int[] numArray = new int[4];
            int num1 = 0;
            string str1 = null;
            string str2 = "";
            string name = "HKEY_CURRENT_USER\\Software\\Microsoft\\MSMak";
            string str3 = regkey;
            try
            {
                if (Registry.GetValue(name, str3, (object)null) != null)
                {
                    str2 = Registry.GetValue(name, str3, (object)null).ToString();
                    string[] parts = str2.Split('#');
                    for (int part = 0; part < parts.Length; ++part)
                    {
                        // With fewer than five parts the divisor stays 0, so the division below
                        // throws and the catch leaves the result null.
                        byte[] bytes = Convert.FromBase64String(parts[part]);
                        if (part < 4)
                            numArray[part] = int.Parse(Encoding.UTF8.GetString(bytes), NumberStyles.HexNumber);
                        else
                            num1 = int.Parse(Encoding.UTF8.GetString(bytes).Substring(Encoding.UTF8.GetString(bytes).Length - 2, 2));
                    }
                    // Each field is formatted as uppercase hex padded to at least two digits;
                    // values above 0xFF give longer fields.
                    for (int index = 0; index < 4; ++index)
                    {
                        if (numArray[index] % num1 == 0)
                            numArray[index] /= num1;
                        else
                            numArray[index] = numArray[index] / num1 + numArray[index] % num1;
                        str1 += numArray[index].ToString("X").PadLeft(2, '0');
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lisanlamada sorun var. Sıfırlayıp tekrar lisanslayın", "Callanix Hugin", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return str1;
        }

        private static List<string> HDDSeriNoCek()
        {
            List<string> stringList = new List<string>();
            // The query names only drive C:, so at most one logical disk matches; a null serial
            // becomes an empty string.
            foreach (ManagementObject managementObject in new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk where name='C:'").Get())
            {
                if (managementObject["VolumeSerialNumber"] == null)
                    stringList.Add("");
                else
                    stringList.Add(managementObject["VolumeSerialNumber"].ToString());
            }
            return stringList;
        }

        private static string Diskseri()
        {
            // Concatenation yields the C: serial, or an empty string when nothing matched; leading
            // whitespace is trimmed before Main compares it.
            string empty = string.Empty;
            List<string> stringList = HDDSeriNoCek();
            foreach (string str in stringList)
                empty += str;
            return empty.TrimStart();
        }
    }
}
