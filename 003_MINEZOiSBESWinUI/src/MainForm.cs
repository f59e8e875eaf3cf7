namespace MINEZO.iSBES.WinUI
{
	/// <summary>
	/// 主窗体
	/// </summary>
	public class MainForm
	{
		/// <summary>
		/// 用户已点击消息链接
		/// </summary>
		public static bool bSee;
	}
}
