/*
 * Wraps a user object in a borderless form titled 用户信息. The form keeps the object it was given in
 * UserInfo, which only this class can set and which nothing here changes.
 */
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// 登录用户的信息
    /// </summary>
    public class UserInfoClass
    {
    }

    /// <summary>
    /// 用户信息窗口，关闭后 UserInfo 为窗口中的用户
    /// </summary>
    public class UserInfoForm : SkinMain
    {
        public UserInfoForm(UserInfoClass userInfo)
        {
            UserInfo = userInfo;
            Text = "用户信息";
        }

        public UserInfoClass UserInfo { get; private set; }
    }
}
