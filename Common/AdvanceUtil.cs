/*
 * Static helpers that turn database values into strings, numbers and booleans, using fixed
 * defaults for null and DBNull. They also check form input for control characters and for prices
 * above 99,999,999.
 */
using System;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// 共通ユーティリティクラスです。
    /// </summary>
    public class AdvanceUtil
    {
        #region 定数
        /// <summary>
        /// 価格の上限値
        /// </summary>
        private const double MAX_PRICE = 99999999;
        #endregion

        #region 型変換
        /// <summary>
        /// 文字列に変換します。null、DBNullは空文字とします。
        /// </summary>
        public static string ConvString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }

            return value.ToString();
        }

        /// <summary>
        /// 数値に変換します。null、DBNullは0とします。
        /// </summary>
        public static int ConvInt(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }

            // Other values go through Convert.ToInt32: "12" gives 12, 2.5 rounds to even and gives
            // 2, and a non-numeric string throws FormatException.
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// 数値に変換します。null、DBNullは既定値とします。
        /// </summary>
        public static decimal ConvDecimal(object value, decimal defaultValue)
        {
            if (value == null || value == DBNull.Value)
            {
                return defaultValue;
            }

            return Convert.ToDecimal(value);
        }

        /// <summary>
        /// 真偽値に変換します。変換できない値はfalseとします。
        /// </summary>
        public static bool ConvBoolean(object value)
        {
            return ConvBoolean(value, false);
        }

        /// <summary>
        /// 真偽値に変換します。"True"/"False"の文字列と数値を受け付け、数値は0以外（Accessの-1を含む）をtrueとします。
        /// 変換できない値は既定値とします。
        /// </summary>
        public static bool ConvBoolean(object value, bool defaultValue)
        {
            if (value == null || value == DBNull.Value)
            {
                return defaultValue;
            }

            // The checks run in order: a real bool first, then "True" or "false" in any letter
            // case, then any number. So "-1" and an Int64 of 1 read from SQLite both give true,
            // "0" gives false, and "abc" falls through to the default.
            if (value is bool)
            {
                return (bool)value;
            }

            bool flag;
            if (bool.TryParse(value.ToString(), out flag))
            {
                return flag;
            }

            decimal number;
            if (decimal.TryParse(value.ToString(), out number))
            {
                return number != 0;
            }

            return defaultValue;
        }

        /// <summary>
        /// DBNullをnullに変換します。
        /// </summary>
        public static object ConvDBNullToNull(object value)
        {
            if (value == DBNull.Value)
            {
                return null;
            }

            return value;
        }
        #endregion

        #region 入力チェック
        /// <summary>
        /// 制御文字を含むかを判定します。
        /// </summary>
        /// <param name="text">対象文字列</param>
        /// <param name="checkNewLine">true：改行(CR、LF)も制御文字とする / false：改行は許可する</param>
        /// <returns>true：制御文字を含む / false：含まない</returns>
        public static bool IsValidMasterData(string text, bool checkNewLine)
        {
            // Returns true as soon as one disallowed control character is found, so a true result
            // means the text is invalid; a tab always counts. "a\r\nb" gives false when
            // checkNewLine is false and true when it is true. An empty string gives false, and a
            // null text throws NullReferenceException.
            foreach (char c in text)
            {
                if (!char.IsControl(c))
                {
                    continue;
                }

                if ((c == '\r' || c == '\n') && !checkNewLine)
                {
                    continue;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 価格の上限値を超えているかを判定します。
        /// </summary>
        /// <param name="price">価格</param>
        /// <returns>true：上限値超過 / false：上限値以内</returns>
        public static bool OverMaxedPrice(double price)
        {
            // The limit itself is allowed: 99999999 gives false and 99999999.5 gives true.
            return price > MAX_PRICE;
        }
        #endregion
    }
}
