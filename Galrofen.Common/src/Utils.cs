/*
 * Small helpers: splitting that turns null or empty input into an empty array, float parsing in
 * the invariant culture with a fallback value, and matching an IP against wildcard patterns.
 */
using System;
using System.Globalization;

namespace Galrofen.Common
{
	/// <summary>
	/// 工具类
	/// </summary>
	public class Utils
	{
		/// <summary>
		/// 分割字符串，空串返回空数组
		/// </summary>
		public static string[] SplitString(string strContent, string strSplit)
		{
			if (string.IsNullOrEmpty(strContent))
				return new string[0];
			return strContent.Split(new string[] { strSplit }, StringSplitOptions.None);
		}

		/// <summary>
		/// string型转换为float型，转换失败返回缺省值
		/// </summary>
		public static float StrToFloat(string strValue, float defValue)
		{
			float value;
			if (strValue != null && float.TryParse(strValue.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				return value;
			return defValue;
		}

		/// <summary>
		/// IP是否在列表中，列表项的每一段可用*代替
		/// </summary>
		public static bool InIPArray(string ip, string[] iparray)
		{
			string[] userip = SplitString(ip, ".");
			foreach (string item in iparray)
			{
				string[] tmpip = SplitString(item.Trim(), ".");
				if (tmpip.Length != userip.Length)
					continue;
				int i = 0;
				while (i < tmpip.Length && (tmpip[i] == "*" || tmpip[i] == userip[i]))
					i++;
				if (i == tmpip.Length)
					return true;
			}
			return false;
		}
	}
}
