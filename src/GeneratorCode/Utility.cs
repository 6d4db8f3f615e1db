/*
 * Static helpers that turn field descriptions and names into text for generated code.
 * GetDecodeMethodName maps a Model's DataType and inclusive index range to a decode call
 * expression. The other methods rewrite names: CleanName strips separators, PascalCase builds on
 * it, and MakeSingle and MakePlural apply ordered, case-sensitive English suffix rules.
 */
using System;
using System.Text.RegularExpressions;


namespace GeneratorCode
{
    public static class Utility
    {
        public static string GetDecodeMethodName(Model model)
        {
            // Passing 0 makes the start index a plain number instead of an offset expression.
            return GetDecodeMethodName(model, 0);
        }

        /// <summary>
        /// 获取数据解包的方法名称
        /// </summary>
        public static string GetDecodeMethodName(Model model,int  startNumber)
        {
            // Inclusive range: StartIndex 2 and EndIndex 5 give length 4.
            int length = model.EndIndex - model.StartIndex + 1;

            // startNumber is only tested against zero, never inserted; with StartIndex 3 a nonzero
            // value gives "currentNumber + 3 " (with a trailing space), while zero gives "3".
            string  startIndex = startNumber  != 0 ?  string.Format("currentNumber + {0} ", model.StartIndex) : model.StartIndex.ToString()  ;

            // Lowercasing makes "Int" and "INT" match "int"; a null DataType throws here.
            switch (model.DataType.ToLower())
            {
                case "int":
                    return string.Format("GetInt32(data, {0}, {1})", startIndex, length);
                case "short":
                    return string.Format("GetInt16(data, {0}, {1})", startIndex, length);
                case "byte":
                    // byte and datetime calls take no length argument, so the computed length is
                    // dropped for them.
                    return string.Format("GetByte(data, {0})", startIndex);
                case "byte[]":
                    // The length is passed twice, as both the third and fourth arguments.
                    return string.Format("GetByteArray(data, {0}, {1}, {1})", startIndex, length);
                case "float":
                    return string.Format("GetSingleData(data, {0}, {1})", startIndex,  length);
                case "uint":
                    return string.Format("GetUInt32(data, {0}, {1})", startIndex, length);
                case "datetime":
                    return string.Format("GetDateTime(data, {0})", startIndex);
                case "string":
                    return string.Format("GetString(data, {0}, {1})",startIndex, length);
                case "double":
                    return string.Format("GetDouble(data, {0}, {1})", startIndex, length);
                default :
                    // Unknown types return an empty string, which callers must handle.
                    return string.Empty;
            }
        }


        /// <summary>
        /// Cleanup a string so it is a valid VB.Net or C# identifier
        /// </summary>
        public static string CleanName(string name)
        {
            //get rid of any spaces, underscores etc
            Regex rx = new Regex(@"\s+|_|-|\.", RegexOptions.Compiled);
            // Removes whitespace runs, underscores, hyphens and dots, so "order_item-no.2" becomes
            // "orderitemno2"; a new Regex is built on every call.
            return rx.Replace(name, "");
        }

        /// <summary>
        /// Convert Database Table Name to C# Class Name with UpperCase First Char
        /// </summary>
        public static string PascalCase(string name)
        {
            // "my_table" cleans to "mytable" and returns "Mytable"; a name that is empty after
            // cleaning throws here.
            string cleanName = CleanName(name);
            return char.ToUpper(cleanName[0]) + cleanName.Substring(1);
        }

        /// <summary>
        /// Makes an English word Single
        /// </summary>
        public static string MakeSingle(string name)
        {
            // Tried in order and the first match wins: "cities" gives "city", "keys" gives "key",
            // "boxes" gives "box", "cats" gives "cat", and "bus" stays unchanged because u is
            // excluded.
            Regex rxIes = new Regex(@"(?<keep>[^aeiou])ies$");
            Regex rxYs = new Regex(@"(?<keep>[aeiou]y)s$");
            Regex rxSs = new Regex(@"(?<keep>[sxzh])es$");
            Regex rxS = new Regex(@"(?<keep>[^sxzhyu])s$");

            if (rxIes.IsMatch(name)) return rxIes.Replace(name, "${keep}y");
            else if (rxYs.IsMatch(name)) return rxYs.Replace(name, "${keep}");
            else if (rxSs.IsMatch(name)) return rxSs.Replace(name, "${keep}");
            else if (rxS.IsMatch(name)) return rxS.Replace(name, "${keep}");
            else return name;
        }

        /// <summary>
        /// Makes an English word Plural
        /// </summary>
        public static string MakePlural(string name)
        {
            // In order: "city" gives "cities", "key" gives "keys", "box" gives "boxes", "cat"
            // gives "cats"; an empty string matches nothing and comes back empty.
            Regex rx_y_ies = new Regex(@"(?<keep>[^aeiou])y$");
            Regex rx_vy_s = new Regex(@"(?<keep>[aeiou]y)$");
            Regex rx_sxzh_es = new Regex(@"(?<keep>[sxzh])$");
            Regex rx_other_s = new Regex(@"(?<keep>[^sxzhy])$");

            if (rx_y_ies.IsMatch(name)) return rx_y_ies.Replace(name, "${keep}ies");
            else if (rx_vy_s.IsMatch(name)) return rx_vy_s.Replace(name, "${keep}s");
            else if (rx_sxzh_es.IsMatch(name)) return rx_sxzh_es.Replace(name, "${keep}es");
            else if (rx_other_s.IsMatch(name)) return rx_other_s.Replace(name, "${keep}s");
            else return name;
        }
    }
}
