using System;
using ValbeRo;

/// <summary>
/// 绑定手机数据
/// </summary>
/// 
namespace QWData
{

	/// <summary>
	/// Holds the phone-binding resend countdown state; the binding panel reads the flag and the
	/// stamp to decide whether a countdown is running.
	/// </summary>
	public class DataBindPhone : DataModule<DataBindPhone>
	{
		DateTime _lastTime;
		private bool isCountDown;
		/// <summary>
		/// 刷新时间戳
		/// </summary>
		private void refreshLastTime()
		{
			// Local clock time; a change to the device clock shifts any elapsed time computed from
			// it.
			_lastTime = DateTime.Now;
		}
		
		/// <summary>
		/// 设置下次时间是否开启倒计时
		/// </summary>
		/// <param name="isEnable"></param>
		public void setCountDown(bool isEnable)
		{
			// The flag and the timestamp are always set together, so the stamp marks when the
			// countdown state last changed.
			isCountDown = isEnable;
			refreshLastTime();
		}
		
		/// <summary>
		/// 下次时间是否开启倒计时
		/// </summary>
		/// <returns></returns>
		public bool isStartCount()
		{
			return isCountDown;
		}
		
		/// <summary>
		/// 获取当前时间戳
		/// </summary>
		/// <returns></returns>
		public DateTime getLastTime()
		{
			return _lastTime;
		}
	}

}
