/*
 * Hands message reads and updates straight to one DataAccess.Message instance, storing each call's
 * return value in a field before returning it.
 */
using System.Data;
using System.Data.SqlClient;
using MINEZO.iSBES.DataAccess;

namespace MINEZO.iSBES.Business
{   
	/// <summary>
	/// 消息管理
	/// </summary>
	public class Message
	{
		public Message()
		{
		}
		
		/// <summary>
        /// 获取留言
        /// </summary>
        /// <returns></returns>
		public DataTable GetMessage()
		{			
			dt = myMessage.GetMessage();			
			return dt;
		}

        /// <summary>
        /// 更新留言
        /// </summary>
        /// <param name="message"></param>
        /// <param name="url"></param>
        /// <param name="messageNo"></param>
        /// <returns></returns>
        public bool UpDateMessage(string message, string url, string messageNo)
        {
            result = myMessage.UpDateMessage(message, url, messageNo);
            return result;
        }
		
        #region 各属性和变量
        /// <summary>
        /// Each call overwrites these fields, so they hold only the latest call's result.
        /// </summary>
        private DataTable dt;
        private bool result = false;
        /// <summary>
        /// Created with each Message object and shared by both methods.
        /// </summary>
        DataAccess.Message myMessage = new DataAccess.Message();
        #endregion
	}
}
