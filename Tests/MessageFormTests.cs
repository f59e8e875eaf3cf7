/*
 * Shows a MessageForm with a text and a link, and reads its private label and tooltip by
 * reflection. It checks the text, the tooltip and where the window is placed. It then raises the
 * label's link click and expects MainForm.bSee to be set.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MINEZO.iSBES.WinUI;
using Xunit;

namespace MINEZO.iSBES.Tests
{
	/// <summary>
	/// 消息弹出窗口的测试（需要 X 显示）
	/// </summary>
	public class MessageFormTests
	{
		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		[Fact]
		public void PopUpShowsMessageBelowBottomRightAndClickSetsSeen()
		{
			MessageForm form = new MessageForm();
			form.info = "新消息";
			form.link = "no-such-program";
			form.Show();
			try
			{
				LinkLabel lkInfo = Field<LinkLabel>(form, "lkInfo");
				Assert.Equal("新消息", lkInfo.Text);
				Assert.Equal("新消息", Field<ToolTip>(form, "toolTip1").GetToolTip(lkInfo));
				Size area = Screen.AllScreens[0].WorkingArea.Size;
				// With a 1920×1040 working area and a form 300 wide, the expected location is
				// (1615, 1040): 5 pixels in from the right edge, with the form's top at the bottom
				// edge.
				Assert.Equal(new Point(area.Width - form.Width - 5, area.Height), form.Location);

				MainForm.bSee = false;
				typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(lkInfo, new object[] { new LinkLabelLinkClickedEventArgs(lkInfo.Links[0]) });
				Assert.True(MainForm.bSee);
			}
			finally
			{
				form.Close();
			}
		}
	}
}
