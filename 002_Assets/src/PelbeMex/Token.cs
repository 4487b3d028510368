/*
 * Lexer-style token holding its kind and value as two strings.
 */
namespace PelbeMex
{
    public struct Token
    {
        public string kind;
        public string value;
    }
}
