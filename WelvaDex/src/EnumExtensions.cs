using System;

namespace WelvaDex
{
	public static class EnumExtensions
	{
		/// <summary>
		/// The enum's number as T, or defaultValue when it does not convert.
		/// </summary>
		public static T Parse<T>(this Enum value, T defaultValue)
		{
			try
			{
				return (T)Convert.ChangeType(value, typeof(T));
			}
			catch (Exception)
			{
				return defaultValue;
			}
		}

		public static byte ParseByte(this Enum value)
		{
			return value.Parse<byte>(0);
		}
	}
}
