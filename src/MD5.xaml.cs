/*
 * Shows the MD5 digest of the input text's UTF-8 bytes in two forms: the full 32-character
 * lowercase hex digest and a 16-character form cut from its middle. The encrypt button fills both
 * output boxes from the same input. The clear button empties all three boxes.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Security.Cryptography;

namespace MinecraftTools
{
    /// <summary>
    /// MD5.xaml 的交互逻辑
    /// </summary>
    public partial class MD5 : Panuon.UI.Silver.WindowX
    {
        public MD5()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 16位MD5加密
        /// </summary>
        /// <param name="str">要加密的字符</param>
        /// <returns>加密后的字符串</returns>
        public string GetMd516(string str)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // ToString(bytes, 4, 8) takes bytes 4 through 11 of the 16-byte digest. That gives
            // eight hyphen-separated pairs, which become 16 hex characters once the hyphens are
            // removed.
            string t2 = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(str)), 4, 8);
            t2 = t2.Replace("-", "");
            return t2.ToLower();
        }

        /// <summary>
        /// 32位MD5加密
        /// </summary>
        /// <param name="str">要加密的字符</param>
        /// <returns>加密后的字符串</returns>
        public string GetMd532(string str)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // All 16 digest bytes are formatted, giving 32 hex characters after the hyphens are
            // stripped.
            string t2 = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(str)));
            t2 = t2.Replace("-", "");
            return t2.ToLower();
        }

        private void 按钮_加密_Click(object sender, RoutedEventArgs e)
        {
            输入框_加密文本_16位.Text = GetMd516(输入框_文本.Text);
            输入框_加密文本_32位.Text = GetMd532(输入框_文本.Text);
        }

        private void 按钮_清空_Click(object sender, RoutedEventArgs e)
        {
            输入框_加密文本_16位.Text = "";
            输入框_加密文本_32位.Text = "";
            输入框_文本.Text = "";
        }
    }
}
