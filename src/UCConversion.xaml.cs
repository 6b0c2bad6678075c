using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace MinecraftTools
{
    /// <summary>
    /// UCConversion.xaml 的交互逻辑
    /// </summary>
    public partial class UCConversion : Panuon.UI.Silver.WindowX
    {
        public UCConversion()
        {
            InitializeComponent();
        }

        public static string StringToUnicode(string s)
        {
            char[] charbuffers = s.ToCharArray();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < charbuffers.Length; i++)
            {
                // Each UTF-16 code unit is printed as four hex digits, so each half of a surrogate
                // pair is printed as it is.
                sb.Append(string.Format("\\u{0:X4}", (int)charbuffers[i]));
            }
            return sb.ToString();
        }

        public static string UnicodeToString(string srcText)
        {
            string dst = "";
            string src = srcText;
            // Input is read in 6-character blocks. Trailing characters short of a full block are
            // dropped, and the first two characters of each block are skipped without being
            // checked.
            int len = srcText.Length / 6;
            for (int i = 0; i <= len - 1; i++)
            {
                string str = src.Substring(0, 6).Substring(2);
                src = src.Substring(6);
                byte[] bytes = new byte[2];
                // bytes[1] is the high byte of the code unit, so the two halves of a surrogate
                // pair join again in dst; a non-hex digit throws FormatException.
                bytes[1] = byte.Parse(str.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                bytes[0] = byte.Parse(str.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                dst += (char)(bytes[1] << 8 | bytes[0]);
            }
            return dst;
        }

        private void 按钮_U转字_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.输入框_U转字_字.Text = UnicodeToString(this.输入框_U转字_U.Text);
            }
            catch (FormatException)
            {
                this.输入框_U转字_字.Text = "格式错误，请输入 \\uXXXX 格式的文本。";
            }
        }

        private void 按钮_字转U_Click(object sender, RoutedEventArgs e)
        {
            this.输入框_字转U_U.Text = StringToUnicode(this.输入框_字转U_字.Text);
        }

        private void 按钮_U转字_清空_Click(object sender, RoutedEventArgs e)
        {
            this.输入框_U转字_U.Text = "";
            this.输入框_U转字_字.Text = "";
        }

        private void 按钮_字转U_清空_Click(object sender, RoutedEventArgs e)
        {
            this.输入框_字转U_U.Text = "";
            this.输入框_字转U_字.Text = "";
        }
    }
}
