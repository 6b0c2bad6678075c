/*
 * Hashes the input text's UTF-8 bytes with SHA-1, SHA-256 or SHA-512, one button each. The digest
 * is shown as lowercase hex with no separators in the single output box, replacing any earlier
 * result. All three static helpers follow the same steps: encode, compute the hash, format with
 * BitConverter.ToString, strip the hyphens and lowercase the result.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace MinecraftTools
{
    /// <summary>
    /// SHA.xaml 的交互逻辑
    /// </summary>
    public partial class SHA : Panuon.UI.Silver.WindowX
    {
        public SHA()
        {
            InitializeComponent();
        }

        public static string SHA1(string Txt)
        {
            System.Security.Cryptography.SHA1 sha = new SHA1CryptoServiceProvider();
            byte[] buf = Encoding.UTF8.GetBytes(Txt);
            byte[] ret = sha.ComputeHash(buf);
            // A 20-byte SHA-1 digest becomes 40 hex characters.
            string RetValue = BitConverter.ToString(ret).Replace("-", "");
            return RetValue.ToLower();
        }

        public static string SHA256(string Txt)
        {
            byte[] bytValue = System.Text.Encoding.UTF8.GetBytes(Txt);
            SHA256Managed sha = new SHA256Managed();
            byte[] bytHash = sha.ComputeHash(bytValue);
            // A 32-byte SHA-256 digest becomes 64 hex characters.
            return BitConverter.ToString(bytHash).Replace("-", "").ToLower();
        }

        public static string SHA512(string Txt)
        {
            byte[] buf = Encoding.UTF8.GetBytes(Txt);
            SHA512CryptoServiceProvider sha = new SHA512CryptoServiceProvider();
            byte[] bytHash = sha.ComputeHash(buf);
            // A 64-byte SHA-512 digest becomes 128 hex characters. String.Empty removes the
            // hyphens just as "" does in the other helpers.
            String EnText = BitConverter.ToString(bytHash).Replace("-", String.Empty);
            return EnText.ToLower();
        }

        private void 按钮_SHA1_Click(object sender, RoutedEventArgs e)
        {
            输入框_加密文本.Text = SHA1(输入框_文本.Text);
        }

        private void 按钮_SHA256_Click(object sender, RoutedEventArgs e)
        {
            输入框_加密文本.Text = SHA256(输入框_文本.Text);
        }

        private void 按钮_SHA512_Click(object sender, RoutedEventArgs e)
        {
            输入框_加密文本.Text = SHA512(输入框_文本.Text);
        }

        /// <summary>
        /// Both boxes are cleared, unlike the MD5 window, which has two output boxes to clear.
        /// </summary>
        private void 按钮_清空_Click(object sender, RoutedEventArgs e)
        {
            输入框_加密文本.Text = "";
            输入框_文本.Text = "";
        }
    }
}
