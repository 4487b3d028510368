using System;
using System.Collections.Generic;
using System.Text;

namespace PelbeMex
{
    // 表达式分词: 空白分隔, 得到 kind/value 对
    //   "number" 数字: 123, 1.5, .5, 1e-3, 0x1F (value 为原文)
    //   "string" 字符串: '...' 或 "..." , 支持 \n \t \r \\ \' \" 转义 (value 为去掉引号后的内容)
    //   "name"   名字: 字母/下划线开头, 后接字母/数字/下划线 (含中文)
    //   "op"     运算符与标点: == ~= != <= >= && || .. 以及 + - * / % ^ # < > = ! & | ( ) [ ] { } , . : ; ?
    // 遇到未闭合的字符串或无法识别的字符时返回 false
    public static class Tokenizer
    {
        static readonly string[] MultiOps = { "==", "~=", "!=", "<=", ">=", "&&", "||", ".." };
        const string SingleOps = "+-*/%^#<>=!&|()[]{},.:;?";

        public static bool Tokenize(string str, out List<Token> tokens)
        {
            tokens = new List<Token>();
            if (str == null)
                return false;

            int i = 0;
            int len = str.Length;
            while (i < len)
            {
                char c = str[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }

                if (IsDigit(c) || (c == '.' && i + 1 < len && IsDigit(str[i + 1])))
                {
                    int end = ReadNumber(str, i);
                    if (end < 0)
                        return false;
                    tokens.Add(new Token { kind = "number", value = str.Substring(i, end - i) });
                    i = end;
                    continue;
                }

                if (c == '"' || c == '\'')
                {
                    string s;
                    int end = ReadString(str, i, out s);
                    if (end < 0)
                        return false;
                    tokens.Add(new Token { kind = "string", value = s });
                    i = end;
                    continue;
                }

                if (char.IsLetter(c) || c == '_')
                {
                    int start = i;
                    while (i < len && (char.IsLetterOrDigit(str[i]) || str[i] == '_'))
                        i++;
                    tokens.Add(new Token { kind = "name", value = str.Substring(start, i - start) });
                    continue;
                }

                string op = null;
                for (int k = 0; k < MultiOps.Length; k++)
                {
                    if (string.CompareOrdinal(str, i, MultiOps[k], 0, 2) == 0)
                    {
                        op = MultiOps[k];
                        break;
                    }
                }
                if (op == null && SingleOps.IndexOf(c) >= 0)
                    op = c.ToString();
                if (op == null)
                    return false;
                tokens.Add(new Token { kind = "op", value = op });
                i += op.Length;
            }
            return true;
        }

        static bool IsDigit(char c)
        {
            return c >= '0' && c <= '9';
        }

        // 返回数字之后的位置, 格式不对时返回 -1
        static int ReadNumber(string str, int i)
        {
            int len = str.Length;
            int start = i;
            if (str[i] == '0' && i + 1 < len && (str[i + 1] == 'x' || str[i + 1] == 'X'))
            {
                i += 2;
                int digits = i;
                while (i < len && Uri.IsHexDigit(str[i]))
                    i++;
                if (i == digits)
                    return -1;
            }
            else
            {
                while (i < len && IsDigit(str[i]))
                    i++;
                if (i < len && str[i] == '.' && !(i + 1 < len && str[i + 1] == '.'))
                {
                    i++;
                    while (i < len && IsDigit(str[i]))
                        i++;
                }
                if (i < len && (str[i] == 'e' || str[i] == 'E'))
                {
                    i++;
                    if (i < len && (str[i] == '+' || str[i] == '-'))
                        i++;
                    int digits = i;
                    while (i < len && IsDigit(str[i]))
                        i++;
                    if (i == digits)
                        return -1;
                }
            }
            // 数字后紧跟字母 (如 12abc) 视为错误
            if (i < len && (char.IsLetter(str[i]) || str[i] == '_'))
                return -1;
            return i > start ? i : -1;
        }

        // 返回字符串结束引号之后的位置, 未闭合时返回 -1
        static int ReadString(string str, int i, out string value)
        {
            char quote = str[i++];
            var sb = new StringBuilder();
            value = null;
            while (i < str.Length)
            {
                char c = str[i++];
                if (c == quote)
                {
                    value = sb.ToString();
                    return i;
                }
                if (c == '\n')
                    return -1;
                if (c == '\\')
                {
                    if (i >= str.Length)
                        return -1;
                    char e = str[i++];
                    switch (e)
                    {
                        case 'n': sb.Append('\n'); break;
                        case 't': sb.Append('\t'); break;
                        case 'r': sb.Append('\r'); break;
                        case '\\': case '\'': case '"': sb.Append(e); break;
                        default: return -1;
                    }
                    continue;
                }
                sb.Append(c);
            }
            return -1;
        }
    }
}
