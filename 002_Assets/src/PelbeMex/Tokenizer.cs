/*
 * Scans the string once with index i, skipping whitespace and emitting one token per lexeme. A
 * string drops its quotes and runs to the next matching quote, with no escapes. A number absorbs
 * any digits and dots, so 1.2.3 is one token. Digits followed by letters split, so 2x gives number
 * 2 and name x.
 */
using System.Collections.Generic;

namespace PelbeMex
{
    // 表达式分词: 空白分隔, 得到 kind/value 对
    //   "number" 数字, "string" 引号内的字符串 ('...' 或 "..."), "name" 字母/下划线开头的名字, "op" 其余的单个字符或 == ~= <= >=
    // 字符串未闭合时返回 false
    public static class Tokenizer
    {
        public static bool Tokenize(string str, out List<Token> tokens)
        {
            tokens = new List<Token>();
            int i = 0;
            while (i < str.Length)
            {
                char c = str[i];
                // i is advanced here, so an operator is a single character unless the
                // two-character check below extends it.
                int start = i++;
                string kind = "op";
                if (char.IsWhiteSpace(c))
                    continue;
                if (char.IsDigit(c))
                {
                    kind = "number";
                    while (i < str.Length && (char.IsDigit(str[i]) || str[i] == '.'))
                        i++;
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    kind = "name";
                    while (i < str.Length && (char.IsLetterOrDigit(str[i]) || str[i] == '_'))
                        i++;
                }
                else if (c == '"' || c == '\'')
                {
                    int end = str.IndexOf(c, i);
                    if (end < 0)
                        return false;
                    tokens.Add(new Token { kind = "string", value = str.Substring(i, end - i) });
                    i = end + 1;
                    continue;
                }
                else if (i < str.Length && str[i] == '=' && "=~<>".IndexOf(c) >= 0)
                    i++;
                tokens.Add(new Token { kind = kind, value = str.Substring(start, i - start) });
            }
            return true;
        }
    }
}
