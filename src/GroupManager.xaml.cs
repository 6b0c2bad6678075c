/*
 * Builds server permission-management command text from the window's input boxes. Each button
 * handler joins a fixed command word with one or two input values, separated by spaces, and puts
 * the result in 文本_指令生成框. 按钮_复制 then copies that box to the clipboard. The handlers share only
 * that output box and keep no other state. Input is inserted exactly as typed, with no trimming or
 * checks, so an empty box yields a command with an empty argument.
 */
using System.Windows;
using System.Windows.Controls;

namespace MinecraftTools
{
    /// <summary>
    /// GroupManager.xaml 的交互逻辑
    /// </summary>
    public partial class GroupManager : Panuon.UI.Silver.WindowX
    {
        public GroupManager()
        {
            InitializeComponent();
        }

        private void 按钮_复制_Click(object sender, RoutedEventArgs e)
        {
            // The copy happens before the box is overwritten with the confirmation text. A second
            // press therefore copies that text, not the command.
            Clipboard.SetText(文本_指令生成框.Text);
            文本_指令生成框.Text = "复制成功！";
        }

        private void 按钮_创建新的用户组_Click(object sender, RoutedEventArgs e)
        {
            // For example, a group named vip produces "/mangadd vip".
            文本_指令生成框.Text = "/mangadd " + 输入框_创建新的用户组.Text;
        }

        private void 按钮_将玩家移动到新的用户组_Click(object sender, RoutedEventArgs e)
        {
            // The player comes first, then the group: "p1" and "admin" give "/manuadd p1 admin".
            文本_指令生成框.Text = "/manuadd " + 输入框_将玩家移动到新的用户组_玩家.Text + " " + 输入框_将玩家移动到新的用户组_用户组.Text;
        }

        private void 按钮_获得玩家所在的用户组_Click(object sender, RoutedEventArgs e)
        {
            文本_指令生成框.Text = "/manwhois " + 输入框_获得玩家所在的用户组.Text;
        }

        private void 按钮_列出玩家所有权限_Click(object sender, RoutedEventArgs e)
        {
            文本_指令生成框.Text = "/manulistp " + 输入框_列出玩家所有权限.Text;
        }

        private void 按钮_列出用户组所有权限_Click(object sender, RoutedEventArgs e)
        {
            文本_指令生成框.Text = "/manglistp " + 输入框_列出用户组所有权限.Text;
        }

        private void 按钮_查看玩家是否有权限和权限来源_Click(object sender, RoutedEventArgs e)
        {
            // The player comes before the permission node, the same order as the add and remove
            // permission handlers below.
            文本_指令生成框.Text = "/manucheckp " + 输入框_查看玩家是否有权限和权限来源_玩家.Text + " " + 输入框_查看玩家是否有权限和权限来源_权限.Text;
        }

        private void 按钮_用户组继承_Click(object sender, RoutedEventArgs e)
        {
            // The group typed in the 新组 box comes before the one in the 老组 box. The
            // cancel-inheritance handler below uses the same order.
            文本_指令生成框.Text = "/mangaddi " + 输入框_用户组继承_新组.Text + " " + 输入框_用户组继承_老组.Text;
        }

        private void 按钮_用户组取消继承_Click(object sender, RoutedEventArgs e)
        {
            文本_指令生成框.Text = "/mangdeli " + 输入框_用户组取消继承_新组.Text + " " + 输入框_用户组取消继承_老组.Text;
        }

        private void 按钮_添加一个权限给玩家_Click(object sender, RoutedEventArgs e)
        {
            文本_指令生成框.Text = "/manuaddp " + 输入框_添加一个权限给玩家_玩家.Text + " " + 输入框_添加一个权限给玩家_权限.Text;
        }

        private void 按钮_移除一个玩家的权限_Click(object sender, RoutedEventArgs e)
        {
            文本_指令生成框.Text = "/manudelp " + 输入框_移除玩家的一个权限_玩家.Text + " " + 输入框_移除玩家的一个权限_权限.Text;
        }

        private void 按钮_添加一个权限给用户组_Click(object sender, RoutedEventArgs e)
        {
            文本_指令生成框.Text = "/mangaddp " + 输入框_添加一个权限给用户组_用户组.Text + " " + 输入框_添加一个权限给用户组_权限.Text;
        }

        private void 按钮_移除用户组的一个权限_Click(object sender, RoutedEventArgs e)
        {
            文本_指令生成框.Text = "/mangdelp " + 输入框_移除用户组的一个权限_用户组.Text + " " + 输入框_移除用户组的一个权限_权限.Text;
        }

        private void 按钮_用户组添加前缀_Click(object sender, RoutedEventArgs e)
        {
            // The four prefix and suffix handlers use /mangaddv for groups or /manuaddv for
            // players. They differ only in the literal token "prefix" or "suffix" placed between
            // the name and the value.
            文本_指令生成框.Text = "/mangaddv " + 输入框_用户组添加前缀_用户组.Text + " prefix " +  输入框_用户组添加前缀_前缀.Text;
        }

        private void 按钮_用户组添加后缀_Click(object sender, RoutedEventArgs e)
        {
            文本_指令生成框.Text = "/mangaddv " + 输入框_用户组添加后缀_用户组.Text + " suffix " + 输入框_用户组添加后缀_后缀.Text;
        }

        private void 按钮_玩家添加前缀_Click(object sender, RoutedEventArgs e)
        {
            文本_指令生成框.Text = "/manuaddv " + 输入框_玩家添加前缀_玩家.Text + " prefix " + 输入框_玩家添加前缀_前缀.Text;
        }

        private void 按钮_玩家添加后缀_Click(object sender, RoutedEventArgs e)
        {
            文本_指令生成框.Text = "/manuaddv " + 输入框_玩家添加后缀_玩家.Text + " suffix " + 输入框_玩家添加后缀_后缀.Text;
        }

        private void 按钮_查看所有用户组_Click(object sender, RoutedEventArgs e)
        {
            // This is a fixed command that reads no input.
            文本_指令生成框.Text = "/listgroups";
        }

        private void 按钮_查看常用用户组_Click(object sender, RoutedEventArgs e)
        {
            // This is reference text listing group names, not a command. Pressing copy afterwards
            // puts this text on the clipboard.
            文本_指令生成框.Text = "游客default  副管理moderator  普通玩家builder  管理员admin";
        }
    }
}
